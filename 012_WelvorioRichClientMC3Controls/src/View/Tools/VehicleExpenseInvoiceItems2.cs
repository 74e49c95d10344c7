/*
 * Shows the expenses of one vehicle expense invoice as a stack of item controls: one
 * VehicleExpenseInvoiceItem2 per expense inside panelItem, under a header row and above a totals
 * bar. Bind creates or reuses the item controls, binds each one to the expense at the same index,
 * and then recomputes the totals. Fill writes each item's edits back by that same index, so the
 * item count must match the invoice's expense list. Item events are routed here: entering an item
 * can copy defaults from the next item, leaving it runs duplicate and vehicle-origin checks, and
 * value changes refresh the totals unless a bind is in progress.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    public class VehicleExpenseInvoiceItems2 : AppViewBase
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private AppGroupBox groupBox1;
        private Panel panel1;
        private AppLabel appLabel9;
        private AppLabel appLabel4;
        private AppLabel appLabel3;
        private AppLabel appLabel2;
        private AppLabel appLabel1;
        private Panel panel4;
        /// <summary>
        /// Holds the item controls, and their positions in its Controls collection are the indexes
        /// that Bind, Fill and GetItemIndex pair with VehicleExpenses.
        /// </summary>
        private Panel panelItem;
        private AppLabel appLabel8;
        /// <summary>
        /// Shows the summed tax, which CalculateTotal writes.
        /// </summary>
        private AppLabel appLabel5;
        /// <summary>
        /// Shows the summed amount with the base currency prefix, which CalculateTotal writes.
        /// </summary>
        private AppLabel lbsTotalAmt2;
        private AppLabel lbTaxTotalAmt2;
        private AppLabel appLabel11;
        private Panel panel2;
        private AppLabel appLabel16;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.groupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appLabel16 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel9 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel4 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel3 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.appLabel8 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel5 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbsTotalAmt2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelItem = new System.Windows.Forms.Panel();
            this.appLabel2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbTaxTotalAmt2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel11 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panelItem);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1142, 263);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Invoice Expenses";
            // 
            // appLabel16
            // 
            this.appLabel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appLabel16.Caption = "Vehicle";
            this.appLabel16.Dock = System.Windows.Forms.DockStyle.Left;
            this.appLabel16.Location = new System.Drawing.Point(240, 0);
            this.appLabel16.Name = "appLabel16";
            this.appLabel16.Size = new System.Drawing.Size(100, 22);
            this.appLabel16.TabIndex = 49;
            this.appLabel16.TabStop = false;
            // 
            // appLabel9
            // 
            this.appLabel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appLabel9.Caption = "Expense";
            this.appLabel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.appLabel9.Location = new System.Drawing.Point(140, 0);
            this.appLabel9.Name = "appLabel9";
            this.appLabel9.Size = new System.Drawing.Size(100, 22);
            this.appLabel9.TabIndex = 48;
            this.appLabel9.TabStop = false;
            // 
            // appLabel4
            // 
            this.appLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appLabel4.Caption = "Type";
            this.appLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.appLabel4.Location = new System.Drawing.Point(0, 0);
            this.appLabel4.Name = "appLabel4";
            this.appLabel4.Size = new System.Drawing.Size(140, 22);
            this.appLabel4.TabIndex = 47;
            this.appLabel4.TabStop = false;
            // 
            // appLabel3
            // 
            this.appLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appLabel3.Caption = "Total";
            this.appLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.appLabel3.Location = new System.Drawing.Point(340, 0);
            this.appLabel3.Name = "appLabel3";
            this.appLabel3.Size = new System.Drawing.Size(216, 22);
            this.appLabel3.TabIndex = 3;
            this.appLabel3.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.appLabel8);
            this.panel4.Controls.Add(this.appLabel5);
            this.panel4.Controls.Add(this.lbsTotalAmt2);
            this.panel4.Location = new System.Drawing.Point(20, 232);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1101, 30);
            this.panel4.TabIndex = 46;
            // 
            // appLabel8
            // 
            this.appLabel8.Caption = "MC3 Fee";
            this.appLabel8.Location = new System.Drawing.Point(873, 3);
            this.appLabel8.Name = "appLabel8";
            this.appLabel8.Size = new System.Drawing.Size(40, 22);
            this.appLabel8.TabIndex = 39;
            this.appLabel8.TabStop = false;
            // 
            // appLabel5
            // 
            this.appLabel5.Location = new System.Drawing.Point(1016, 3);
            this.appLabel5.Name = "appLabel5";
            this.appLabel5.Size = new System.Drawing.Size(80, 22);
            this.appLabel5.TabIndex = 38;
            this.appLabel5.TabStop = false;
            // 
            // lbsTotalAmt2
            // 
            this.lbsTotalAmt2.Location = new System.Drawing.Point(919, 3);
            this.lbsTotalAmt2.Name = "lbsTotalAmt2";
            this.lbsTotalAmt2.Size = new System.Drawing.Size(100, 22);
            this.lbsTotalAmt2.TabIndex = 37;
            this.lbsTotalAmt2.TabStop = false;
            // 
            // panelItem
            // 
            this.panelItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelItem.AutoScroll = true;
            this.panelItem.BackColor = System.Drawing.Color.White;
            this.panelItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelItem.Location = new System.Drawing.Point(20, 49);
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(1101, 184);
            this.panelItem.TabIndex = 45;
            // 
            // appLabel2
            // 
            this.appLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appLabel2.Caption = "Tax Status";
            this.appLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.appLabel2.Location = new System.Drawing.Point(916, 0);
            this.appLabel2.Name = "appLabel2";
            this.appLabel2.Size = new System.Drawing.Size(184, 22);
            this.appLabel2.TabIndex = 41;
            this.appLabel2.TabStop = false;
            // 
            // appLabel1
            // 
            this.appLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appLabel1.Caption = "Gross";
            this.appLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.appLabel1.Location = new System.Drawing.Point(716, 0);
            this.appLabel1.Name = "appLabel1";
            this.appLabel1.Size = new System.Drawing.Size(200, 22);
            this.appLabel1.TabIndex = 40;
            this.appLabel1.TabStop = false;
            // 
            // lbTaxTotalAmt2
            // 
            this.lbTaxTotalAmt2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTaxTotalAmt2.Caption = "GST";
            this.lbTaxTotalAmt2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbTaxTotalAmt2.Location = new System.Drawing.Point(616, 0);
            this.lbTaxTotalAmt2.Name = "lbTaxTotalAmt2";
            this.lbTaxTotalAmt2.Size = new System.Drawing.Size(100, 22);
            this.lbTaxTotalAmt2.TabIndex = 39;
            this.lbTaxTotalAmt2.TabStop = false;
            // 
            // appLabel11
            // 
            this.appLabel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appLabel11.Caption = "Amount";
            this.appLabel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.appLabel11.Location = new System.Drawing.Point(556, 0);
            this.appLabel11.Name = "appLabel11";
            this.appLabel11.Size = new System.Drawing.Size(60, 22);
            this.appLabel11.TabIndex = 38;
            this.appLabel11.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1142, 263);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.appLabel2);
            this.panel2.Controls.Add(this.appLabel1);
            this.panel2.Controls.Add(this.lbTaxTotalAmt2);
            this.panel2.Controls.Add(this.appLabel11);
            this.panel2.Controls.Add(this.appLabel3);
            this.panel2.Controls.Add(this.appLabel16);
            this.panel2.Controls.Add(this.appLabel9);
            this.panel2.Controls.Add(this.appLabel4);
            this.panel2.Location = new System.Drawing.Point(20, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1101, 22);
            this.panel2.TabIndex = 50;
            // 
            // VehicleExpenseInvoiceItems2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "VehicleExpenseInvoiceItems2";
            this.Size = new System.Drawing.Size(1142, 263);
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Only builds the layout; the bold fonts for the totals bar are set later in Initialize.
        /// </summary>
        public VehicleExpenseInvoiceItems2()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by Bind to the invoice it last bound, and kept out of the designer's property grid
        /// and code serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private DOVehicleExpInvoice CurrentVehicleExpInvoice { get; set; }

        #endregion

        #region Initialization

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // Both value labels in the totals bar get the same bold font from GetFont.
            lbsTotalAmt2.Font = GetFont(FontStyle.Bold, 1.0f);
            appLabel8.Font = GetFont(FontStyle.Bold, 1.0f);
        }

        #endregion

        #region Binding

        /// <summary>
        /// Anything that is not a DOVehicleExpInvoice is ignored. IsBinding stays true for the
        /// whole pass so that ValueChanged events raised while items are bound do not recalculate
        /// per item, and the finally block clears it even if an item bind throws.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOVehicleExpInvoice vehicleExpInvoice = doBase as DOVehicleExpInvoice;
            if (null != vehicleExpInvoice)
            {
                try
                {
                    IsBinding = true;

                    this.CurrentVehicleExpInvoice = vehicleExpInvoice;

                    // For example, an invoice with 3 expenses and 3 existing items keeps and
                    // rebinds those items; with 2 existing items, all are disposed and 3 new ones
                    // are built.
                    if (panelItem.Controls.Count != vehicleExpInvoice.VehicleExpenses.Count)
                    {
                        // Item controls are created one per expense when the item count differs
                        // from the invoice's; otherwise binds reuse them by position.
                        while (panelItem.Controls.Count > 0)
                            panelItem.Controls[0].Dispose();
                        // The loop above empties panelItem by always taking index 0, because
                        // disposing a child control removes it from its parent's Controls.
                        foreach (DOBase vehicleExpBase in vehicleExpInvoice.VehicleExpenses)
                        {
                            VehicleExpenseInvoiceItem2 item = new VehicleExpenseInvoiceItem2();
                            // Each new item gets this view's user context, and its Enter, Leave,
                            // ValueChanged and CommandInvoked events go to this view's handlers.
                            item.Initialize(this.CurrentUserContext);
                            item.Enter += Control_Enter;
                            item.Leave += Control_Leave;
                            item.ValueChanged += Control_ValueChanged;
                            item.CommandInvoked += Event_CommandInvoked;

                            panelItem.Controls.Add(item);

                            // Docking to Top stacks the items vertically, and BringToFront moves
                            // each new item to the front of the z-order, which is index 0 of
                            // Controls; that index order is what the loops below use.
                            item.Dock = DockStyle.Top;
                            item.BringToFront();
                        }
                    }

                    // Binds item i to VehicleExpenses[i]. A control that is not an item is skipped
                    // but still uses up an index.
                    for (int i = 0; i < panelItem.Controls.Count; i++)
                    {
                        VehicleExpenseInvoiceItem2 item = panelItem.Controls[i] as VehicleExpenseInvoiceItem2;
                        if (null != item)
                        {
                            item.Bind(vehicleExpInvoice.VehicleExpenses[i]);
                        }
                    }
                    // Totals are computed once here, after all items are bound, because
                    // Control_ValueChanged does nothing while IsBinding is true.
                    this.CalculateTotal();
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Rebinds only the item currently showing an expense with the same VehicleExpId; if no
        /// item shows it, GetItemIndex gives -1 and nothing happens.
        /// </summary>
        public void BindItem(DOVehicleExp vehicleExp)
        {
            int index = this.GetItemIndex(vehicleExp);
            if (index >= 0)
            {
                VehicleExpenseInvoiceItem2 item = panelItem.Controls[index] as VehicleExpenseInvoiceItem2;
                if (null != item)
                {
                    item.Bind(vehicleExp);
                }
            }
        }

        /// <summary>
        /// Copies each item's edits into the expense at the same index of the given invoice, so its
        /// VehicleExpenses needs at least as many entries as panelItem has controls, as Bind leaves
        /// it.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOVehicleExpInvoice doPayInfo = doBase as DOVehicleExpInvoice;
            if (null != doPayInfo)
            {
                for (int i = 0; i < panelItem.Controls.Count; i++)
                {
                    VehicleExpenseInvoiceItem2 item = panelItem.Controls[i] as VehicleExpenseInvoiceItem2;
                    if (null != item)
                    {
                        item.Fill(doPayInfo.VehicleExpenses[i]);
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// First pulls the entered item's current edits into its expense. If that expense has no
        /// vehicle yet and the next item by Controls index has one, it copies the supplier, date,
        /// dealership, type, category, tax rate and tax status from that item and rebinds so they
        /// show.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            var control = sender as VehicleExpenseInvoiceItem2;
            if (null != control)
            {
                control.Fill(control.CurrentVehicleExp);
                if (null != control.CurrentVehicleExp && null == control.CurrentVehicleExp.Vehicle)
                {
                    int index = this.GetItemIndex(control.CurrentVehicleExp);
                    // This check excludes the last item, which has no next item, and excludes -1,
                    // returned when the expense is not found.
                    if (index < panelItem.Controls.Count - 1 && index >= 0)
                    {
                        VehicleExpenseInvoiceItem2 nextItem = panelItem.Controls[index + 1] as VehicleExpenseInvoiceItem2;
                        if (null != nextItem)
                        {
                            nextItem.Fill(nextItem.CurrentVehicleExp);
                            if (null != nextItem.CurrentVehicleExp && null != nextItem.CurrentVehicleExp.Vehicle)
                            {
                                control.CurrentVehicleExp.SupplierId = nextItem.CurrentVehicleExp.SupplierId;
                                control.CurrentVehicleExp.ExpenseDate = nextItem.CurrentVehicleExp.ExpenseDate;
                                control.CurrentVehicleExp.DealershipId = nextItem.CurrentVehicleExp.DealershipId;
                                control.CurrentVehicleExp.ExpenseType = nextItem.CurrentVehicleExp.ExpenseType;
                                control.CurrentVehicleExp.CategoryId = nextItem.CurrentVehicleExp.CategoryId;
                                control.CurrentVehicleExp.ExpenseTaxRate = nextItem.CurrentVehicleExp.ExpenseTaxRate;
                                control.CurrentVehicleExp.ExpenseTaxStatusEnum = nextItem.CurrentVehicleExp.ExpenseTaxStatusEnum;
                                control.Bind(control.CurrentVehicleExp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates an item as focus leaves it, but only when its expense has a vehicle. Each
        /// failing check shows a message and puts focus back on the item.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            var control = sender as VehicleExpenseInvoiceItem2;
            if (null == control)
            {
                return;
            }
            control.Fill(control.CurrentVehicleExp);
            if (null != control.CurrentVehicleExp && null != control.CurrentVehicleExp.Vehicle)
            {
                DOVehicleExp vehicleExp = control.CurrentVehicleExp;
                // Duplicate detection applies only to expenses of type Other.
                if (vehicleExp.ExpenseType == VehicleExpenseType.Other)
                {
                    // The configured detection method decides which fields must match, and an
                    // expense already approved as a duplicate is not checked again.
                    var detectionMethod = this.GetBFEnvironment(CurrentUserContext).SelectConfigContainer().VehicleExpenseDuplicateDetectionMethod;
                    if (detectionMethod != VehicleExpenseDuplicateDetectionMethod.NoDuplicateDetection
                        && !control.CurrentVehicleExp.DuplicateApproved)
                    {
                        bool amountCompare = false;
                        bool supplierCompare = false;
                        // With both flags false, a match needs an equal supplier and an equal
                        // amount. Setting supplierCompare to true drops the amount test, so only
                        // the supplier must match. MatchSupplierAndAmount, and any method not
                        // listed here, keep both flags false.
                        switch (detectionMethod)
                        {
                            case VehicleExpenseDuplicateDetectionMethod.MatchSupplierAndAmount:
                                amountCompare = false;
                                supplierCompare = false;
                                break;
                            case VehicleExpenseDuplicateDetectionMethod.MatchSupplier:
                                amountCompare = false;
                                supplierCompare = true;
                                break;
                        }

                        // Only new, unsaved expenses that have a supplier set are checked.
                        if (null != vehicleExp
                            && ((DOBaseGeneric)vehicleExp).PersistenceStatus == ObjectPersistenceStatus.New)
                        {
                            if (vehicleExp.SupplierId != Guid.Empty)
                            {
                                //look for duplicate
                                bool findDuplicate = false;

                                // Scans every other expense on the same vehicle and skips this one
                                // by VehicleExpId. For example, under MatchSupplier, another
                                // expense from the same supplier with a different amount still
                                // counts as a duplicate.
                                foreach (DOVehicleExp otherExp in vehicleExp.Vehicle.VehicleExpenses)
                                {
                                    if (vehicleExp.VehicleExpId == otherExp.VehicleExpId)
                                    {
                                        continue;
                                    }
                                    if (((!amountCompare && vehicleExp.SupplierId == otherExp.SupplierId)
                                        || amountCompare)
                                        && ((!supplierCompare && vehicleExp.ExpenseAmount == otherExp.ExpenseAmount)
                                        || supplierCompare))
                                    {
                                        findDuplicate = true;
                                    }
                                }

                                if (findDuplicate)
                                {
                                    // Answering No leaves the expense unapproved and returns
                                    // focus, so the check runs again on the next leave. Answering
                                    // Yes sets DuplicateApproved, which skips the check from then
                                    // on.
                                    if (ShowMessage(MessageHelper.CreateMessageDescriptor(MsgCustom.WarningCaption), MessageHelper.CreateMessageDescriptor(MsgCustom.VehicleExpenseDuplicateWarning), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                    {
                                        control.Focus();
                                        return;
                                    }
                                    else
                                    {
                                        vehicleExp.DuplicateApproved = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (vehicleExp.ExpenseType == VehicleExpenseType.EnhanEquip
                 || vehicleExp.ExpenseType == VehicleExpenseType.TransportExpense
                 || vehicleExp.ExpenseType == VehicleExpenseType.Bond
                 || vehicleExp.ExpenseType == VehicleExpenseType.Gst
                 || vehicleExp.ExpenseType == VehicleExpenseType.RightHookKit
                 || vehicleExp.ExpenseType == VehicleExpenseType.Modification
                 || vehicleExp.ExpenseType == VehicleExpenseType.WorkPerformed)
                {
                    // These expense types are accepted only for vehicles that IsImportedVehicle
                    // reports as imported, and the message names the vehicle by stock number.
                    if (!this.GetBFVehicle(CurrentUserContext).IsImportedVehicle(vehicleExp.Vehicle))
                    {
                        ShowMessage(MessageHelper.CreateMessageDescriptor(MsgCustom.WarningCaption),
                                   string.Format(MessageHelper.GetMessage(MsgCustom.Warning_VehicleExp_For_AU_Vehicle), vehicleExp.Vehicle.StockNo),
                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        control.Focus();
                        return;
                    }

                }
                else if (vehicleExp.ExpenseType == VehicleExpenseType.NzDuty
                   || vehicleExp.ExpenseType == VehicleExpenseType.NzCidFees)
                {
                    // NZ duty and NZ CID fees are refused for imported vehicles, and NZ duty is
                    // also refused when the vehicle's PurchaseType member is 20. This branch is
                    // the last step of the method, so no return follows Focus.
                    if (this.GetBFVehicle(CurrentUserContext).IsImportedVehicle(vehicleExp.Vehicle))
                    {
                        ShowMessage(MessageHelper.CreateMessageDescriptor(MsgCustom.WarningCaption),
                            string.Format(MessageHelper.GetMessage(MsgCustom.Warning_VehicleExp_For_NZ_Vehicle), vehicleExp.Vehicle.StockNo),
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        control.Focus();
                    }
                    else if (vehicleExp.ExpenseType == VehicleExpenseType.NzDuty && vehicleExp.Vehicle.PurchaseType.Member == 20)
                    {
                        ShowMessage(MessageHelper.CreateMessageDescriptor(MsgCustom.WarningCaption),
                            String.Format(MessageHelper.GetMessage(MsgCustom.Warning_VehicleExp_For_NZ_Duty_Vehicle), vehicleExp.Vehicle.StockNo),
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        control.Focus();
                    }
                }
            }
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            // Skipped during Bind, which calls CalculateTotal once at its end.
            if (!this.IsBinding)
            {
                this.CalculateTotal();
            }
        }

        private void Event_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Re-raises an item's command through this view and keeps the item as the sender.
            this.OnCommandInvoked(sender, e);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Returns the Controls index of the first item whose bound expense has the same
        /// VehicleExpId, or -1 when none matches. Items with no bound expense are skipped.
        /// </summary>
        private int GetItemIndex(DOVehicleExp doVehicleExp)
        {
            for (int i = 0; i < panelItem.Controls.Count; i++)
            {
                VehicleExpenseInvoiceItem2 item = panelItem.Controls[i] as VehicleExpenseInvoiceItem2;
                if (null != item && null != item.CurrentVehicleExp && item.CurrentVehicleExp.VehicleExpId == doVehicleExp.VehicleExpId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Refresh the total amout.
        /// </summary>
        private void CalculateTotal()
        {
            // Fills each bound item back into its expense first, so the sums use what is on
            // screen. Each expense's amount and tax go through CalculateCurrencyTax with that
            // expense's own currency and tax status, and the returned amount and tax are added to
            // the totals.
            BFEnvironment bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
            DOConfigGeneral configGeneral = bfEnvironment.SelectConfigGeneral();

            decimal totalAmount;
            decimal totalTax;
            totalAmount = 0.0M; totalTax = 0.0M;

            foreach (Control panel in panelItem.Controls)
            {
                VehicleExpenseInvoiceItem2 item = panel as VehicleExpenseInvoiceItem2;
                if (null != item && null != item.CurrentVehicleExp)
                {
                    item.Fill(item.CurrentVehicleExp);
                    decimal itemAmount;
                    decimal itemTax;
                    itemAmount = 0.0M; itemTax = 0.0M;

                    DOCurrency currency = bfEnvironment.SelectCurrency(item.CurrentVehicleExp.ExpenseCurrencyId);

                    bfEnvironment.CalculateCurrencyTax(currency,
                        item.CurrentVehicleExp.ExpenseTaxStatusEnum,
                        item.CurrentVehicleExp.ExpenseAmount, item.CurrentVehicleExp.ExpenseTaxAmount,
                        out itemAmount, out itemTax);

                    totalAmount += itemAmount; totalTax += itemTax;
                }
            }
            
            // The amount total is prefixed with the base currency display string. For example, if
            // DisplayString were "$" and the items summed to 250.00, the caption would read
            // $250.00.
            lbsTotalAmt2.Caption = string.Format("{0}{1}", configGeneral.BaseCurrency.DisplayString, totalAmount);
            // appLabel5, at the right end of the bottom bar after the "MC3 Fee" caption and the
            // amount total, shows the tax total.
            appLabel5.Caption = string.Format(VehicleExpenseInvoiceFormats.Text_LocalCurrencyFormat, totalTax);
        }

        #endregion
    }
}
