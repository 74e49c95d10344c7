/*
 * Report parameter panel with two numeric boxes for a price range, returned as the "MinValue" and
 * "MaxValue" parameters. The constructor lays out both boxes side by side. This class overrides
 * only GetValues, which reads each box's Value into its own parameter, From first and then To.
 * Each value is passed on separately; this method does not compare the two values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
	public class ReportParamVehiclePriceRange : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppDecimalBox _rangeFrom;
		private AppDecimalBox _rangeTo;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamVehiclePriceRange(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates both boxes; GetValues reads them without null checks.
			InitializeForm();
		}

		/// <summary>
		/// components is disposed only when disposing is true, and base.Dispose runs in every case.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeForm Methods	
		private void InitializeForm()
		{
            this._rangeFrom = new AppDecimalBox();
            this._rangeTo = new AppDecimalBox();
            this.SuspendLayout();
            // 
            // _rangeFrom
            // 
            this._rangeFrom.Caption = "Price From";
            this._rangeFrom.Location = new System.Drawing.Point(3, 3);
            this._rangeFrom.Name = "_rangeFrom";
            this._rangeFrom.Precision = 0;
            // The From box spans x 3 to 226. The To box starts at 232, leaving a 6-pixel gap, and
            // ends at 232 + 111 = 343, the same right edge as the 340-wide controls placed at x 3
            // in the sibling panels.
            this._rangeFrom.Size = new System.Drawing.Size(223, 24);
            this._rangeFrom.TabIndex = 5;
            this._rangeFrom.TextBoxHeight = 24;
            this._rangeFrom.WatermarkText = null;
            // 
            // _rangeTo
            // 
            this._rangeTo.Caption = "To";
            // CaptionWidth is set only on the short To box; the From box keeps its default.
            this._rangeTo.CaptionWidth = 28;
            this._rangeTo.Location = new System.Drawing.Point(232, 3);
            this._rangeTo.Name = "_rangeTo";
            this._rangeTo.Precision = 0;
            this._rangeTo.Size = new System.Drawing.Size(111, 24);
            this._rangeTo.TabIndex = 6;
            this._rangeTo.TextBoxHeight = 24;
            this._rangeTo.WatermarkText = null;
            // 
            // ReportParamVehiclePriceRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            // The boxes are added To first and From second, but TabIndex 5 and 6 still give From
            // the focus before To.
            this.Controls.Add(this._rangeTo);
            this.Controls.Add(this._rangeFrom);
            this.Name = nameof(ReportParamVehiclePriceRange);
            this.Size = new System.Drawing.Size(560, 30);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();

            DOReportParam reportParam1 = new DOReportParam();
            // The names MinValue and MaxValue are shared with ReportParamVehicleYearRange; only
            // the captions tell the two panels apart.
            reportParam1.Name = "MinValue";
            reportParam1.ParamValue = _rangeFrom.Value;
            returnCollection.Add(reportParam1);

            DOReportParam reportParam2 = new DOReportParam();
            reportParam2.Name = "MaxValue";
            reportParam2.ParamValue = _rangeTo.Value;
            returnCollection.Add(reportParam2);

            return returnCollection;
        }
        #endregion
    }
}
