/*
 * Report parameter panel for choosing a vehicle expense payment status, returned under the
 * abbreviated name "VehicleExpPayStatus". The constructor lays out the combo box and brings it to
 * the front. SetValues assigns a sequence-based key and fills the combo box straight from the
 * internal lookup collection, with no extra entry inserted. GetValues reads the selection back as
 * a single-item parameter collection.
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
    public class ReportParamVehicleExpensePaymentStatus : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _vehiclePaymentStatus;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamVehicleExpensePaymentStatus(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _vehiclePaymentStatus; both interface methods use the field.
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
            this._vehiclePaymentStatus = new AppComboBox();
            this.SuspendLayout();
            // 
            // _vehiclePaymentStatus
            // 
            this._vehiclePaymentStatus.Caption = "Payment Status";
            this._vehiclePaymentStatus.Location = new System.Drawing.Point(3, 3);
            this._vehiclePaymentStatus.Name = "_vehiclePaymentStatus";
            this._vehiclePaymentStatus.Size = new System.Drawing.Size(340, 24);
            this._vehiclePaymentStatus.TabIndex = 5;
            // 
            // ReportParamVehicleExpensePaymentStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._vehiclePaymentStatus);
            this.Name = nameof(ReportParamVehicleExpensePaymentStatus);
            this.Size = new System.Drawing.Size(560, 30);
            // Child index 0 puts the combo box at the front of the panel's z-order.
            this.Controls.SetChildIndex(this._vehiclePaymentStatus, 0);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                if (_vehiclePaymentStatus != null)
                {
                    // The key ends in the abbreviated "VehicleExpPayStatus", the same string
                    // GetValues uses; Sequence 1 gives
                    // "ReportParamVehicleExpensePaymentStatus1.VehicleExpPayStatus".
                    _vehiclePaymentStatus.Key = "ReportParamVehicleExpensePaymentStatus" + reportParamSet.Sequence.ToString() + ".VehicleExpPayStatus";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    // The lookup result is passed straight to SetItems, so the list holds only the
                    // lookup rows, with no "All" or blank entry.
                    _vehiclePaymentStatus.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleExpensePaymentStatus, Guid.Empty, false));
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            // If this name is changed, the Key suffix in SetValues should be changed with it.
            reportParam1.Name = "VehicleExpPayStatus";
            reportParam1.ParamValue = _vehiclePaymentStatus.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
