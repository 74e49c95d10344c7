/*
 * Report parameter panel offering vehicle body styles in one drop-down, returned as the
 * "BodyStyle" parameter. The constructor lays out the combo box. SetValues keys it by sequence and
 * fills it straight from the external lookup collection, with no extra entry added. GetValues
 * reads the current selection back into a single-item parameter collection. The combo box has no
 * items before SetValues runs.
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
	public class ReportParamVehicleBodyStyle : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _bodyStyle;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamVehicleBodyStyle(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _bodyStyle, which the other methods depend on.
			InitializeForm();
		}

		/// <summary>
		/// components is disposed only when disposing is true, and base.Dispose is always called
		/// afterwards.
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
            this._bodyStyle = new AppComboBox();
            this.SuspendLayout();
            // 
            // _bodyStyle
            // 
            this._bodyStyle.Caption = "Body Style";
            this._bodyStyle.Location = new System.Drawing.Point(3, 3);
            this._bodyStyle.Name = "_bodyStyle";
            this._bodyStyle.Size = new System.Drawing.Size(340, 24);
            this._bodyStyle.TabIndex = 5;
            // 
            // ReportParamVehicleBodyStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._bodyStyle);
            this.Name = nameof(ReportParamVehicleBodyStyle);
            this.Size = new System.Drawing.Size(560, 30);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                if (_bodyStyle != null)
                {
                    // For example, Sequence 2 gives the key
                    // "ReportParamVehicleBodyStyle2.BodyStyle".
                    _bodyStyle.Key = "ReportParamVehicleBodyStyle" + reportParamSet.Sequence.ToString() + ".BodyStyle";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    // This is the external lookup with VehicleClass.None and true as the last
                    // argument, unlike the internal lookups in the sale panels. The returned
                    // collection goes to SetItems unchanged, so no "All" or blank row is added.
                    _bodyStyle.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleBodyStyle, Guid.Empty, true));
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            reportParam1.Name = "BodyStyle";
            // The parameter name "BodyStyle" matches the key suffix set in SetValues.
            reportParam1.ParamValue = _bodyStyle.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
