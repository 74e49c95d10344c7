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
  /// ReportParamFinancier - provides user interface for Financier Selection by user
  /// </summary>
  public class ReportParamFinancier : ReportParamViewBase
  {
    #region VARIABLES

    private AppComboBox _comboBoxFinancier;
    private System.ComponentModel.IContainer components;

    #endregion

    #region CONSTRUCTOR

    /// <summary>
    /// Constructor with initial initial data
    /// </summary>
    /// <param name="userContext">ApplicationUserContext object</param>
    /// <param name="reportParamSet">DOReportParamSet object</param>
    public ReportParamFinancier(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : 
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
      this._comboBoxFinancier = new AppComboBox();
      this.SuspendLayout();
      // 
      // _comboBoxFinancier
      // 
      this._comboBoxFinancier.Caption = Captions.LabelFinancier;
      this._comboBoxFinancier.Location = new Point(3, 3);
      this._comboBoxFinancier.Name = Al.b(23129);
      this._comboBoxFinancier.Size = new Size(340, 22);
      this._comboBoxFinancier.TabIndex = 5;
      // 
      // ReportParamFinancier
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Controls.Add(this._comboBoxFinancier);
      this.Name = Al.b(23150);
      this.Size = new Size(560, 28);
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

      // The key is built from the prefix, the set sequence and the parameter name, so repeated
      // financier panels do not collide.
      _comboBoxFinancier.Key = Captions.LabelPrefix + reportParamSet.Sequence + Al.b(19517);

      // Load Financiers
      BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
      DOBaseCollection doFinanciers = new DOBaseCollection();
      // The empty-id Any entry comes first as the no-filter choice.
      DOContact doContact = bfCompany.CreateContact(ContactType.Financier);
      doContact.ContactId = Guid.Empty;
      doContact.Name = this.Captions.Any;
      doFinanciers.Add(doContact);

      //flatten out the financiers against web data (bug 14399)
      DOBaseCollection doContactsWeb = bfCompany.SelectSuppliers(
        SalesStatus.Finance, Guid.Empty, false);

      //add all non-duplicates
      foreach (DOContactBase doLKWeb in doContactsWeb)
      {
        // Skipping ContactIds already present keeps each financier once, including when the web
        // list repeats an entry.
        if (!doFinanciers.Contains(doLKWeb.ContactId))
        {
          doFinanciers.Add(doLKWeb);
        }
      }

      _comboBoxFinancier.SetItems(doFinanciers);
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

      DOReportParam reportParam = new DOReportParam();
      reportParam.Name = Al.b(19517);
      // The selected contact is passed directly, so the Any entry sends an empty ContactId.
      reportParam.ParamValue = _comboBoxFinancier.SelectedValue;
      doReportParams.Add(reportParam);

      return doReportParams;
    }

    #endregion
  }
}
