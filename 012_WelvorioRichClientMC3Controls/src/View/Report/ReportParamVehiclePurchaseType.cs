/*
 * Report parameter panel for choosing a vehicle purchase type, returned as the "PurchaseType"
 * parameter. The constructor lays out a combo box slightly shorter than those in the sibling
 * panels. SetValues assigns a sequence-based key, builds a blank internal-lookup entry, loads the
 * purchase types, puts the blank entry first and hands the list to the combo box. GetValues wraps
 * the current selection in a single-item parameter collection.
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
	public class ReportParamVehiclePurchaseType : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _vehiclePurchaseType;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamVehiclePurchaseType(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _vehiclePurchaseType, which both interface methods use.
			InitializeForm();
		}

		/// <summary>
		/// components is disposed only on an explicit Dispose call, and base.Dispose always runs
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
            this._vehiclePurchaseType = new AppComboBox();
            this.SuspendLayout();
            // 
            // _vehiclePurchaseType
            // 
            this._vehiclePurchaseType.Caption = "Purchase Type";
            this._vehiclePurchaseType.Location = new System.Drawing.Point(3, 3);
            this._vehiclePurchaseType.Name = "_vehiclePurchaseType";
            // The combo box is 22 high here, against 24 in the sibling panels. Placed at y 3, it
            // ends at 25, inside the 28-high panel.
            this._vehiclePurchaseType.Size = new System.Drawing.Size(340, 22);
            this._vehiclePurchaseType.TabIndex = 5;
            // 
            // ReportParamVehiclePurchaseType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._vehiclePurchaseType);
            this.Name = nameof(ReportParamVehiclePurchaseType);
            this.Size = new System.Drawing.Size(560, 28);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                if (_vehiclePurchaseType != null)
                {
                    // For example, Sequence 3 gives
                    // "ReportParamVehiclePurchaseType3.PurchaseType".
                    _vehiclePurchaseType.Key = "ReportParamVehiclePurchaseType" + reportParamSet.Sequence.ToString() + ".PurchaseType";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    // The blank DOLookupInternal is built before the lookup call and inserted at
                    // index 0 after it returns, so it is always the first item.
                    DOLookupInternal doCap = new DOLookupInternal();
                    doCap.LookupInternalId = Guid.Empty;
                    doCap.Name = ""; 
                    DOBaseCollection vehiclePurchaseTypes = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehiclePurchaseType, Guid.Empty, false);
                    vehiclePurchaseTypes.Insert(0, doCap);
                    _vehiclePurchaseType.SetItems(vehiclePurchaseTypes);
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            reportParam1.Name = "PurchaseType";
            // The name "PurchaseType" matches the Key suffix, and the selected value is passed on
            // unchanged.
            reportParam1.ParamValue = _vehiclePurchaseType.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
