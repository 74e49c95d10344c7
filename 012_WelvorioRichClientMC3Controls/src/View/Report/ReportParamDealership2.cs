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
  /// ReportParamDealership2 - provides user interface for Dealership selection by user
  /// </summary>
  public class ReportParamDealership2 : ReportParamViewBase
  {
    #region VARIABLES

    private AppComboBox _comboBoxDealership;
    private Panel _panelValue;
    private FlowLayoutPanel _panelList;
    private System.ComponentModel.IContainer components;

    #endregion

    #region CONSTRUCTOR

    /// <summary>
    /// Constructor with initial initial data
    /// </summary>
    /// <param name="userContext">ApplicationUserContext object</param>
    /// <param name="reportParamSet">DOReportParamSet object</param>
    public ReportParamDealership2(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : 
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
      this._comboBoxDealership = new AppComboBox();
      this._panelValue = new Panel();
      this._panelList = new FlowLayoutPanel();
      this._panelValue.SuspendLayout();
      this.SuspendLayout();
      // 
      // _comboBoxDealership
      // 
      this._comboBoxDealership.Caption = Captions.LabelDealership;
      this._comboBoxDealership.Location = new Point(3, 3);
      this._comboBoxDealership.Name = Al.b(23249);
      this._comboBoxDealership.Size = new Size(340, 22);
      this._comboBoxDealership.TabIndex = 5;
      this._comboBoxDealership.ValueChanged += new EventHandler(this._comboBox_ValueChanged);
      // 
      // _panelValue
      // 
      this._panelValue.Controls.Add(_comboBoxDealership);
      this._panelValue.Dock = DockStyle.Top;
      this._panelValue.Location = new Point(0, 0);
      this._panelValue.Name = Al.b(23453);
      this._panelValue.Size = new Size(560, 28);
      this._panelValue.TabIndex = 6;
      // 
      // _panelList
      //         
      this._panelList.Dock = DockStyle.Fill;
      this._panelList.Location = new Point(0, 28);
      this._panelList.Name = Al.b(23261);
      this._panelList.Padding = new Padding(142, 0, 0, 0);
      this._panelList.Size = new Size(560, 104);
      this._panelList.TabIndex = 8;
      // 
      // ReportParamDealership2
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Controls.Add(_panelList);
      this.Controls.Add(_panelValue);
      this.Name = Al.b(23158);
      this.Size = new Size(560, 132);
      this._panelValue.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #region PROPERTIES

    // The multiple entry's id: one no dealership has (it was read from a hidden string, which is
    // empty, so the panel could not be built).
    private readonly Guid _multipleGuid = Guid.NewGuid();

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

      // Load Dealerships
      BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
      DOBaseCollection doDealerships = bfCompany.SelectDealerships(Guid.Empty, true);

      // The checkbox list and multiple entry are built only for more than three dealerships;
      // smaller lists offer single selection.
      if (doDealerships.Count > 3)
      {
        //figure out how wide we have to make the controls
        int w = 0;
        // All checkboxes share the widest measured name so the flow layout stays in aligned
        // columns.
        foreach (DOContactBase doDealership in doDealerships.GetItems<DOContactBase>(
            delegate(DOContactBase doContact) { return doContact.ContactId != Guid.Empty; }))
        {
          SizeF s = this.CreateGraphics().MeasureString(doDealership.Name, this._panelList.Font);
          if (s.Width > w)
          {
            w = (int)s.Width;
          }
        }

        foreach (DOContactBase doDealership in doDealerships.GetItems<DOContactBase>(
          delegate(DOContactBase doContact) { return doContact.ContactId != Guid.Empty; }))
        {
          AppCheckBox cb = new AppCheckBox();
          cb.Caption = doDealership.Name;
          cb.Tag = doDealership;
          cb.TabIndex = this._panelList.Controls.Count;
          // The extra 17 pixels leave room for the check glyph next to the measured caption.
          cb.Size = new Size(w + 17, 17);
          this._panelList.Controls.Add(cb);
        }

        // The multiple entry is added after the checkboxes, so it appears in the combo but never
        // as a checkbox.
        DOCompany doDealershipAll = new DOCompany();
        doDealershipAll.ContactId = _multipleGuid;
        doDealershipAll.Name = Al.b(17488) + reportParamSet.Name + Al.b(4217);
        doDealerships.Add(doDealershipAll);
      }

      //only show dealerships allowed by scopes
      if (reportParamSet.ReportSpec.SpecScopeFlagsFinance)
      {
        // The scope check runs after the checkbox list is built, so the list reflects the original
        // query even when the combo items are replaced below.
        DOLookupInternal scope = bfCompany.FindSecurityScope(LookupInternalCollection.SecurityScopeFinance);
        if (scope.Member == (int)SecurityScopeFinance.AllowMyDealership)
        {
          //can see only their dealership
          doDealerships.Set(bfCompany.SelectDealershipsAdmin().Get(CurrentUserContext.OwnerCompanyId));
        }
        else if (scope.Member == (int)SecurityScopeFinance.DenyAll)
        {
          //can see no dealership
          throw new SecurityException(Al.b(17500));
        }
      }

      // The key the tab saves the choice under (the list's name is a hidden string, empty).
      _comboBoxDealership.Key = "ReportParamDealership2" + reportParamSet.Sequence.ToString() + ".Dealership";
      _comboBoxDealership.SetItems(doDealerships);

      SetDisplay();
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
      DOBaseCollection values = new DOBaseCollection();

      if(this._comboBoxDealership.SelectedGuid == this._multipleGuid)
      {
        foreach (object o in this._panelList.Controls)
        {
          AppCheckBox cb = o as AppCheckBox;
          
          if (cb != null && cb.Value)
          {
            values.Add(cb.Tag as DOContactBase);
          }
        }
      }
      else
      {
        values.Add(_comboBoxDealership.SelectedValue as DOContactBase);
      }

      // A single value is sent as the one dealership; otherwise a placeholder with an empty
      // ContactId is sent, plus the full list under a second name. An empty selection also takes
      // this branch.
      if (values.Count == 1)
      {
        DOReportParam reportParam = new DOReportParam();
        reportParam.Name = this.Captions.Dealership;
        reportParam.ParamValue = values[0];
        doReportParams.Add(reportParam);
      }
      else
      {
        DOCompany doAll = new DOCompany();
        doAll.ContactId = Guid.Empty;
        doAll.Name = this.Captions.Multiple;

        DOReportParam reportParamDR = new DOReportParam();
        reportParamDR.Name = this.Captions.Dealership;
        reportParamDR.ParamValue = doAll;
        doReportParams.Add(reportParamDR);

        DOReportParam reportParamDrs = new DOReportParam();
        reportParamDrs.Name = this.Captions.Dealerships;
        reportParamDrs.ParamValue = values;
        doReportParams.Add(reportParamDrs);
      }

      return doReportParams;
    }

    #endregion

    private void _comboBox_ValueChanged(object sender, EventArgs e)
    {
      this.SetDisplay();
    }

    private void SetDisplay()
    {
      int height = (int)((decimal)this._comboBoxDealership.Bottom * 1.15m); //add in a little padding ratio

      if (this._comboBoxDealership.SelectedGuid == this._multipleGuid)
      {
        // Indexing the last checkbox needs a non-empty list, which holds whenever the multiple
        // entry exists.
        Control lastControl = this._panelList.Controls[this._panelList.Controls.Count - 1];

        this._panelList.Visible = true;
        this.Size = new Size(560, height + lastControl.Bottom);
      }
      else
      {
        this._panelList.Visible = false;
        this.Size = new Size(560, height);
      }
    }
  }
}
