/*
 * Report parameter panel that offers transaction methods, sorted by caption with "All" first, and
 * returns the choice as the "TransactionType" parameter. The constructor lays out the combo box.
 * SetValues keys it, loads the transaction-method lookup, sorts it, prepends "All" and hands the
 * list to the combo box. GetValues returns the selection under a name that matches the key suffix,
 * not the class name.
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
	public class ReportParamTransactionMethod : ReportParamViewBase
    {
        #region Form Designer Generated Methods
		private AppComboBox _transactionMethod;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors/Dispose
		public ReportParamTransactionMethod(ApplicationUserContext userContext, DOReportParamSet reportParamSet) : base(userContext, reportParamSet)
		{
			// InitializeForm creates _transactionMethod; SetValues and GetValues rely on it
			// existing.
			InitializeForm();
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

		#region InitializeForm Methods	
		private void InitializeForm()
		{
            this._transactionMethod = new AppComboBox();
            this.SuspendLayout();
            // 
            // _transactionMethod
            // 
            this._transactionMethod.Caption = "Trans Type";
            this._transactionMethod.Location = new System.Drawing.Point(3, 3);
            this._transactionMethod.Name = "_transactionMethod";
            this._transactionMethod.Size = new System.Drawing.Size(340, 24);
            this._transactionMethod.TabIndex = 5;
            // 
            // ReportParamTransactionMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._transactionMethod);
            this.Name = nameof(ReportParamTransactionMethod);
            this.Size = new System.Drawing.Size(560, 30);
            // Child index 0 puts the combo box at the front of the panel's z-order.
            this.Controls.SetChildIndex(this._transactionMethod, 0);
            this.ResumeLayout(false);
		}
		#endregion

		#region Interface Implementation
		public override void SetValues(DOReportParamSet reportParamSet)
		{
            if (reportParamSet != null)
            {
                if (_transactionMethod != null)
                {
                    // The key suffix is "TransactionType", not "TransactionMethod"; Sequence 4
                    // gives "ReportParamTransactionMethod4.TransactionType".
                    _transactionMethod.Key = "ReportParamTransactionMethod" + reportParamSet.Sequence.ToString() + ".TransactionType";
                    BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
                    DOBaseCollection TransactionMethods = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TransactionMethod, Guid.Empty, false);
                    // Sorting happens before the insert, so the comparer cannot move "All" away
                    // from the top; swapping these two steps would place it wherever its caption
                    // sorts.
                    TransactionMethods.Sort(new CaptionComparer());
                    // The "All" entry carries Member -1 and goes to index 0, ahead of the sorted
                    // rows.
                    DOLookupInternal doLookupInternal = new DOLookupInternal();
                    doLookupInternal.LookupInternalId = Guid.Empty;
                    doLookupInternal.Name = "All";
                    doLookupInternal.Member = -1;
                    TransactionMethods.Insert(0, doLookupInternal);
                    _transactionMethod.SetItems(TransactionMethods);
                }
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection returnCollection = new DOBaseCollection();
            DOReportParam reportParam1 = new DOReportParam();
            // This name must stay in step with the Key suffix set in SetValues.
            reportParam1.Name = "TransactionType";
            reportParam1.ParamValue = _transactionMethod.SelectedValue;
            returnCollection.Add(reportParam1);
            return returnCollection;
        }
        #endregion
    }
}
