/*
 * Report parameter panel for choosing a vehicle expense category, returned as the
 * "VehicleExpenseCategory" parameter. The constructor lays out the combo box. SetValues gives it a
 * sequence-based key, builds a blank external-lookup entry, loads the categories from the external
 * lookup, puts the blank entry first and hands the list to the combo box. GetValues wraps the
 * current selection in a single-item parameter collection.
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
	public class ReportParamVehicleExpenseCategory : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _vehicleExpenseCategory;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamVehicleExpenseCategory(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _vehicleExpenseCategory; SetValues checks it for null, but
			// GetValues does not.
			InitializeForm();
		}

		/// <summary>
		/// components is disposed only on an explicit Dispose call, and base.Dispose always runs
		/// last.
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
            this._vehicleExpenseCategory = new AppComboBox();
            this.SuspendLayout();
            // 
            // _vehicleExpenseCategory
            // 
            this._vehicleExpenseCategory.Caption = "Category";
            this._vehicleExpenseCategory.Location = new System.Drawing.Point(3, 3);
            this._vehicleExpenseCategory.Name = "_vehicleExpenseCategory";
            this._vehicleExpenseCategory.Size = new System.Drawing.Size(340, 24);
            this._vehicleExpenseCategory.TabIndex = 5;
            // 
            // ReportParamVehicleExpenseCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._vehicleExpenseCategory);
            this.Name = nameof(ReportParamVehicleExpenseCategory);
            this.Size = new System.Drawing.Size(560, 30);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                if (_vehicleExpenseCategory != null)
                {
                    // Sequence 5, for example, gives
                    // "ReportParamVehicleExpenseCategory5.VehicleExpenseCategory", whose suffix
                    // matches the GetValues name.
                    _vehicleExpenseCategory.Key = "ReportParamVehicleExpenseCategory" + reportParamSet.Sequence.ToString() + ".VehicleExpenseCategory";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    // The leading entry is a DOLookupExternal, matching the type of the rows from
                    // the external lookup. It is built before the lookup call but inserted only
                    // after it returns.
                    DOLookupExternal doCap = new DOLookupExternal();
                    doCap.LookupExternalId = Guid.Empty;
                    doCap.Name = "";
                    // Passing VehicleClass.None and Guid.Empty to the lookup loads categories
                    // without limiting them to one vehicle class.
                    DOBaseCollection dtVehicleExpenseCategory = bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleExpenseCategory, Guid.Empty, false);
                    // Index 0 places the blank entry ahead of every category, in the order the
                    // lookup returned them.
                    dtVehicleExpenseCategory.Insert(0, doCap);
                    _vehicleExpenseCategory.SetItems(dtVehicleExpenseCategory);
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            reportParam1.Name = "VehicleExpenseCategory";
            // The selected item's value is passed on unchanged, whether it is the blank entry or a
            // category.
            reportParam1.ParamValue = _vehicleExpenseCategory.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
