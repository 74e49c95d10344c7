/*
 * Report parameter panel with one drop-down of in-progress sale choices, whose selection is handed
 * back as a report parameter. The constructor builds the combo box. SetValues keys it by the
 * parameter set's sequence and fills it from the internal lookup collection. GetValues then
 * returns the selection under the name "InProgressSale". The combo box has no items until
 * SetValues has filled it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
	public class ReportParamInProgressSale : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _inProgressSales;
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Places the single combo box at (3, 3), 340 by 24, in a 560 by 30 panel. Layout is
		/// suspended while the child is added and resumed without forcing an immediate layout pass.
		/// </summary>
		private void InitializeComponent()
		{
            this._inProgressSales = new AppComboBox();
            this.SuspendLayout();
            // 
            // _inProgressSales
            // 
            this._inProgressSales.Caption = "In Progress";
            this._inProgressSales.Location = new System.Drawing.Point(3, 3);
            this._inProgressSales.Name = "_inProgressSales";
            this._inProgressSales.Size = new System.Drawing.Size(340, 24);
            this._inProgressSales.TabIndex = 5;
            // 
            // ReportParamInProgressSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._inProgressSales);
            this.Name = nameof(ReportParamInProgressSale);
            this.Size = new System.Drawing.Size(560, 30);
            this.ResumeLayout(false);
        }
        #endregion
        #region Constructors/Dispose
        public ReportParamInProgressSale(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                // The field is assigned only in InitializeComponent, so this check matters only if
                // SetValues runs before the constructor body has called it.
                if (_inProgressSales != null)
                {
                    // The key joins class name, Sequence and parameter name; Sequence 3 gives
                    // "ReportParamInProgressSale3.InProgressSale".
                    _inProgressSales.Key = "ReportParamInProgressSale" + reportParamSet.Sequence.ToString() + ".InProgressSale";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    DOBaseCollection inProgressSales = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.InProgressSale, Guid.Empty, false);
                    _inProgressSales.SetItems(inProgressSales);
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            reportParam1.Name = "InProgressSale";
            // The name matches the suffix of the Key set in SetValues, and the selected value is
            // passed on unconverted.
            reportParam1.ParamValue = _inProgressSales.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
