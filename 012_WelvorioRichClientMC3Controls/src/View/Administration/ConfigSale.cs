/*
 * Edits the sale settings of a configuration container: the next sale file number, seven finance
 * profit mode flags, the lockdown amount and the lockdown condition. Bind copies values from a
 * DOConfigContainer into the controls and Fill writes them back, so a caller binds first and fills
 * after the user edits. Lockdown conditions come from an internal lookup list loaded in Bind, and
 * Fill maps the chosen entry back to its enum member. The lock status button does not change any
 * data itself; it raises a LockDown command for the hosting view to handle.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class ConfigSale : AppViewBase
    {
        private AppDecimalBox txtSaleStart;
        private AppCheckBox chkRetailDiscountMargin;
        private AppLabel lblSaleStartNo;
        private AppCheckBox chkExpense;
        private AppCheckBox chkWeeklyLease;
        private AppCheckBox chkRetailRetailDiscount;
        private AppCheckBox chkBiweeklyLease;
        private AppCheckBox chkVolume;
        /// <summary>
        /// Whole-number box that Bind and Fill both pair with ConfigSaleSettlementGraceDays.
        /// </summary>
        private AppDecimalBox txtLockAmt;
        private AppLabel lblSettlementGrace;
        private AppLabel lblLockStatus;
        private AppButton btnChangeLockdownStatus;
        private AppComboBox cbcSaleLockdownCondition;
        private AppCheckBox chkLeaseTotalAsSalesDeduction;
        private System.ComponentModel.IContainer components;

        public ConfigSale()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSaleStart = new AppDecimalBox();
            this.chkRetailDiscountMargin = new AppCheckBox();
            this.lblSaleStartNo = new AppLabel();
            this.chkExpense = new AppCheckBox();
            this.chkWeeklyLease = new AppCheckBox();
            this.chkRetailRetailDiscount = new AppCheckBox();
            this.chkBiweeklyLease = new AppCheckBox();
            this.chkVolume = new AppCheckBox();
            this.lblSettlementGrace = new AppLabel();
            this.txtLockAmt = new AppDecimalBox();
            this.lblLockStatus = new AppLabel();
            this.btnChangeLockdownStatus = new AppButton();
            this.cbcSaleLockdownCondition = new AppComboBox();
            this.chkLeaseTotalAsSalesDeduction = new AppCheckBox();
            this.SuspendLayout();
            // 
            // txtSaleStart
            // 
            this.txtSaleStart.Caption = "Sale File Starting Number";
            this.txtSaleStart.Location = new System.Drawing.Point(3, 3);
            this.txtSaleStart.Name = "txtSaleStart";
            this.txtSaleStart.Precision = 0;
            this.txtSaleStart.Size = new System.Drawing.Size(360, 22);
            this.txtSaleStart.TabIndex = 0;
            // 
            // chkRetailDiscountMargin
            // 
            this.chkRetailDiscountMargin.Caption = "Retail Margin";
            this.chkRetailDiscountMargin.Location = new System.Drawing.Point(14, 55);
            this.chkRetailDiscountMargin.Name = "chkRetailDiscountMargin";
            this.chkRetailDiscountMargin.Size = new System.Drawing.Size(130, 17);
            this.chkRetailDiscountMargin.TabIndex = 2;
            // 
            // lblSaleStartNo
            // 
            this.lblSaleStartNo.Caption = "(Requires Administrator Privilege to View Sales Details)";
            this.lblSaleStartNo.Location = new System.Drawing.Point(3, 31);
            this.lblSaleStartNo.Name = "lbl156";
            this.lblSaleStartNo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblSaleStartNo.Size = new System.Drawing.Size(360, 22);
            this.lblSaleStartNo.TabIndex = 1;
            this.lblSaleStartNo.TabStop = false;
            // 
            // chkExpense
            // 
            this.chkExpense.Caption = "Expense";
            this.chkExpense.Location = new System.Drawing.Point(140, 55);
            this.chkExpense.Name = "chkExpense";
            this.chkExpense.Size = new System.Drawing.Size(121, 17);
            this.chkExpense.TabIndex = 3;
            // 
            // chkWeeklyLease
            // 
            this.chkWeeklyLease.Caption = "Weekly Lease";
            this.chkWeeklyLease.Location = new System.Drawing.Point(266, 55);
            this.chkWeeklyLease.Name = "chkWeeklyLease";
            this.chkWeeklyLease.Size = new System.Drawing.Size(83, 17);
            this.chkWeeklyLease.TabIndex = 4;
            // 
            // chkRetailRetailDiscount
            // 
            this.chkRetailRetailDiscount.Caption = "Retail Discount";
            this.chkRetailRetailDiscount.Location = new System.Drawing.Point(140, 76);
            this.chkRetailRetailDiscount.Name = "chkRetailRetailDiscount";
            this.chkRetailRetailDiscount.Size = new System.Drawing.Size(120, 17);
            this.chkRetailRetailDiscount.TabIndex = 6;
            // 
            // chkBiweeklyLease
            // 
            this.chkBiweeklyLease.Caption = "Bi-Weekly Lease";
            this.chkBiweeklyLease.Location = new System.Drawing.Point(14, 76);
            this.chkBiweeklyLease.Name = "chkBiweeklyLease";
            this.chkBiweeklyLease.Size = new System.Drawing.Size(120, 17);
            this.chkBiweeklyLease.TabIndex = 5;
            // 
            // chkVolume
            // 
            this.chkVolume.Caption = "Volume";
            this.chkVolume.Location = new System.Drawing.Point(266, 76);
            this.chkVolume.Name = "chkVolume";
            this.chkVolume.Size = new System.Drawing.Size(83, 17);
            this.chkVolume.TabIndex = 7;
            // 
            // lblSettlementGrace
            // 
            this.lblSettlementGrace.Caption = "Lockdown when settlement amount is within";
            this.lblSettlementGrace.Location = new System.Drawing.Point(174, 116);
            this.lblSettlementGrace.Name = "lbl149";
            this.lblSettlementGrace.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblSettlementGrace.Size = new System.Drawing.Size(120, 22);
            this.lblSettlementGrace.TabIndex = 9;
            this.lblSettlementGrace.TabStop = false;
            // 
            // txtLockAmt
            // 
            this.txtLockAmt.Caption = "Lock sale file if the balance is ";
            this.txtLockAmt.Location = new System.Drawing.Point(0, 116);
            this.txtLockAmt.Name = "txtSettlementGrace";
            this.txtLockAmt.Precision = 0;
            this.txtLockAmt.Size = new System.Drawing.Size(168, 22);
            this.txtLockAmt.TabIndex = 8;
            // 
            // lblLockStatus
            // 
            this.lblLockStatus.Caption = "Lock Status";
            this.lblLockStatus.Location = new System.Drawing.Point(0, 172);
            this.lblLockStatus.Name = "lbl294";
            this.lblLockStatus.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblLockStatus.Size = new System.Drawing.Size(134, 22);
            this.lblLockStatus.TabIndex = 11;
            this.lblLockStatus.TabStop = false;
            // 
            // btnChangeLockdownStatus
            // 
            this.btnChangeLockdownStatus.Caption = "Change Lockdown Status";
            this.btnChangeLockdownStatus.Location = new System.Drawing.Point(140, 172);
            this.btnChangeLockdownStatus.Name = "lbl296";
            this.btnChangeLockdownStatus.Size = new System.Drawing.Size(220, 22);
            this.btnChangeLockdownStatus.TabIndex = 12;
            this.btnChangeLockdownStatus.Click += new EventHandler(this.lockStatusButton_Command);
            // 
            // cbcSaleLockdownCondition
            // 
            this.cbcSaleLockdownCondition.Caption = "Create lockdown if";
            this.cbcSaleLockdownCondition.DropDownWidth = 220;
            this.cbcSaleLockdownCondition.Location = new System.Drawing.Point(0, 144);
            this.cbcSaleLockdownCondition.Name = "cbcSaleLockdownCondition";
            this.cbcSaleLockdownCondition.Size = new System.Drawing.Size(360, 22);
            this.cbcSaleLockdownCondition.TabIndex = 10;
            // 
            // chkLeaseTotalAsSalesDeduction
            // 
            this.chkLeaseTotalAsSalesDeduction.Caption = "Total Lease As Sales Deduction";
            this.chkLeaseTotalAsSalesDeduction.Location = new System.Drawing.Point(14, 97);
            this.chkLeaseTotalAsSalesDeduction.Name = "chkLeaseTotalAsSalesDeduction";
            this.chkLeaseTotalAsSalesDeduction.Size = new System.Drawing.Size(121, 17);
            this.chkLeaseTotalAsSalesDeduction.TabIndex = 13;
            // 
            // ConfigSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.chkLeaseTotalAsSalesDeduction);
            this.Controls.Add(this.cbcSaleLockdownCondition);
            this.Controls.Add(this.lblLockStatus);
            this.Controls.Add(this.btnChangeLockdownStatus);
            this.Controls.Add(this.lblSettlementGrace);
            this.Controls.Add(this.txtLockAmt);
            this.Controls.Add(this.chkVolume);
            this.Controls.Add(this.chkRetailRetailDiscount);
            this.Controls.Add(this.chkBiweeklyLease);
            this.Controls.Add(this.chkWeeklyLease);
            this.Controls.Add(this.chkExpense);
            this.Controls.Add(this.lblSaleStartNo);
            this.Controls.Add(this.chkRetailDiscountMargin);
            this.Controls.Add(this.txtSaleStart);
            this.Name = "ConfigSale";
            this.Size = new System.Drawing.Size(577, 339);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Binds data into the typed control.
        /// </summary>
        /// <param name="doBase">The DOBase.</param>
        public override void Bind(DOBase doBase)
        {
            // Any other data object type is ignored and the controls are left as they are.
            DOConfigContainer config = doBase as DOConfigContainer;
            if (config != null)
            {
                BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

                txtSaleStart.Value = config.CounterVehicleSaleNo.NextValue;

                // Each checkbox shows one SaleFinanceProfitMode flag, and Fill writes the same
                // seven flags back with the same pairing.
                chkRetailDiscountMargin.Value = config.GetSaleFinanceProfitMode(SaleFinanceProfitMode.RetailDiscountMargin);
                chkExpense.Value = config.GetSaleFinanceProfitMode(SaleFinanceProfitMode.Expense);
                chkWeeklyLease.Value = config.GetSaleFinanceProfitMode(SaleFinanceProfitMode.WeeklyLease);
                chkBiweeklyLease.Value = config.GetSaleFinanceProfitMode(SaleFinanceProfitMode.BiweeklyLease);
                chkRetailRetailDiscount.Value = config.GetSaleFinanceProfitMode(SaleFinanceProfitMode.RetailDiscount);
                chkVolume.Value = config.GetSaleFinanceProfitMode(SaleFinanceProfitMode.Volume);
                chkLeaseTotalAsSalesDeduction.Value = config.GetSaleFinanceProfitMode(SaleFinanceProfitMode.TotalLeaseAsSalesDeduction);

                txtLockAmt.Value = config.ConfigSaleSettlementGraceDays;

                // The list has to be loaded before the selection is set, because SelectedGuid
                // picks among the loaded items.
                cbcSaleLockdownCondition.SetItems(bfEnv.SelectLookupInternalCollection(LookupInternalCollection.SaleLockdownCondition, Guid.Empty, false));
                // The stored enum value is looked up by its member number; when no lookup entry
                // matches, the combo is left without a selection.
                DOLookupInternal condition = bfEnv.SelectLookupInternal(LookupInternalCollection.SaleLockdownCondition, (int)config.SaleLockdownCondition);
                if (condition != null)
                {
                    cbcSaleLockdownCondition.SelectedGuid = condition.LookupInternalId;
                }

                // Standard edition disables six profit mode boxes and the lock amount, while the
                // sale number, the lease total box and the condition combo stay editable. Fill
                // still writes back every control's value.
                if (CachedLicense.ElbelioEdition == ElbelioEdition.Standard)
                {
                    chkRetailDiscountMargin.Enabled = false;
                    chkExpense.Enabled = false;
                    chkWeeklyLease.Enabled = false;
                    chkBiweeklyLease.Enabled = false;
                    chkRetailRetailDiscount.Enabled = false;
                    chkVolume.Enabled = false;
                    txtLockAmt.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the DOBase with data from the control.
        /// </summary>
        /// <param name="doBase">The DOBase.</param>
        public override void Fill(DOBase doBase)
        {
            DOConfigContainer config = doBase as DOConfigContainer;
            if (config != null)
            {
                BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

                // int.MinValue is treated as an empty box, so a blank entry leaves the stored
                // counter unchanged instead of writing a number.
                if (txtSaleStart.Value != int.MinValue)
                {
                    config.CounterVehicleSaleNo.NextValue = (int)txtSaleStart.Value;
                }

                config.SetSaleFinanceProfitMode(SaleFinanceProfitMode.RetailDiscountMargin, chkRetailDiscountMargin.Value);
                config.SetSaleFinanceProfitMode(SaleFinanceProfitMode.Expense, chkExpense.Value);
                config.SetSaleFinanceProfitMode(SaleFinanceProfitMode.WeeklyLease, chkWeeklyLease.Value);
                config.SetSaleFinanceProfitMode(SaleFinanceProfitMode.BiweeklyLease, chkBiweeklyLease.Value);
                config.SetSaleFinanceProfitMode(SaleFinanceProfitMode.RetailDiscount, chkRetailRetailDiscount.Value);
                config.SetSaleFinanceProfitMode(SaleFinanceProfitMode.Volume, chkVolume.Value);
                config.SetSaleFinanceProfitMode(SaleFinanceProfitMode.TotalLeaseAsSalesDeduction, chkLeaseTotalAsSalesDeduction.Value);

                // If no lookup entry matches the selected Guid, the existing SaleLockdownCondition
                // is kept.
                DOLookupInternal condition = bfEnv.SelectLookupInternal(cbcSaleLockdownCondition.SelectedGuid);
                if (condition != null)
                {
                    config.SaleLockdownCondition = (SaleLockdownCondition)condition.Member;
                }

                // An empty box stores 0 rather than keeping the old value. For example, clearing a
                // stored 5 saves 0, while entering 7 saves 7.
                if(txtLockAmt.Value == int.MinValue)
                {
                    config.ConfigSaleSettlementGraceDays = 0;
                }
                else
                {
                    config.ConfigSaleSettlementGraceDays = (int)txtLockAmt.Value;
                }
            }
        }

        private void lockStatusButton_Command(object sender, EventArgs e)
        {
            // The command name is the only data passed on; listeners of OnCommandInvoked decide
            // what changing the lock status means.
            CommandEventArgs args = new CommandEventArgs("LockDown");
            this.OnCommandInvoked(sender, args);
        }
    }
}
