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
  /// ReportParamSaleOrderBy - provides user interface for Sort By Selection by sales
  /// </summary>
  public class ReportParamSaleOrderBy : ReportParamViewBase
  {
    #region VARIABLES

    private AppComboBox _comboBoxOrderBy;

    private System.ComponentModel.IContainer components;

    #endregion

    #region CONSTRUCTOR

    /// <summary>
    /// Constructor with initial initial data
    /// </summary>
    /// <param name="userContext">ApplicationUserContext object</param>
    /// <param name="reportParamSet">DOReportParamSet object</param>
    public ReportParamSaleOrderBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet) :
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
      this._comboBoxOrderBy = new AppComboBox();
      this.SuspendLayout();
      // 
      // _comboBoxOrderBy
      // 
      this._comboBoxOrderBy.Caption = Captions.LabelSortBy;
      this._comboBoxOrderBy.Location = new Point(3, 3);
      this._comboBoxOrderBy.Name = Al.b(23151);
      this._comboBoxOrderBy.Size = new Size(340, 22);
      this._comboBoxOrderBy.TabIndex = 5;
      // 
      // ReportParamSaleOrderBy
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Controls.Add(this._comboBoxOrderBy);
      this.Name = Al.b(23125);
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

      // The key is made from the prefix, the sequence and the parameter name, keeping it distinct
      // per panel instance.
      _comboBoxOrderBy.Key = Captions.LabelPrefix + reportParamSet.Sequence + Al.b(12710);

      // Load OrderBy SyStates
      BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
      DOBaseCollection doSyStates = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleOrderBy,
                                                                                Guid.Empty, false);
      // Sort Collection by Caption
      doSyStates.Sort(new CaptionComparer());

      // Move member 0 to the top as default
      DOLookupInternal doLookupActive = doSyStates.GetFirstItem<DOLookupInternal>(
        delegate(DOLookupInternal lk) { return lk.Member == 0; });

      // After sorting by caption, member 0 is moved to the front so it becomes the default choice;
      // if no item has member 0, a null item is inserted at the top.
      doSyStates.Remove(doLookupActive);
      doSyStates.Insert(0, doLookupActive);

      _comboBoxOrderBy.SetItems(doSyStates);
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
      reportParam.Name = Al.b(12710);
      // The selected lookup is passed as is, and the report reads it under this parameter name.
      reportParam.ParamValue = _comboBoxOrderBy.SelectedValue;
      doReportParams.Add(reportParam);

      return doReportParams;
    }

    #endregion
  }
}
