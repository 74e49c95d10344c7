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
	/// ReportParamLookupExternalMulti - provides user interface for Lookup External selection
	/// </summary>
	public class ReportParamLookupExternalMulti : ReportParamViewBase
	{
		#region VARIABLES

    private AppComboBox _my;
    private Panel _panelValue;
    private FlowLayoutPanel _panelLookups;
		private System.ComponentModel.IContainer _components;

    private LookupExternalCollection _lookupExternal;

		#endregion

		#region CONSTRUCTOR

		/// <summary>
		/// Constructor with initial initial data
		/// </summary>
		/// <param name="userContext">ApplicationUserContext object</param>
		/// <param name="reportParamSet">DOReportParamSet object</param>
		public ReportParamLookupExternalMulti(ApplicationUserContext userContext, DOReportParamSet reportParamSet) :
			base(userContext, reportParamSet)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region DISPOSE

		/// <summary>
		/// Overriden method for disposing resources used
		/// </summary>
		/// <param name="disposing">Whether resources are to be disposed or not</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_components != null) _components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

    #region COMPONENTS

    private void InitializeComponent()
    {
      this._my = new AppComboBox();
      this._panelValue = new Panel();
      this._panelLookups = new FlowLayoutPanel();
      this._panelValue.SuspendLayout();
      this.SuspendLayout();
      // 
      // _my
      // 
      this._my.Caption = Captions.LabelValue;
      this._my.Location = new Point(3, 3);
      this._my.Name = Al.b(23481);
      this._my.Size = new Size(340, 22);
      this._my.TabIndex = 5;
      this._my.ValueChanged += new EventHandler(this._my_ValueChanged);
      // 
      // _panelValue
      // 
      this._panelValue.Controls.Add(_my);
      this._panelValue.Dock = DockStyle.Top;
      this._panelValue.Location = new Point(0, 0);
      this._panelValue.Name = Al.b(23453);
      this._panelValue.Size = new Size(560, 28);
      this._panelValue.TabIndex = 6;
      // 
      // _panelLookups
      //         
      this._panelLookups.Dock = DockStyle.Fill;
      this._panelLookups.Location = new Point(0, 28);
      this._panelLookups.Name = Al.b(12553);
      this._panelLookups.Padding = new Padding(142, 0, 0, 0);
      this._panelLookups.Size = new Size(560, 104);
      this._panelLookups.TabIndex = 8;
      // 
      // ReportParamLookupExternalMulti
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.Controls.Add(this._panelLookups);
      this.Controls.Add(this._panelValue);
      this.Name = Al.b(23691);
      this.Size = new Size(560, 132);
      this._panelValue.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    #region PROPERTIES

    // The multiple entry's id: one no lookup has (it was read from a hidden string, which is
    // empty, so the panel could not be built).
    private readonly Guid _multipleGuid = Guid.NewGuid();

    private LookupExternalCollection lookupExternal
    {
      get { return _lookupExternal; }
      set { _lookupExternal = value; }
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

      // Load Lookup External
      BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
      int paramValue;
      if (int.TryParse(reportParamSet.Comment, out paramValue))
      {
        // The comment is parsed as the integer value of the LookupExternalCollection to load; if
        // it does not parse, no items are set and the panel keeps only the empty combo.
        lookupExternal = (LookupExternalCollection)paramValue;
        DOBaseCollection doLK = bfEnvironment.SelectLookupExternalCollection(
          VehicleClass.None,
          lookupExternal,
          Guid.Empty,
          true);

        // With two items or fewer no checkbox list or multiple entry is built, so the combo can
        // never select the multiple guid and the panel stays collapsed.
        if (doLK.Count > 2)
        {
          //figure out how wide we have to make the controls
          int w = 0;
          // Every checkbox gets the width of the widest name, so the flow layout lines them up in
          // even columns.
          foreach (DOLookupExternal doLookupExternal in doLK.GetItems<DOLookupExternal>(
            delegate(DOLookupExternal doLE) { return doLE.Id != Guid.Empty; }))
          {
            SizeF s;
            using (Graphics g = this.CreateGraphics())
            {
              s = g.MeasureString(doLookupExternal.Name, this._panelLookups.Font);
            }
            if (s.Width > w)
            {
              w = (int)s.Width;
            }
          }

          // Checkboxes are added in collection order and their TabIndex follows the count, so tab
          // order matches display order.
          foreach (DOLookupExternal doLookupExternal in doLK.GetItems<DOLookupExternal>(
            delegate(DOLookupExternal doLE) { return doLE.Id != Guid.Empty; }))
          {
            AppCheckBox cb = new AppCheckBox();
            cb.Caption = doLookupExternal.Name;
            cb.Tag = doLookupExternal;
            cb.TabIndex = this._panelLookups.Controls.Count;
            // The extra 17 pixels leave room for the check glyph beside the measured caption.
            cb.Size = new Size(w + 17, 17);
            this._panelLookups.Controls.Add(cb);
          }

          // This synthetic entry carries the multiple guid; choosing it in the combo is what
          // switches the panel to the checkbox list.
          DOLookupExternal doLookupExternalAll = new DOLookupExternal();
          doLookupExternalAll.Id = this._multipleGuid;
          doLookupExternalAll.Name = Al.b(17488) + reportParamSet.Name + Al.b(4217);
          doLK.Add(doLookupExternalAll);

          // The entry with an empty Id is renamed using the parameter set name; this assumes the
          // collection always holds one, or the call fails on a null result.
          doLK.GetFirstItem<DOLookupExternal>(
            delegate(DOLookupExternal doLE) { return doLE.Id == Guid.Empty; }).Name =
            Al.b(4164) + reportParamSet.Name;
        }

        // The key the tab saves the choice under (the list's name is a hidden string, empty).
        _my.Key = "ReportParamLookupExternalMulti" + reportParamSet.Sequence.ToString() + ".LookupExternal";
        _my.SetItems(doLK);
      }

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

      // When the multiple entry is selected, only ticked checkboxes are returned; with none ticked
      // the value collection is empty.
      if (_my.SelectedGuid == this._multipleGuid)
      {
        foreach (object o in this._panelLookups.Controls)
        {
          AppCheckBox cb = o as AppCheckBox;
          
          if (cb != null && cb.Value)
          {
            values.Add(cb.Tag as DOLookupExternal);
          }
        }
      }
      else
      {
        values.Add(_my.SelectedValue as DOLookupExternal);
      }

      DOReportParam reportParam = new DOReportParam();
      // The parameter is named after the enum value, so the report must expect that exact name.
      reportParam.Name = this.lookupExternal.ToString();
      reportParam.ParamValue = values;
      doReportParams.Add(reportParam);
      
      return doReportParams;
    }

    #endregion

    private void _my_ValueChanged(object sender, EventArgs e)
    {
      this.SetDisplay();
    }

    /// <summary>
    /// Resizes the panel so the checkbox list shows only in multiple mode.
    /// </summary>
    private void SetDisplay()
    {
      // The 1.15 ratio adds padding below the combo, e.g. a Bottom of 25 gives a height of 28.
      int height = (int)((decimal)_my.Bottom * 1.15m); //add in a little padding ratio

      if (_my.SelectedGuid == this._multipleGuid)
      {
        // Indexing the last checkbox requires the list to be non-empty, which holds whenever the
        // multiple entry exists.
        Control lastControl = this._panelLookups.Controls[this._panelLookups.Controls.Count - 1];

        this._panelLookups.Visible = true;
        this.Size = new Size(560, height + lastControl.Bottom);
      }
      else
      {
        this._panelLookups.Visible = false;
        this.Size = new Size(560, height);
      }
    }
	}
}
