/*
 * Shows a DOConfigContainer's accounting settings as four lookup combo boxes, a start/end pair of
 * date boxes and two command buttons. Bind fills each combo box from its LookupInternalCollection
 * and selects the entry that matches the container's stored enum, then copies the open-period
 * dates into the date boxes. Fill does the reverse: it resolves each selected Guid back to a
 * lookup entry and casts that entry's Member to the matching enum. Both methods ignore any object
 * that is not a DOConfigContainer. The button clicks raise OnCommandInvoked with a command name,
 * so the host decides what happens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class ConfigAccounting : AppViewBase
    {
        #region Private Fields

        private AppButton vehicleTradeExtractFormatEdit;

        private AppLabel vehicleTradeExtractFormatLabel;

        private AppComboBox vehicleTradeFormatComboBox;

        private AppComboBox dueDateComboBox;

        /// <summary>
        /// Despite its name, this label captions the reconcile-steps row at y=188, beside
        /// reconcileStepsHelpButton.
        /// </summary>
        private AppLabel purchaseInvoiceLabel;

        private AppButton reconcileStepsHelpButton;

        /// <summary>
        /// This combo box is 41 pixels tall, not 22 like the others, because ShowDescription puts a
        /// description line under it.
        /// </summary>
        private AppComboBox financeFeeExtractFormatcomboBox;

        private AppComboBox purchaseInvoiceSplitComboBox;

        /// <summary>
        /// Sits with accountingActivityEnd on one row at y=161, and both show a check box. This one
        /// is flagged IsDefaultMinimumDate and the end box IsDefaultMaximumDate.
        /// </summary>
        private AppDateTimeBox accountingActivityStart;

        private AppDateTimeBox accountingActivityEnd;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Public Constructors

        public ConfigAccounting()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Cleans up the control upon destruction.
        /// </summary>
        /// <param name="disposing">True to dispose of managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not on finalization;
            // base.Dispose runs in both cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the control views.
        /// </summary>
        private void InitializeComponent()
        {
            this.vehicleTradeExtractFormatEdit = new AppButton();
            this.vehicleTradeExtractFormatLabel = new AppLabel();
            this.vehicleTradeFormatComboBox = new AppComboBox();
            this.dueDateComboBox = new AppComboBox();
            this.purchaseInvoiceLabel = new AppLabel();
            this.reconcileStepsHelpButton = new AppButton();
            this.financeFeeExtractFormatcomboBox = new AppComboBox();
            this.purchaseInvoiceSplitComboBox = new AppComboBox();
            this.accountingActivityStart = new AppDateTimeBox();
            this.accountingActivityEnd = new AppDateTimeBox();
            this.SuspendLayout();
            // 
            // vehicleTradeExtractFormatEdit
            // 
            this.vehicleTradeExtractFormatEdit.Caption = MC3_RichClient_Resources.View_VehicleTradeMode_Extract_Edit;
            this.vehicleTradeExtractFormatEdit.Location = new Point(209, 3);
            this.vehicleTradeExtractFormatEdit.Name = MC3_RichClient_Resources.ViewName_VehicleTradeMode_Extract_Edit;
            this.vehicleTradeExtractFormatEdit.Size = new Size(154, 22);
            this.vehicleTradeExtractFormatEdit.TabIndex = 1;
            this.vehicleTradeExtractFormatEdit.Click += new EventHandler(this.VehicleTradeExtractFormatEdit_Click);
            // 
            // vehicleTradeExtractFormatLabel
            // 
            this.vehicleTradeExtractFormatLabel.Caption = MC3_RichClient_Resources.ViewName_VehicleTradeMode_Extract;
            this.vehicleTradeExtractFormatLabel.Location = new Point(3, 3);
            this.vehicleTradeExtractFormatLabel.Name = MC3_RichClient_Resources.View_VehicleTradeMode_Extract;
            this.vehicleTradeExtractFormatLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.vehicleTradeExtractFormatLabel.Size = new Size(200, 22);
            this.vehicleTradeExtractFormatLabel.TabIndex = 0;
            this.vehicleTradeExtractFormatLabel.TabStop = false;
            // 
            // vehicleTradeFormatComboBox
            // 
            this.vehicleTradeFormatComboBox.Caption = MC3_RichClient_Resources.ViewName_VehicleTradeMode;
            this.vehicleTradeFormatComboBox.CaptionWidth = 120;
            this.vehicleTradeFormatComboBox.Location = new Point(3, 31);
            this.vehicleTradeFormatComboBox.Name = MC3_RichClient_Resources.ViewName_VehicleTradeMode;
            this.vehicleTradeFormatComboBox.Size = new Size(360, 22);
            this.vehicleTradeFormatComboBox.TabIndex = 2;
            // 
            // dueDateComboBox
            // 
            this.dueDateComboBox.Caption = MC3_RichClient_Resources.ViewName_PurchaseInvoiceDue;
            this.dueDateComboBox.CaptionWidth = 120;
            this.dueDateComboBox.Location = new Point(3, 105);
            this.dueDateComboBox.Name = MC3_RichClient_Resources.View_PurchaseInvoiceDue;
            this.dueDateComboBox.Size = new Size(360, 22);
            this.dueDateComboBox.TabIndex = 4;
            // 
            // purchaseInvoiceLabel
            // 
            this.purchaseInvoiceLabel.Caption = MC3_RichClient_Resources.ViewName_ReconcileSteps;
            this.purchaseInvoiceLabel.Location = new Point(3, 188);
            this.purchaseInvoiceLabel.Name = MC3_RichClient_Resources.ViewName_ReconcileSteps;
            this.purchaseInvoiceLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.purchaseInvoiceLabel.Size = new Size(200, 22);
            this.purchaseInvoiceLabel.TabIndex = 8;
            this.purchaseInvoiceLabel.TabStop = false;
            // 
            // reconcileStepsHelpButton
            // 
            this.reconcileStepsHelpButton.Caption = MC3_RichClient_Resources.ViewName_Show_Help;
            this.reconcileStepsHelpButton.Location = new Point(209, 188);
            this.reconcileStepsHelpButton.Name = MC3_RichClient_Resources.ViewName_ReconcileSteps_Help;
            this.reconcileStepsHelpButton.Size = new Size(154, 22);
            this.reconcileStepsHelpButton.TabIndex = 9;
            this.reconcileStepsHelpButton.Click += new EventHandler(this.ReconcileHelpButton_Click);
            // 
            // financeFeeExtractFormatcomboBox
            // 
            this.financeFeeExtractFormatcomboBox.Caption = MC3_RichClient_Resources.ViewName_SplitFee_Mode;
            this.financeFeeExtractFormatcomboBox.CaptionWidth = 120;
            this.financeFeeExtractFormatcomboBox.Description = MC3_RichClient_Resources.ViewName_DescriptionSplitFee_Mode;
            this.financeFeeExtractFormatcomboBox.Location = new Point(3, 58);
            this.financeFeeExtractFormatcomboBox.Name = MC3_RichClient_Resources.ViewName_SplitFee_Mode;
            this.financeFeeExtractFormatcomboBox.ShowDescription = true;
            this.financeFeeExtractFormatcomboBox.Size = new Size(360, 41);
            this.financeFeeExtractFormatcomboBox.TabIndex = 3;
            // 
            // purchaseInvoiceSplitComboBox
            // 
            this.purchaseInvoiceSplitComboBox.Caption = MC3_RichClient_Resources.ViewName_PurchaseInvoiceSplitTaxLocation;
            this.purchaseInvoiceSplitComboBox.CaptionWidth = 120;
            this.purchaseInvoiceSplitComboBox.Location = new Point(3, 133);
            this.purchaseInvoiceSplitComboBox.Name = MC3_RichClient_Resources.View_PurchaseInvoiceSplitTaxLocation;
            this.purchaseInvoiceSplitComboBox.Size = new Size(360, 22);
            this.purchaseInvoiceSplitComboBox.TabIndex = 5;
            // 
            // accountingActivityStart
            // 
            this.accountingActivityStart.Caption = MC3_RichClient_Resources.View_AccountingActivity;
            this.accountingActivityStart.CaptionWidth = 120;
            this.accountingActivityStart.IsDefaultMinimumDate = true;
            this.accountingActivityStart.Location = new Point(3, 161);
            this.accountingActivityStart.Name = MC3_RichClient_Resources.ViewName_AccountingActivity;
            this.accountingActivityStart.ShowCheckBox = true;
            this.accountingActivityStart.Size = new Size(227, 22);
            this.accountingActivityStart.TabIndex = 6;
            // 
            // accountingActivityEnd
            // 
            this.accountingActivityEnd.Caption = "-";
            this.accountingActivityEnd.CaptionWidth = 20;
            this.accountingActivityEnd.IsDefaultMaximumDate = true;
            this.accountingActivityEnd.Location = new Point(236, 161);
            this.accountingActivityEnd.Name = MC3_RichClient_Resources.View_AccountingActivityEnd;
            this.accountingActivityEnd.ShowCheckBox = true;
            this.accountingActivityEnd.Size = new Size(127, 22);
            this.accountingActivityEnd.TabIndex = 7;
            // 
            // ConfigAccounting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.accountingActivityEnd);
			this.Controls.Add(this.accountingActivityStart);
			this.Controls.Add(this.purchaseInvoiceSplitComboBox);
			this.Controls.Add(this.financeFeeExtractFormatcomboBox);
			this.Controls.Add(this.dueDateComboBox);
			this.Controls.Add(this.purchaseInvoiceLabel);
			this.Controls.Add(this.reconcileStepsHelpButton);
			this.Controls.Add(this.vehicleTradeFormatComboBox);
			this.Controls.Add(this.vehicleTradeExtractFormatLabel);
			this.Controls.Add(this.vehicleTradeExtractFormatEdit);
			this.Name = MC3_RichClient_Resources.View_ConfigAccounting;
            this.Size = new Size(577, 339);
            this.ResumeLayout(false);

        }
        #endregion
        #region Public Methods   

        /// <summary>
        /// Loads the view from the container. Each combo box gets its full item list before its
        /// selection is set, because the selection Guid must refer to a loaded item.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOConfigContainer dataObject)
            {
                // bf provides both the whole lookup list for a collection and the single entry for
                // a stored numeric value.
                var bf = GetBFEnvironment(this.CurrentUserContext);
                // Tade Export Mode
                this.vehicleTradeFormatComboBox.SetItems(bf.SelectLookupInternalCollection(LookupInternalCollection.VehicleTradeExportMode, Guid.Empty, false));
                // The stored enum is cast to int to find its lookup entry, so a mode stored as 2
                // selects the entry for value 2. When no entry matches, null comes back and the
                // combo box keeps whatever selection SetItems left.
                var extractFormatOption = bf.SelectLookupInternal(LookupInternalCollection.VehicleTradeExportMode, (int)dataObject.AccVehicleTradeExportMode);
                if (extractFormatOption != null)
                {
                    this.vehicleTradeFormatComboBox.SelectedGuid = extractFormatOption.LookupInternalId;
                }

                // Finance Fee Split
                this.financeFeeExtractFormatcomboBox.SetItems(bf.SelectLookupInternalCollection(LookupInternalCollection.FinanceFeeExportMode, Guid.Empty, false));
                var splitOption = bf.SelectLookupInternal(LookupInternalCollection.FinanceFeeExportMode, (int)dataObject.AccFinanceFeeExportMode);
                if (splitOption != null)
                {
                    this.financeFeeExtractFormatcomboBox.SelectedGuid = splitOption.LookupInternalId;
                }

                // Purchase Invoice Due Date
                this.dueDateComboBox.SetItems(bf.SelectLookupInternalCollection(LookupInternalCollection.PurchaseInvoicesDueDate, Guid.Empty, false));
                var accPurchaseInvDueDate = bf.SelectLookupInternal(LookupInternalCollection.PurchaseInvoicesDueDate, (int)dataObject.AccPurchaseInvoicesDueDate);
                if (accPurchaseInvDueDate != null)
                {
                    this.dueDateComboBox.SelectedGuid = accPurchaseInvDueDate.LookupInternalId;
                }

                // Purchase Invoice Tax Split
                this.purchaseInvoiceSplitComboBox.SetItems(bf.SelectLookupInternalCollection(LookupInternalCollection.PurchaseInvoicesSplitMode, Guid.Empty, false));
                var purchInvSplit = bf.SelectLookupInternal(LookupInternalCollection.PurchaseInvoicesSplitMode, (int)dataObject.AccPurchaseInvoicesSplitMode);
                if (purchInvSplit != null)
                {
                    this.purchaseInvoiceSplitComboBox.SelectedGuid = purchInvSplit.LookupInternalId;
                }

                // Finance Accounting Activity
                this.accountingActivityStart.Value = dataObject.AccPeriodOpenStart;
                // The dates are copied without checking that the start comes before the end.
                this.accountingActivityEnd.Value = dataObject.AccPeriodOpenEnd;

                // Re-evaluated on every Bind, so the help button follows the current custom-script
                // setting.
                reconcileStepsHelpButton.Enabled = this.GetIsCustomScriptEnabled();

            }
        }

        /// <summary>
        /// Writes a mode back only when its combo box selection resolves to a lookup entry. A null
        /// result leaves the container's earlier value unchanged. The dates are always overwritten.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOConfigContainer dataObject)
            {
                var bf = GetBFEnvironment(this.CurrentUserContext);

                // Tade Export Mode
                var extractFormatOption = bf.SelectLookupInternal(this.vehicleTradeFormatComboBox.SelectedGuid);
                if (extractFormatOption != null)
                {
                    // Member is the entry's numeric value, which reverses the (int) cast used in
                    // Bind.
                    dataObject.AccVehicleTradeExportMode = (VehicleTradeExportMode)extractFormatOption.Member;
                }
                // Finance Fee Split
                var splitOption = bf.SelectLookupInternal(this.financeFeeExtractFormatcomboBox.SelectedGuid);
                if (splitOption != null)
                {
                    dataObject.AccFinanceFeeExportMode = (FinanceFeeExportMode)splitOption.Member;
                }
                // Purchase Invoice Due Date
                var dueDateOption = bf.SelectLookupInternal(this.dueDateComboBox.SelectedGuid);
                if (dueDateOption != null)
                {
                    dataObject.AccPurchaseInvoicesDueDate = (PurchaseInvoicesDueDate)dueDateOption.Member;
                }

                // Purchase Invoice Split
                var invoiceSplitOption = bf.SelectLookupInternal(this.purchaseInvoiceSplitComboBox.SelectedGuid);
                if (invoiceSplitOption != null)
                {
                    dataObject.AccPurchaseInvoicesSplitMode = (PurchaseInvoicesSplitMode)invoiceSplitOption.Member;
                }

                dataObject.AccPeriodOpenStart = this.accountingActivityStart.Value;
                dataObject.AccPeriodOpenEnd = this.accountingActivityEnd.Value;
            }
        }

        /// <summary>
        /// Does not edit anything itself; the handler of OnCommandInvoked acts on the command name.
        /// </summary>
        private void VehicleTradeExtractFormatEdit_Click(object sender, EventArgs e)
        {
            var eventArgs = new CommandEventArgs(MC3_RichClient_Resources.Command_VehicleTradeExtractFormatEdit);
            OnCommandInvoked(sender, eventArgs);
        }

        private void ReconcileHelpButton_Click(object sender, EventArgs e)
        {
            var eventArgs = new CommandEventArgs(MC3_RichClient_Resources.Command_ReconcileStepsHelp);
            OnCommandInvoked(sender, eventArgs);
        }
    }
    #endregion    
}
