/*
 * Report parameter panel offering vehicle manufacturers in one drop-down, returned as the
 * "Manufacturer" parameter. The constructor lays out the combo box. SetValues assigns a key built
 * from the parameter set's sequence and fills the combo box from the external manufacturer lookup.
 * GetValues wraps the current selection in a single-item parameter collection. Before SetValues
 * runs, the combo box holds no items.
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
	public class ReportParamVehicleManufacturer : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _manufacturer;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamVehicleManufacturer(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _manufacturer, which SetValues and GetValues use.
			InitializeForm();
		}

		/// <summary>
		/// components is disposed only on an explicit Dispose call, and base.Dispose is always
		/// called afterwards.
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
		/// <summary>
		/// Places a 340 by 24 combo box at (3, 3) inside a 560 by 30 panel, without the z-order
		/// change that some sibling panels make.
		/// </summary>
		private void InitializeForm()
		{
            this._manufacturer = new AppComboBox();
            this.SuspendLayout();
            // 
            // _manufacturer
            // 
            this._manufacturer.Caption = "Manufacturer";
            this._manufacturer.Location = new System.Drawing.Point(3, 3);
            this._manufacturer.Name = "_manufacturer";
            this._manufacturer.Size = new System.Drawing.Size(340, 24);
            this._manufacturer.TabIndex = 5;
            // 
            // ReportParamVehicleManufacturer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._manufacturer);
            this.Name = nameof(ReportParamVehicleManufacturer);
            this.Size = new System.Drawing.Size(560, 30);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                if (_manufacturer != null)
                {
                    // For example, Sequence 2 gives
                    // "ReportParamVehicleManufacturer2.Manufacturer".
                    _manufacturer.Key = "ReportParamVehicleManufacturer" + reportParamSet.Sequence.ToString() + ".Manufacturer";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    // Manufacturers load from the external lookup with VehicleClass.Any, so the
                    // list is not limited to one vehicle class. The last argument is true and no
                    // blank entry is added here.
                    _manufacturer.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.Any, LookupExternalCollection.VehicleManufacturer, Guid.Empty, true));
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            reportParam1.Name = "Manufacturer";
            // The name "Manufacturer" matches the key suffix, and the selected value is passed on
            // without conversion.
            reportParam1.ParamValue = _manufacturer.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
