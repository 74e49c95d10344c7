using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
  /// <summary>
  /// ReportParamBusinessManager - provides user interface for Business Manager selection by user
  /// </summary>
  public class ReportParamBusinessManager : ReportParamViewBase
  {
    #region VARIABLES

    private AppComboBox _comboBoxBusinessManager;

    private System.ComponentModel.IContainer components;

    #endregion

    #region CONSTRUCTOR

    /// <summary>
    /// Constructor with initial initial data
    /// </summary>
    /// <param name="userContext">ApplicationUserContext object</param>
    /// <param name="reportParamSet">DOReportParamSet object</param>
    public ReportParamBusinessManager(ApplicationUserContext userContext, DOReportParamSet reportParamSet) :
      base(userContext, reportParamSet)
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    #endregion

    #region DISPOSE

    /// <summary>
    /// Overridden Dispose method
    /// </summary>
    /// <param name="disposing">Indicates whether controls has to be disposed</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) components.Dispose();
      }

      base.Dispose(disposing);
    }

    #endregion

    #region COMPONENTS

    private void InitializeComponent()
    {
      this._comboBoxBusinessManager = new AppComboBox();
      this.SuspendLayout();
      // 
      // _comboBoxBusinessManager
      // 
      this._comboBoxBusinessManager.Caption = Captions.LabelBusinessManager;
      this._comboBoxBusinessManager.Location = new Point(3, 3);
      this._comboBoxBusinessManager.Name = Al.b(23203);
      this._comboBoxBusinessManager.Size = new Size(340, 24);
      this._comboBoxBusinessManager.TabIndex = 5;
      // 
      // ReportParamBusinessManager
      // 
      this.AutoScaleDimensions = new SizeF(6F, 14F);
      this.Controls.Add(this._comboBoxBusinessManager);
      this.Name = Al.b(23224);
      this.Size = new Size(560, 30);
      this.Controls.SetChildIndex(this._comboBoxBusinessManager, 0);
      this.ResumeLayout(false);
    }

    #endregion

    #region SET VALUES

    /// <summary>
    /// Override for setting the values of the DOReportParamSet
    /// </summary>
    /// <param name="reportParamSet">The DOReportParamSet</param>
    public override void SetValues(DOReportParamSet reportParamSet)
    {
      // Template pattern - template implementation of base class.
      // Return if reportParamSet null
      if (reportParamSet == null) return;

      // The key combines the label prefix, the set's sequence and the parameter name, so each
      // instance in a report gets a distinct key.
      _comboBoxBusinessManager.Key = Captions.LabelPrefix + reportParamSet.Sequence + Al.b(16740);

      // Load Business Managers
      BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);

      DOBaseCollection doBusinessManagers = new DOBaseCollection();
      // The placeholder with an empty ContactId is added first, so it is the top combo entry and
      // stands for no particular manager.
      DOContact doContact = bfCompany.CreateContact(ContactType.Dealership);
      doContact.ContactId = Guid.Empty;
      doContact.Name = this.Captions.Multiple;
      doBusinessManagers.Add(doContact);
      // Users are appended after the placeholder; the whole collection is added as one call.
      doBusinessManagers.Add(bfCompany.SelectUsers(Guid.Empty, false));

      _comboBoxBusinessManager.SetItems(doBusinessManagers);
    }

    #endregion

    #region GET VALUES

    /// <summary>
    /// Virtual method - returns DOBaseCollection containing the DOReportParam based on current
    /// selections
    /// </summary>
    /// <returns>DOBaseCollection containing DOReportParam objects</returns>
    public override DOBaseCollection GetValues()
    {
      DOBaseCollection doReportParams = new DOBaseCollection();

      // Business Manager
      DOReportParam reportParam = new DOReportParam();
      reportParam.Name = Al.b(16740);
      // The selected object is passed as is, which may be the empty-id placeholder.
      reportParam.ParamValue = _comboBoxBusinessManager.SelectedValue;
      doReportParams.Add(reportParam);

      return doReportParams;
    }

    #endregion
  }
}
