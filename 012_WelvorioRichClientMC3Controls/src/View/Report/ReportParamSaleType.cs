/*
 * Report parameter panel that lets the user pick a sale type, with an added "All" choice at the
 * top, and returns the pick as the "SaleType" parameter. The constructor lays out the combo box.
 * SetValues gives it a sequence-based key, loads the sale-type lookup and prepends the "All" entry
 * before handing the list to the combo box. GetValues reads the current selection back. Until
 * SetValues runs, the combo box has no items.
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
	public class ReportParamSaleType : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _saleType;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamSaleType(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _saleType, so it has to run before SetValues or GetValues
			// touch the field.
			InitializeForm();
		}

		/// <summary>
		/// components is disposed only on an explicit Dispose (disposing true), and base.Dispose
		/// runs in every case after it.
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
            this._saleType = new AppComboBox();
            this.SuspendLayout();
            // 
            // _saleType
            // 
            this._saleType.Caption = "Sale Type";
            this._saleType.Location = new System.Drawing.Point(3, 3);
            this._saleType.Name = "_saleType";
            this._saleType.Size = new System.Drawing.Size(340, 24);
            this._saleType.TabIndex = 5;
            // 
            // ReportParamSaleType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._saleType);
            this.Name = nameof(ReportParamSaleType);
            this.Size = new System.Drawing.Size(560, 30);
            // Child index 0 puts the combo box at the front of the panel's z-order.
            this.Controls.SetChildIndex(this._saleType, 0);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                if (_saleType != null)
                {
                    // For example, Sequence 1 gives the key "ReportParamSaleType1.SaleType", whose
                    // suffix matches the parameter name used in GetValues.
                    _saleType.Key = "ReportParamSaleType" + reportParamSet.Sequence.ToString() + ".SaleType";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    DOBaseCollection doSaleType = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleType, Guid.Empty, false);
                    // A synthetic "All" entry with Member -1 is inserted at index 0, so it sits
                    // ahead of every lookup row in the order the lookup returned them.
                    DOLookupInternal doAll = new DOLookupInternal();
                    doAll.LookupInternalId = Guid.Empty;
                    doAll.Name = "All";
                    doAll.Member = -1;
                    doSaleType.Insert(0, doAll);
                    _saleType.SetItems(doSaleType);
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            reportParam1.Name = "SaleType";
            // Whatever the combo box reports as selected, including the "All" entry, is passed on
            // as is.
            reportParam1.ParamValue = _saleType.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
