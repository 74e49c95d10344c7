/*
 * Shows the expense lines of one vehicle expense invoice as a stack of VehicleExpenseInvoiceItem
 * child controls inside a scrolling panel, with the invoice's expense and tax totals in a footer.
 * Bind rebuilds the child items only when their count differs from the invoice's expense list,
 * binds each item to the expense at the same index and refreshes the totals, while Fill writes
 * each item back to the expense at that index. The child items' Enter, Leave, ValueChanged and
 * CommandInvoked events are handled here: entering a line with no vehicle copies settings from the
 * following line, leaving a line runs business checks that can show a message and put focus back,
 * value changes recompute the totals, and commands are passed on. The IsBinding flag is held while
 * binding so that value changes raised during a bind do not recompute totals midway.
 * SetExpenseCurrencyAndFX pushes one currency and exchange rate onto every line and rebinds them.
 */
#region Namespaces

using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
#endregion

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// The control is responsible for displaying and editing a list of 'VehicleExpenseInvoiceItem' controls.
    /// In addition to displaying the 'VehicleExpenseInvoiceItem' controls, this control also displays summary fields.
    /// </summary>
    public class VehicleExpenseInvoiceItems : AppViewBase
    {
        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public VehicleExpenseInvoiceItems()
        {
            // Builds the group box, header labels, scrolling item panel and footer totals; the
            // item panel starts empty and is only filled by Bind.
            this.InitializeComponent();
        }
                
        #endregion

        #region Class Methods

        /// <summary>
        /// Any resources that are being used by the application should be releases in this method.
        /// </summary>
        /// <param name="disposing">
        /// A <see cref="System.Boolean"/> that identifies whether to clean up any allocated resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here, and only when disposing is true; the
            // null check covers the case where no container was created.
            if (disposing && (this.container != null))
            {
                this.container.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes all components for this instance of the class.
        /// </summary>
        private void InitializeComponent()
        {
            this.grAppGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.pnlColumnHeaders = new System.Windows.Forms.Panel();
            this.lbl2_Expense_Amount = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbl2_Dealership = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbl2_Supplier = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbl2_Type = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbl2_Vehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlColumnFooters = new System.Windows.Forms.Panel();
            this.lblTax = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbl2_Total = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbl1_Total = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlSubItemContainer = new System.Windows.Forms.Panel();
            this.pnlAppGroupBox = new System.Windows.Forms.Panel();
            this.grAppGroupBox.SuspendLayout();
            this.pnlColumnHeaders.SuspendLayout();
            this.pnlColumnFooters.SuspendLayout();
            this.pnlAppGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // grAppGroupBox
            //
            this.grAppGroupBox.Controls.Add(this.pnlColumnHeaders);
            this.grAppGroupBox.Controls.Add(this.pnlColumnFooters);
            this.grAppGroupBox.Controls.Add(this.pnlSubItemContainer);
            this.grAppGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grAppGroupBox.Location = new System.Drawing.Point(0, 0);
            this.grAppGroupBox.Name = "grAppGroupBox";
            this.grAppGroupBox.Size = new System.Drawing.Size(902, 263);
            this.grAppGroupBox.TabIndex = 0;
            this.grAppGroupBox.TabStop = false;
            this.grAppGroupBox.Text = "Item Details";
            //
            // pnlColumnHeaders
            //
            this.pnlColumnHeaders.Controls.Add(this.lbl2_Expense_Amount);
            this.pnlColumnHeaders.Controls.Add(this.lbl2_Dealership);
            this.pnlColumnHeaders.Controls.Add(this.lbl2_Supplier);
            this.pnlColumnHeaders.Controls.Add(this.lbl2_Type);
            this.pnlColumnHeaders.Controls.Add(this.lbl2_Vehicle);
            this.pnlColumnHeaders.Location = new System.Drawing.Point(20, 28);
            this.pnlColumnHeaders.Name = "pnlColumnHeaders";
            this.pnlColumnHeaders.Size = new System.Drawing.Size(861, 22);
            this.pnlColumnHeaders.TabIndex = 47;
            //
            // lbl2_Expense_Amount
            //
            this.lbl2_Expense_Amount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2_Expense_Amount.Caption = "Expense Amount";
            this.lbl2_Expense_Amount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl2_Expense_Amount.Location = new System.Drawing.Point(680, 0);
            this.lbl2_Expense_Amount.Name = "lbl2_Expense_Amount";
            this.lbl2_Expense_Amount.Size = new System.Drawing.Size(181, 22);
            this.lbl2_Expense_Amount.TabIndex = 41;
            this.lbl2_Expense_Amount.TabStop = false;
            //
            // lbl2_Dealership
            //
            this.lbl2_Dealership.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2_Dealership.Caption = "Dealership";
            this.lbl2_Dealership.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl2_Dealership.Location = new System.Drawing.Point(380, 0);
            this.lbl2_Dealership.Name = "lbl2_Dealership";
            this.lbl2_Dealership.Size = new System.Drawing.Size(300, 22);
            this.lbl2_Dealership.TabIndex = 40;
            this.lbl2_Dealership.TabStop = false;
            //
            // lbl2_Supplier
            //
            this.lbl2_Supplier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2_Supplier.Caption = "Supplier";
            this.lbl2_Supplier.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl2_Supplier.Location = new System.Drawing.Point(280, 0);
            this.lbl2_Supplier.Name = "lbl2_Supplier";
            this.lbl2_Supplier.Size = new System.Drawing.Size(100, 22);
            this.lbl2_Supplier.TabIndex = 39;
            this.lbl2_Supplier.TabStop = false;
            //
            // lbl2_Type
            //
            this.lbl2_Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2_Type.Caption = "Type";
            this.lbl2_Type.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl2_Type.Location = new System.Drawing.Point(220, 0);
            this.lbl2_Type.Name = "lbl2_Type";
            this.lbl2_Type.Size = new System.Drawing.Size(60, 22);
            this.lbl2_Type.TabIndex = 38;
            this.lbl2_Type.TabStop = false;
            //
            // lbl2_Vehicle
            //
            this.lbl2_Vehicle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2_Vehicle.Caption = "Stock No";
            this.lbl2_Vehicle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl2_Vehicle.Location = new System.Drawing.Point(0, 0);
            this.lbl2_Vehicle.Name = "lbl2_Vehicle";
            this.lbl2_Vehicle.Size = new System.Drawing.Size(220, 22);
            this.lbl2_Vehicle.TabIndex = 3;
            this.lbl2_Vehicle.TabStop = false;
            //
            // pnlColumnFooters
            //
            this.pnlColumnFooters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlColumnFooters.AutoScroll = true;
            this.pnlColumnFooters.BackColor = System.Drawing.Color.White;
            this.pnlColumnFooters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColumnFooters.Controls.Add(this.lblTax);
            this.pnlColumnFooters.Controls.Add(this.lbl2_Total);
            this.pnlColumnFooters.Controls.Add(this.lbl1_Total);
            this.pnlColumnFooters.Location = new System.Drawing.Point(20, 232);
            this.pnlColumnFooters.Name = "pnlColumnFooters";
            this.pnlColumnFooters.Size = new System.Drawing.Size(861, 30);
            this.pnlColumnFooters.TabIndex = 46;
            //
            // lblTax
            //
            this.lblTax.Caption = "0.00";
            this.lblTax.Location = new System.Drawing.Point(633, 3);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(40, 22);
            this.lblTax.TabIndex = 39;
            this.lblTax.TabStop = false;
            //
            // lbl2_Total
            //
            this.lbl2_Total.Location = new System.Drawing.Point(776, 3);
            this.lbl2_Total.Name = "lbl2_Total";
            this.lbl2_Total.Size = new System.Drawing.Size(80, 22);
            this.lbl2_Total.TabIndex = 38;
            this.lbl2_Total.TabStop = false;
            //
            // lbl1_Total
            //
            this.lbl1_Total.Location = new System.Drawing.Point(679, 3);
            this.lbl1_Total.Name = "lbl1_Total";
            this.lbl1_Total.Size = new System.Drawing.Size(100, 22);
            this.lbl1_Total.TabIndex = 37;
            this.lbl1_Total.TabStop = false;
            //
            // pnlSubItemContainer
            //
            this.pnlSubItemContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSubItemContainer.AutoScroll = true;
            this.pnlSubItemContainer.BackColor = System.Drawing.Color.White;
            this.pnlSubItemContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSubItemContainer.Location = new System.Drawing.Point(20, 49);
            this.pnlSubItemContainer.Name = "pnlSubItemContainer";
            this.pnlSubItemContainer.Size = new System.Drawing.Size(861, 184);
            this.pnlSubItemContainer.TabIndex = 45;
            //
            // pnlAppGroupBox
            //
            this.pnlAppGroupBox.Controls.Add(this.grAppGroupBox);
            this.pnlAppGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAppGroupBox.Location = new System.Drawing.Point(0, 0);
            this.pnlAppGroupBox.Name = "pnlAppGroupBox";
            this.pnlAppGroupBox.Size = new System.Drawing.Size(902, 263);
            this.pnlAppGroupBox.TabIndex = 0;
            //
            // VehicleExpenseInvoiceItems
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlAppGroupBox);
            this.Name = "VehicleExpenseInvoiceItems";
            this.Size = new System.Drawing.Size(902, 263);
            this.grAppGroupBox.ResumeLayout(false);
            this.pnlColumnHeaders.ResumeLayout(false);
            this.pnlColumnFooters.ResumeLayout(false);
            this.pnlAppGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Class Properties

        /// <summary>
        /// Gets/Sets reference to the DOVehicleExpInvoice.
        /// </summary>
        /// <value>
        /// A <see cref="DOVehicleExpInvoice"/> that contains the value currently in focus.
        /// </value>
        private DOVehicleExpInvoice CurrentVehicleExpInvoice
        {
            // Holds the invoice passed to the most recent Bind; a Bind with an object of another
            // type leaves it unchanged.
            get {return this.currentVehicleExpInvoice;  }
            set	{ this.currentVehicleExpInvoice = value; }
        }
        #endregion

        #region Overridden Abstract AppViewBase Methods

        /// <summary>
        /// Called after the constructor has let the appview it's user context.  This method will
        /// give the appview a chance to initialize itself.
        /// </summary>
        /// <param name="userContext">
        /// A <see cref="ApplicationUserContext"/> that holds the context for the currently logged in user.
        /// </param>
        public override void Initialize(ApplicationUserContext userContext)
        {
            // Runs the base initialization with the user context before any control-specific
            // setup.
            base.Initialize(userContext);

            // fill bold properties
            this.lbl1_Total.Font = this.GetFont(System.Drawing.FontStyle.Bold, 1);
            // Only the total caption and the tax figure are bold; lbl2_Total keeps the default
            // font.
            this.lblTax.Font = this.GetFont(System.Drawing.FontStyle.Bold, 1);
            
        }

        /// <summary>
        /// Binds the supplied data object which is of type 'DOVehicleExpInvoice' to the controls in this component.
        /// </summary>
        /// <param name="doBase">
        /// A <see cref="DOBase"/> that holds the object to bind to the controls in this component.
        /// </param>
        public override void Bind (DOBase doBase)
        {
            // Any object that is not a DOVehicleExpInvoice, including null, is ignored and leaves
            // the current lines and totals untouched.
            DOVehicleExpInvoice doVehicleExpInvoice = doBase as DOVehicleExpInvoice;
            if (doVehicleExpInvoice == null)
                return;

            // The try/finally clears IsBinding even if creating or binding a line throws, so later
            // value changes still update the totals.
            try
            {
                // While this flag is set, vehicleExpenseInvoiceItem_ValueChanged skips its totals
                // update, so binding many lines leads to only the single UpdateSummaryFields call
                // at the end.
                this.IsBinding = true;

                // set the current DO
                this.CurrentVehicleExpInvoice = doVehicleExpInvoice;

                // create the grid items and wire them
                if (pnlSubItemContainer.Controls.Count != doVehicleExpInvoice.VehicleExpenses.Count)
                {
                    // Disposing a WinForms control removes it from its parent's Controls, so the
                    // count shrinks on each pass and the loop ends with an empty panel. Items are
                    // only rebuilt when the counts differ; with equal counts, for example
                    // rebinding a 3-line invoice over 3 items, the existing items are reused and
                    // just rebound.
                    while (pnlSubItemContainer.Controls.Count > 0)
                        pnlSubItemContainer.Controls[0].Dispose();
                    //create grid item, set member of container
                    foreach (DOBase currentDOBase in doVehicleExpInvoice.VehicleExpenses)
                    {
                        // Each new line gets the same user context as this control before it is
                        // shown.
                        VehicleExpenseInvoiceItem vehicleExpenseInvoiceItem = new VehicleExpenseInvoiceItem();
                        vehicleExpenseInvoiceItem.Initialize( this.CurrentUserContext );
                        // Enter and Leave let this control copy settings from the next line and
                        // validate a line when focus moves; ValueChanged keeps the totals current
                        // and CommandInvoked is forwarded to this control's listeners.
                        vehicleExpenseInvoiceItem.Enter += new System.EventHandler(vehicleExpenseInvoiceItem_Enter);
                        vehicleExpenseInvoiceItem.Leave += new System.EventHandler(vehicleExpenseInvoiceItem_Leave);
                        vehicleExpenseInvoiceItem.ValueChanged += new System.EventHandler(vehicleExpenseInvoiceItem_ValueChanged);
                        vehicleExpenseInvoiceItem.CommandInvoked += new CommandInvokedEventHandler(vehicleExpenseInvoiceItem_CommandInvoked);

                        this.pnlSubItemContainer.Controls.Add(vehicleExpenseInvoiceItem);

                        //position item
                        vehicleExpenseInvoiceItem.Dock = System.Windows.Forms.DockStyle.Top;
                        // BringToFront moves the new item to index 0 of the panel's Controls, so
                        // Controls order is the reverse of creation order; the loop below and Fill
                        // pair Controls[i] with VehicleExpenses[i] by this index.
                        vehicleExpenseInvoiceItem.BringToFront();
                    }
                }

                // bind the vehicle expenses to the grid cells in the control
                for (int i = 0; i < pnlSubItemContainer.Controls.Count; i++)
                {
                    // The control index is used as the index into VehicleExpenses, which stays in
                    // range because the panel's item count was made equal to the expense count
                    // above.
                    VehicleExpenseInvoiceItem vehicleExpenseInvoiceItem = (this.pnlSubItemContainer.Controls[i] as VehicleExpenseInvoiceItem);
                    if (vehicleExpenseInvoiceItem != null)
                    {
                        vehicleExpenseInvoiceItem.Bind(doVehicleExpInvoice.VehicleExpenses[i]);
                    }
                }

                // Totals are recomputed once after every line is bound; this also fills each
                // line's object back from its controls, see SelectTotal.
                this.UpdateSummaryFields();
            }
            finally
            {
                this.IsBinding = false;
            }
        }

        /// <summary>
        /// Fills the supplied data object which is of type 'DOVehicleExpInvoice' from the controls in this component.
        /// </summary>
        /// <param name="doBase">
        /// A <see cref="DOBase"/> that holds the object to fill from the controls in this component.
        /// </param>
        public override void Fill(DOBase doBase)
        {
            // A non-invoice object is ignored. Each item is written into the expense at the same
            // index, so the invoice passed here needs its expenses in the order and count used by
            // the last Bind.
            DOVehicleExpInvoice doVehicleExpInvoice = doBase as DOVehicleExpInvoice;
            if (doVehicleExpInvoice != null)
            {
                // Fill Child controls.
                for (int i = 0; i < pnlSubItemContainer.Controls.Count; i++)
                {
                    VehicleExpenseInvoiceItem vehicleExpenseInvoiceItem = (this.pnlSubItemContainer.Controls[i] as VehicleExpenseInvoiceItem);
                    if (vehicleExpenseInvoiceItem != null)
                    {
                        vehicleExpenseInvoiceItem.Fill(doVehicleExpInvoice.VehicleExpenses[i]);
                    }
                }
            }
        }

        #endregion

        #region Class Event Handlers

        /// <summary>
        /// EventHandler for the vehicleExpenseInvoiceItem_Enter.
        /// </summary>
        private void vehicleExpenseInvoiceItem_Enter(object sender, EventArgs e)
        {
            VehicleExpenseInvoiceItem vehicleExpenseInvoiceItem = sender as VehicleExpenseInvoiceItem;
            if (vehicleExpenseInvoiceItem != null)
            {             
                // fill the object
                vehicleExpenseInvoiceItem.Fill(vehicleExpenseInvoiceItem.CurrentVehicleExp);
                
                // The line's controls are first written into its object so the Vehicle check sees
                // what the user has entered. Only a line without a vehicle is prefilled; a line
                // that already has one is left as is.
                if (vehicleExpenseInvoiceItem.CurrentVehicleExp != null && vehicleExpenseInvoiceItem.CurrentVehicleExp.Vehicle == null)
                {
                    // This is -1 when no item holds an expense with the same VehicleExpId.
                    int currentVehicleExpIndex = this.SelectIndexOfCurrentVehicleExp(vehicleExpenseInvoiceItem.CurrentVehicleExp);
                    // check the next invoice item for cloning
                    // also make sure the next line is valid for cloning (should be less than grid count - 1)
                    if (currentVehicleExpIndex < this.pnlSubItemContainer.Controls.Count - 1 && currentVehicleExpIndex >= 0)
                    {
                        // The guard above excludes -1 and the last item; for example with 4 items
                        // an index of 2 reads Controls[3], while an index of 3 skips the copy.
                        VehicleExpenseInvoiceItem vehicleExpInvoiceItem = pnlSubItemContainer.Controls[currentVehicleExpIndex + 1] as VehicleExpenseInvoiceItem;
                        if (vehicleExpInvoiceItem != null)
                        {
                            // fill the object
                            vehicleExpInvoiceItem.Fill(vehicleExpInvoiceItem.CurrentVehicleExp);
                            // if the next line has a vehicle, clone its data into the current line
                            if (vehicleExpInvoiceItem.CurrentVehicleExp != null && vehicleExpInvoiceItem.CurrentVehicleExp.Vehicle != null)
                            {
                                // Dealership, expense type, category, tax rate and tax status are
                                // copied from the neighbouring line; vehicle, supplier and amounts
                                // are not, and the rebind below shows the copied values in the
                                // current line's controls.
                                vehicleExpenseInvoiceItem.CurrentVehicleExp.DealershipId = vehicleExpInvoiceItem.CurrentVehicleExp.DealershipId;
                                vehicleExpenseInvoiceItem.CurrentVehicleExp.ExpenseType = vehicleExpInvoiceItem.CurrentVehicleExp.ExpenseType;
                                vehicleExpenseInvoiceItem.CurrentVehicleExp.CategoryId = vehicleExpInvoiceItem.CurrentVehicleExp.CategoryId;
                                vehicleExpenseInvoiceItem.CurrentVehicleExp.ExpenseTaxRate = vehicleExpInvoiceItem.CurrentVehicleExp.ExpenseTaxRate;
                                vehicleExpenseInvoiceItem.CurrentVehicleExp.ExpenseTaxStatusEnum = vehicleExpInvoiceItem.CurrentVehicleExp.ExpenseTaxStatusEnum;

                                // bind the current line
                                vehicleExpenseInvoiceItem.Bind(vehicleExpenseInvoiceItem.CurrentVehicleExp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// EventHandler for the vehicleExpenseInvoiceItem_Leave.
        /// </summary>
        private void vehicleExpenseInvoiceItem_Leave( object sender, System.EventArgs e )
        {
            // The line is filled first so the checks below read the values now in its controls;
            // lines without a vehicle are not checked.
            VehicleExpenseInvoiceItem invoiceItem = sender as VehicleExpenseInvoiceItem;
            if (invoiceItem != null)
            {
                invoiceItem.Fill(invoiceItem.CurrentVehicleExp);
                if (invoiceItem.CurrentVehicleExp != null && invoiceItem.CurrentVehicleExp.Vehicle != null)
                {
                    DOVehicleExp currVehExp = invoiceItem.CurrentVehicleExp;

                    // Business rule validations.
                    if (currVehExp.ExpenseType == VehicleExpenseType.StandardExpense)
                    {
                        // determine whether duplicate expense checking is to be performed
                        VehicleExpenseDuplicateDetectionMethod dupExpMethod = this.GetBFEnvironment(CurrentUserContext).SelectConfigContainer().VehicleExpenseDuplicateDetectionMethod;
                        // Duplicate checking is skipped when the configured method is
                        // NoDuplicateDetection or when the user already approved this expense as a
                        // duplicate.
                        if (!dupExpMethod.Equals(VehicleExpenseDuplicateDetectionMethod.NoDuplicateDetection) && !invoiceItem.CurrentVehicleExp.DuplicateApproved)
                        {
                            // A flag set to true turns its comparison off in the loop below,
                            // because the condition is then met without comparing.
                            bool checkForSameSupplier = false;
                            bool checkForSameAmount = false;

                            // With MatchSupplierAndAmount both flags stay false, so supplier and
                            // amount must both be equal; with MatchSupplier only the amount test
                            // is turned off. Any other method leaves both flags false, the same as
                            // MatchSupplierAndAmount.
                            switch (dupExpMethod)
                            {
                                case VehicleExpenseDuplicateDetectionMethod.MatchSupplierAndAmount:
                                    checkForSameSupplier = false;
                                    checkForSameAmount = false;
                                    break;
                                case VehicleExpenseDuplicateDetectionMethod.MatchSupplier:
                                    checkForSameSupplier = false;
                                    checkForSameAmount = true;
                                    break;
                            }

                            // Only unsaved expenses with a supplier chosen, that is a SupplierId
                            // other than Guid.Empty, are compared against the vehicle's other
                            // expenses.
                            if (currVehExp != null && currVehExp.PersistenceStatus.Equals(ObjectPersistenceStatus.New) && currVehExp.SupplierId != new Guid())
                            {
                                // Set when any other expense on the same vehicle matches under the
                                // selected method.
                                bool existingFound = false;
                                foreach (DOVehicleExp doVehExp in currVehExp.Vehicle.VehicleExpenses)
                                {
                                    // Comparing ids skips the expense itself if it appears in the
                                    // vehicle's expense list.
                                    if (currVehExp.VehicleExpId != doVehExp.VehicleExpId)
                                    {
                                        if (checkForSameSupplier || (currVehExp.SupplierId == doVehExp.SupplierId))
                                        {
                                            // For example, under MatchSupplier an existing expense
                                            // from the same supplier for 250.00 matches a new one
                                            // for 400.00, while under MatchSupplierAndAmount it
                                            // matches only if both are 400.00.
                                            if (checkForSameAmount || (currVehExp.ExpenseAmount == doVehExp.ExpenseAmount))
                                            {
                                                existingFound = true;
                                            }
                                        }
                                    }
                                }
                                if (existingFound)
                                {
                                    // Answering No returns focus to the line and stops here;
                                    // answering Yes marks the expense as approved so later Leave
                                    // events skip the duplicate check for it.
                                    if (DialogResult.No == this.ShowMessage("Vehicle Management", "Duplicate expense Found.  Do you wish to proceed?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                                    {
                                        invoiceItem.Focus();
                                        return;
                                    }
                                    else
                                    {
                                        currVehExp.DuplicateApproved = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (currVehExp.ExpenseType == VehicleExpenseType.Freight || currVehExp.ExpenseType == VehicleExpenseType.NewVehicleRecon || currVehExp.ExpenseType == VehicleExpenseType.UsedVehicleRecon || currVehExp.ExpenseType == VehicleExpenseType.VehiclePreparation || currVehExp.ExpenseType == VehicleExpenseType.NewVehiclePreparation || currVehExp.ExpenseType == VehicleExpenseType.WarrantyCost || currVehExp.ExpenseType == VehicleExpenseType.ReconditionCost)
                    {
                        // Freight, New Recon , Used Recon , Vehicle Preparation, New Veh Prep
                        if (this.GetBFVehicle(CurrentUserContext).IsImportedVehicle(currVehExp.Vehicle))
                        {
                            // Freight, recon, preparation, warranty and recondition costs are
                            // refused for imported vehicles; focus goes back to the line and the
                            // handler returns.
                            this.ShowMessage("Vehicle Management", String.Format("Expenses cannot be applied to Imported Vehicles.\nStock Number = '{0}'.", currVehExp.Vehicle.StockNo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            invoiceItem.Focus();
                            return;
                        }
                    }
                    else if (currVehExp.ExpenseType == VehicleExpenseType.RateChargeInterest || currVehExp.ExpenseType == VehicleExpenseType.RateChargeLoss)
                    {
                        // Rate charges of either kind are refused for imported vehicles, and this
                        // is checked before the wholesale finance test.
                        if (this.GetBFVehicle(CurrentUserContext).IsImportedVehicle(currVehExp.Vehicle))
                        {
                            this.ShowMessage("Vehicle Management", String.Format("Rate charge cannot be applied to Imported Vehicles.\nStock Number = '{0}'.", currVehExp.Vehicle.StockNo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            invoiceItem.Focus();
                            return;
                        }
                        // Only an interest rate charge is refused for a vehicle whose purchase
                        // type member equals WholesaleFinancePurchaseType; a loss rate charge
                        // passes this test.
                        if (currVehExp.ExpenseType == VehicleExpenseType.RateChargeInterest && currVehExp.Vehicle.PurchaseType.Member == WholesaleFinancePurchaseType)
                        {
                            this.ShowMessage("Vehicle Management", String.Format("This unit is flagged as 'Wholesale Financed' and is not elligble for adjustment with a Rate Charge. Please note that any adjustments made to such a unit will be ignored.\nStock Number = '{0}'.", currVehExp.Vehicle.StockNo), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            invoiceItem.Focus();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// EventHandler for the vehicleExpenseInvoiceItem_ValueChanged.
        /// </summary>
        private void vehicleExpenseInvoiceItem_ValueChanged( object sender, System.EventArgs e )
        {
            // Skipped during Bind, which refreshes the totals itself once all lines are bound.
            if (!this.IsBinding)
            {
                this.UpdateSummaryFields();
            }
        }

        /// <summary>
        /// EventHandler for the vehicleExpenseInvoiceItem_CommandInvoked.
        /// </summary>
        private void vehicleExpenseInvoiceItem_CommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            // Raised again with the original item as sender, so listeners of this control can tell
            // which line issued the command.
            this.OnCommandInvoked(sender, e);
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Scans the item panel in Controls order and returns the position of the first line whose
        /// expense has the same VehicleExpId as the given one, or -1 when none matches. The given
        /// expense must not be null, since its id is read for each item.
        /// </summary>
        private int SelectIndexOfCurrentVehicleExp(DOVehicleExp doVehExp)
        {
            for (int i = 0; i < this.pnlSubItemContainer.Controls.Count; i++)
            {
                VehicleExpenseInvoiceItem vehicleExpenseInvoiceItem = (this.pnlSubItemContainer.Controls[i] as VehicleExpenseInvoiceItem);
                if (vehicleExpenseInvoiceItem != null)
                {
                    if (vehicleExpenseInvoiceItem.CurrentVehicleExp != null && vehicleExpenseInvoiceItem.CurrentVehicleExp.VehicleExpId == doVehExp.VehicleExpId)
                    {
                        // find the current vehicle expense id so we can see what is the next index
                        return i;
                    }
                }
            }
            // if cannot find any, return an invalid value
            return -1;
        }

        /// <summary>
        /// Updates the summary fields (the invoices totals fields), based on the tax status and the tax rate.
        /// </summary>
        private void UpdateSummaryFields()
        {
            // The currency label uses the first line's currency; with no line holding an expense,
            // Guid.Empty is passed, and a null currency leaves the caption prefix empty.
            DOCurrency doCurrency = GetBFEnvironment(CurrentUserContext).SelectCurrency(this.SelectExpenseCurrency());

            // These receive the expense and tax sums over all lines from SelectTotal.
            decimal expense;
            decimal tax;
            // Update tax summary
            this.SelectTotal(out expense, out tax);

            //update controls with the calculated total
            this.lbl1_Total.Caption = string.Format("{0} Total : ", (doCurrency == null ? string.Empty : doCurrency.DisplayString), expense);
            // The expense total and the tax total are shown with thousands separators and two
            // decimals, for example 1234.5 is shown as "1,234.50 ".
            this.lbl2_Total.Caption = string.Format("{0:#,##0.00} ", expense);
            this.lblTax.Caption = string.Format("{0:#,##0.00} ", tax);
        }

        /// <summary>
        /// Selects the expense currency from the vehicle expense items, if there is any.
        /// </summary>
        /// <returns></returns>
        private Guid SelectExpenseCurrency()
        {

            // The first item in Controls order that has an expense object decides the result;
            // later lines are not read.
            foreach (Control control in this.pnlSubItemContainer.Controls)
            {
                VehicleExpenseInvoiceItem item = control as VehicleExpenseInvoiceItem;
                if (item != null && item.CurrentVehicleExp != null)
                {
                    // get the expense currency and build the expense/tax lable
                    return item.CurrentVehicleExp.ExpenseCurrencyId;
                }
            }

            // Returned when the panel holds no item with an expense, such as before the first
            // Bind.
            return Guid.Empty;
        }

        /// <summary>
        /// Selects the total of expense and tax over all expense items
        /// </summary>
        /// <param name="expense"></param>
        /// <param name="tax"></param>
        private void SelectTotal(out decimal expense, out decimal tax)
        {
            // The environment facade is fetched once and reused for the config, each line's
            // currency and the tax calculation.
            BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

            // Its base tax status is passed to every line's tax calculation.
            DOConfigGeneral doConfigGeneral = bfEnv.SelectConfigGeneral();

            // set out expenses to 0
            expense = 0;
            // Both outputs start at zero, so an empty panel yields totals of 0 and 0.
            tax = 0;

            // loop through each item and compute
            foreach (Control control in this.pnlSubItemContainer.Controls)
            {
                VehicleExpenseInvoiceItem item = control as VehicleExpenseInvoiceItem;
                if (item != null && item.CurrentVehicleExp != null)
                {
                    // fill out the DO object since it is not filled as we add
                    item.Fill(item.CurrentVehicleExp);

                    decimal singleExpense;
                    decimal singleTax;

                    // get the currency
                    DOCurrency doCurrency = bfEnv.SelectCurrency(item.CurrentVehicleExp.ExpenseCurrencyId);
                    // The line's own exchange rate is written onto the currency object before the
                    // calculation, so the calculation uses the rate held by that line.
                    doCurrency.ExchangeRate = item.CurrentVehicleExp.ExchangeRate;

                    // compute currency taxes
                    bfEnv.CalculateCurrencyTax(doCurrency,
                        item.CurrentVehicleExp.ExpenseTaxStatusEnum, item.CurrentVehicleExp.ExpenseAmount, item.CurrentVehicleExp.ExpenseTaxAmount,
                        doCurrency, doConfigGeneral.BaseTaxStatus.TaxStatusEnum,
                        out singleExpense, out singleTax);

                    // For example, two lines giving 100.00 and 50.00 expense with 10.00 and 5.00
                    // tax sum to 150.00 and 15.00.
                    expense += singleExpense;
                    tax += singleTax;
                }
            }

        }

        /// <summary>
        /// Sets the expense currency and exchange rate on every expense item and rebinds them.
        /// </summary>
        public void SetExpenseCurrencyAndFX(Guid currencyId, decimal fxRate)
        {
            BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

            DOConfigGeneral doConfigGeneral = bfEnv.SelectConfigGeneral();

            // get the currency
            DOCurrency doCurrency = bfEnv.SelectCurrency(currencyId);

            decimal expense;
            decimal tax;
            // Totals are taken before the currency changes, using each line's old currency and
            // rate; the zero test below depends on them.
            this.SelectTotal(out expense, out tax);

            // loop through each item and compute
            foreach (Control control in this.pnlSubItemContainer.Controls)
            {
                VehicleExpenseInvoiceItem item = control as VehicleExpenseInvoiceItem;
                if (item != null && item.CurrentVehicleExp != null)
                {
                    // Every line with an expense gets the same currency and rate, replacing
                    // whatever it had before.
                    item.CurrentVehicleExp.ExpenseCurrencyId = currencyId;
                    item.CurrentVehicleExp.ExchangeRate = fxRate;

                    // When there is no expense has occurred, the currency tax status should be set as None
                    if (expense == Decimal.Zero)
                    {
                        // When the total expense is zero, the tax status is reset: lines in the
                        // base currency take the configured base tax status and lines in any other
                        // currency get None. With a non-zero total each line keeps its tax status.
                        if (currencyId == doConfigGeneral.BaseCurrencyId)
                        {                    
                            item.CurrentVehicleExp.ExpenseTaxStatusEnum = doConfigGeneral.BaseTaxStatus.TaxStatusEnum;
                        }
                        else
                        {
                            item.CurrentVehicleExp.ExpenseTaxStatusEnum = TaxStatusEnum.None;
                        }
                    }
                    // Rebinding shows the new currency, rate and tax status in the line's
                    // controls.
                    item.Bind(item.CurrentVehicleExp);
                }
            }

            // Totals are recomputed with the new currency and rate.
            this.UpdateSummaryFields();
        }
        #endregion

        #region Class Member Declarations
        /// <summary>
        /// Purchase type member value that marks a vehicle as wholesale financed for the rate
        /// charge interest check in vehicleExpenseInvoiceItem_Leave.
        /// </summary>
        private const int WholesaleFinancePurchaseType = 20;

        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox grAppGroupBox;
        private System.Windows.Forms.Panel pnlColumnHeaders;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lbl2_Expense_Amount;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lbl2_Dealership;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lbl2_Supplier;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lbl2_Type;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lbl2_Vehicle;
        private System.Windows.Forms.Panel pnlColumnFooters;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblTax;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lbl2_Total;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lbl1_Total;
        /// <summary>
        /// Holds one VehicleExpenseInvoiceItem per invoice expense; its Controls index is the index
        /// into VehicleExpenses used by Bind and Fill.
        /// </summary>
        private System.Windows.Forms.Panel pnlSubItemContainer;
        private System.Windows.Forms.Panel pnlAppGroupBox;
        /// <summary>
        /// Component container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer container = null;
        /// <summary>
        /// Backing field for CurrentVehicleExpInvoice, set by Bind.
        /// </summary>
        private DOVehicleExpInvoice currentVehicleExpInvoice = null;
        #endregion

    }
}
