/*
 * Lets a user edit a passenger-vehicle sale quote. The form shows a DOSale on two tab pages, one
 * for basics, vehicles and extras and one for insurance, payments and notes, with a summary panel
 * beside them. Commands raised by the form, its child views and some dialogs end up in
 * CommandHandlerFormModeGrids, which sets a wait cursor and passes them to the large dispatcher
 * CommandHandlerFormMode. Each branch changes the shared CurrentDataObject sale, usually through a
 * modal dialog and a business facade, and then refreshes the affected views by Fill then Bind.
 * Product additions go through ShowVSCProduct and the recursive PreQualifyProduct, which can set
 * the PrequalifyRequested flag that callers check afterwards. Transfer commands save the sale and
 * close the dialog with Retry so the launching form can act on CurrentCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop.Administration.Product;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// Edits one DOSale, which the base class holds as OriginalDataObject and CurrentDataObject.
    /// All views work on that same sale instance. The branches call a view's Fill before they read
    /// or change the sale and call its Bind afterwards. A branch that changes part of the sale
    /// should refresh each view that shows that part.
    /// </summary>
    public class PassengerQuoteForm : AppEditibleFormBase
    {
        #region Designer Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// The tabPreFI fields are views placed inside tabPageBasics and tabPageProducts, not tab
        /// pages. They raise CommandInvoked, and those events are wired to the per-view handlers
        /// that forward into the dispatcher.
        /// </summary>
        private PassengerQuoteBasics tabPreFIBasics;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPageBasics;
        private System.Windows.Forms.TabPage tabPageProducts;
        private PassengerSaleSummary salSalesSummary;
        private System.Windows.Forms.Panel pnlSummary;
        private PassengerQuoteVehicles tabPreFIVehicle;
        private PassengerQuoteProductInsurance tabPreFIProduct;
        private PassengerQuotePayments tabPreFIPayment;
        /// <summary>
        /// Supplies SelectedTaxStatusEnum, which the insurance-recalculation branch copies into
        /// salSalesSummary before it rebinds the summary.
        /// </summary>
        private PassengerSaleSummaryMode salQuoteSummaryMode;
        private PassengerQuoteNotes tabPreFINotes;
        private PassengerQuoteProductExtras tabPreFIExtras;
        #endregion

        #region Class Lifecycle
        /// <summary>
        /// Builds the layout and the command set without a user context or a sale. Only the
        /// two-argument constructor also runs InitializeComponentApp and sets up the prompt for a
        /// new sale.
        /// </summary>
        public PassengerQuoteForm()
        {
            InitializeComponent();
            InitializeCommandHandling();
        }

        /// <summary>
        /// Main entry point. The sale passed in becomes the form's data object through the base
        /// constructor, and every command branch then reads it back from CurrentDataObject.
        /// </summary>
        public PassengerQuoteForm(ApplicationUserContext userContext, DOSale sale)
            : base(userContext, sale)
        {
            InitializeComponent();
            InitializeCommandHandling();
            // Runs after the controls and command items exist, so the base-class setup can work
            // with them.
            InitializeComponentApp();

            // Lines the bottom buttons up with the right edge of tabMain. InitializeComponent has
            // already sized tabMain by this point.
            this.SetButtonRightAlignment(this.tabMain.Right);

            // A quote that has not been stored yet gets its added-vehicle prompt from the primary
            // sale vehicle straight away, in the same way vehicles added later through the
            // add-vehicle dialogs do.
            if (sale.PersistenceStatus == ObjectPersistenceStatus.New)
            {
                BFTrade trade = this.GetBFTrade(userContext);
                trade.PopulateSaleVehicleAddedPrompt(sale, new DOBaseCollection { sale.PrimarySaleVehicle });
            }
        }
        #endregion

        /// <summary>
        /// Builds the toolbar, the Sale menu and a bottom-panel report button, then applies
        /// security rights. Menu and toolbar items are enabled through SetMenuItemEnabled. Tab
        /// pages are removed when the user has no read right and disabled when the user has no
        /// write right.
        /// </summary>
        private void InitializeCommandHandling()
        {
            #region Build MenuStrip
            // Tool Strip
            this.AddToolItem(this.mainTool.Items, ClientImages.IconSave, null, Constants.CommandQuoteSave, Constants.CommandQuoteSave);
            // Separators split the toolbar into save, report, transfer and settings groups. They
            // hold no command and are not affected by the rights applied below.
            this.mainTool.Items.Add(new ToolStripSeparator());
            this.AddToolItem(this.mainTool.Items, ClientImages.IconReport, Constants.CommandQuoteReport, Constants.CommandQuoteReport, Constants.CommandQuoteReport);
            this.mainTool.Items.Add(new ToolStripSeparator());
            this.AddToolItem(this.mainTool.Items, ClientImages.IconFinanceApplication, Constants.CommandSaleFinanceApplicationQuickQuote, Constants.CommandSaleFinanceApplicationQuickQuote, Constants.CommandSaleFinanceApplicationQuickQuote);
            this.AddToolItem(this.mainTool.Items, ClientImages.IconSale, Constants.CommandSaleOpen, Constants.CommandSaleOpen, Constants.CommandSaleOpen);
            this.mainTool.Items.Add(new ToolStripSeparator());
            // The settings item is keyed by ButtonRegiserSalePayment, both in the rights call
            // below and in the dispatcher branch that opens PassengerSaleAdmin. Its other two
            // arguments are fixed text.
            this.AddToolItem(this.mainTool.Items, ClientImages.IconSettings, "FF001", "FF001", Constants.ButtonRegiserSalePayment);

            // Menu
            ToolStripMenuItem mnuSale = this.AddMenuItem(this.mainMenu.Items, "&Sale");
            
            // Commands, Sale
            this.AddMenuItem(mnuSale.DropDownItems, ClientImages.IconSave, Constants.CommandQuoteSave, Keys.Control | Keys.S, Constants.CommandQuoteSave);
            // Ctrl+P raises the same report command as the toolbar item and the bottom button.
            // Ctrl+S on the line above raises the save command.
            this.AddMenuItem(mnuSale.DropDownItems, ClientImages.IconReport, Constants.CommandQuoteReport, Keys.Control | Keys.P, Constants.CommandQuoteReport);

            // This button repeats the report command in the bottom panel. Its Click event goes
            // through CommandReportQuote, which wraps the click in a CommandEventArgs so it
            // reaches the same dispatcher branch.
            AppButton btnForm = new AppButton();
            btnForm.Caption = Constants.CommandQuoteReport;
            btnForm.Location = new System.Drawing.Point(12, 4);
            btnForm.Size = new System.Drawing.Size(80, 24);
            btnForm.TabIndex = 10;
            btnForm.Click += new EventHandler(this.CommandReportQuote);
            this.pnlBottom.Controls.Add(btnForm);

            // Store Menu/Toolbar and Button State for Both CurrentUser and Contact Rights
            this.SetMenuItemEnabled(this.mainTool.Items, Constants.CommandQuoteReport, ExternalConstants.ReportSpecId_OpportunityQuote);
            // Each toolbar item is tied to one right. Quick-quote finance needs the credit-file
            // right, opening the sale needs sale read, and the settings item needs product-catalog
            // read.
            this.SetMenuItemEnabled(this.mainTool.Items, Constants.CommandSaleFinanceApplicationQuickQuote, SecurityRight.AppCreditFileApplicationQuickQuote);
            this.SetMenuItemEnabled(this.mainTool.Items, Constants.CommandSaleOpen, SecurityRight.SaleViewRead);
            this.SetMenuItemEnabled(this.mainTool.Items, Constants.ButtonRegiserSalePayment, SecurityRight.ProductCatalogViewRead);
            // Runs after all rights have been recorded so the toolbar reflects the complete set.
            this.ReviewToolStrip(this.mainTool);
            #endregion

            #region Build Tabs
            // Basics page: with no read right the page is removed from tabMain, and with read but
            // no write right it stays visible but disabled. The Products page below follows the
            // same rule with the insurance rights.
            if (!this.HasSecurityRight(SecurityRight.SaleQuoteTradeVehicle))
            {
                this.tabMain.TabPages.Remove(this.tabPageBasics);
            }
            else if (!this.HasSecurityRight(SecurityRight.SaleQuoteTradeVehicleWrite))
            {
                // A disabled page still shows values, and the dispatcher can still refresh its
                // views, but the user cannot type into it.
                this.tabPageBasics.Enabled = false;
            }

            if (!this.HasSecurityRight(SecurityRight.SaleQuoteProductInsurance))
            {
                this.tabMain.TabPages.Remove(this.tabPageProducts);
            }
            else if (!this.HasSecurityRight(SecurityRight.SaleQuoteProductInsuranceWrite))
            {
                this.tabPageProducts.Enabled = false;
            }
            #endregion

            // This panel button is not in mainTool, so the SetMenuItemEnabled calls do not reach
            // it and its state is set directly from the same report-spec right.
            btnForm.Enabled = this.HasSecurityRight(ExternalConstants.ReportSpecId_OpportunityQuote);
        }

        /// <summary>
        /// Saves the quote through BFTrade.SaveSale. The original and current sale are read from
        /// the form's properties and cast to DOSale. A wait cursor is shown during the save, and
        /// the previous cursor is restored afterwards.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor currentCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                BFTrade trade = GetBFTrade(CurrentUserContext);
                // SaveSale receives both the original and the current state of the sale.
                trade.SaveSale(OriginalDataObject as DOSale, CurrentDataObject as DOSale);

                // Display Friendly Summary Persistence State Indicator
                SetStatusSummary(StringResources.FriendlyName_Saved);
            }
            catch
            {
                // Setting DialogResult to None keeps a modal form open after a failed save. The
                // exception is then rethrown so the caller still sees the failure. The transfer
                // branch depends on this: a failed Save stops it before CurrentCommand and Retry
                // are set.
                DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                // Restores whatever cursor was active before the save, not a fixed default.
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Turns the quote image into a form icon by way of a GDI icon handle. If any step throws,
        /// the outer catch falls through to the general application icon.
        /// </summary>
        protected override Icon GetFormIcon(DOBase dataObject)
        {
            try
            {
                // GetHicon creates an unmanaged icon handle that must be released with DestroyIcon
                // in the finally block below.
                IntPtr hIcon = ClientImages.IconQuote.GetHicon();
                try
                {
                    using (Icon handleIcon = Icon.FromHandle(hIcon))
                    {
                        // Icon.FromHandle does not take ownership of hIcon. The clone is returned
                        // so the icon the caller gets does not depend on the handle that the
                        // finally block destroys.
                        return (Icon)handleIcon.Clone();
                    }
                }
                finally
                {
                    // Mono off Windows has no user32 DestroyIcon; the icon then stays the quote's.
                    try { DestroyIcon(hIcon); } catch (TypeLoadException) { }
                }
            }
            catch { }

            // Reached only when creating, cloning or destroying the handle threw an exception that
            // is not a TypeLoadException.
            return ClientImages.IconMC3;
        }

        /// <summary>
        /// Native release of the handle made by GetHicon. SetLastError keeps the Win32 error code
        /// available after the call.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);


        #region Commands

        /// <summary>
        /// Handles the form's own CommandInvoked event, wired at the end of InitializeComponent,
        /// and sends it through the same cursor wrapper as the child views.
        /// </summary>
        private void InvokeCommand(object sender, CommandEventArgs args)
        {
            this.CommandHandlerFormModeGrids(sender, args);
        }

        /// <summary>
        /// Each per-view handler here forwards unchanged into CommandHandlerFormModeGrids. The
        /// separate methods only give each view's event in InitializeComponent its own target; the
        /// command string alone decides what happens.
        /// </summary>
        private void tabPreFIBasics_CommandInvoked(object sender, CommandEventArgs args)
        {
            this.CommandHandlerFormModeGrids(sender, args);
        }

        private void tabPreFIVehicle_CommandInvoked(object sender, CommandEventArgs args)
        {
            // Vehicle view commands, such as add, edit and remove vehicle and the level-4 product
            // buttons, arrive here.
            this.CommandHandlerFormModeGrids(sender, args);
        }

        private void tabPreFIExtras_CommandInvoked(object sender, CommandEventArgs args)
        {
            // Extras view commands, such as catalog search, create, edit and delete, arrive here.
            this.CommandHandlerFormModeGrids(sender, args);
        }

        private void tabPreFIProduct_CommandInvoked(object sender, CommandEventArgs args)
        {
            // Insurance view commands, such as barcode and shield request and price changes,
            // arrive here.
            this.CommandHandlerFormModeGrids(sender, args);
        }

        private void tabPreFIPayment_CommandInvoked(object sender, CommandEventArgs args)
        {
            // Payment view commands, such as finance company find, create and delete and finance
            // edit, arrive here.
            this.CommandHandlerFormModeGrids(sender, args);
        }

        private void salQuoteSummaryMode_CommandInvoked(object sender, CommandEventArgs args)
        {
            // Tax-mode changes on the summary control arrive here, and the summary rebinds with
            // the selected tax status.
            this.CommandHandlerFormModeGrids(sender, args);
        }

        /// <summary>
        /// Shows a wait cursor while the dispatcher runs. This method also serves as the
        /// CommandInvoked handler for the product search dialog, and the finance-company branches
        /// call it again from inside the dispatcher. On exit it sets Cursors.Default instead of
        /// restoring the earlier cursor.
        /// </summary>
        private void CommandHandlerFormModeGrids(object sender, CommandEventArgs args)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.CommandHandlerFormMode(sender, args);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Chooses a branch by comparing eventArgs.Command with command constants. Exact matches
        /// are tested first, and prefix matches with StartsWith come last: template add, report,
        /// then transfer. A new prefix command has to be placed after any exact command its prefix
        /// could also match. Commands that match no branch do nothing.
        /// </summary>
        private void CommandHandlerFormMode(object sender, CommandEventArgs args)
        {
            CommandEventArgs eventArgs = args;

            DOSale sale = this.CurrentDataObject as DOSale;
            // If the current data object is not a DOSale, every command is ignored, including save
            // and report.
            if (sale != null)
            {
                // General Sale Commands
                if (eventArgs.Command == Constants.CommandQuoteSave)
                {
                    // Save Sale - Doesn't Close Sale
                    this.Save();
                }
                else if (eventArgs.Command == Constants.ButtonRegiserSalePayment) // Register Sale Payment
                {
                    // Refresh Sale Payment Button
                    this.Fill(sale);
                    // The form is filled first, so the admin dialog sees the user's latest edits.
                    // If the dialog returns OK, only the insurance price and the summary are
                    // refreshed.
                    PassengerSaleAdmin form = new PassengerSaleAdmin(this.CurrentUserContext, sale);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            // IsBinding on the insurance view is held true only while the price is
                            // bound, and the finally block clears it even if binding throws.
                            this.tabPreFIProduct.IsBinding = true;
                            this.tabPreFIProduct.BindSalePaymentInsurancePrice(sale);
                        }
                        finally
                        {
                            this.tabPreFIProduct.IsBinding = false;
                        }

                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.CommandInsurancePaymentCalculate || eventArgs.Command == CommandText.LauCmdFinanceChanged || eventArgs.Command == CommandText.LauCmdRecalculateTax || eventArgs.Command == CommandText.LauCmdInsurancePriceChanged) // Insurance PNC Calculation
                {
                    // The insurance price is only recalculated when a payment insurance product exists
                    // and its product says it has a calculated sale price. The summary is rebound
                    // either way.
                    DOSaleProduct insuranceProduct = sale.GetSaleProduct(ProductClass.PaymentInsurance);
                    if (insuranceProduct != null && insuranceProduct.Product.HasCalculatedSalePrice )
                    {
                        // The facade recalculates the payment-insurance price on the sale itself,
                        // and the view is then rebound from the sale to show the new price.
                        base.GetBFTrade(base.CurrentUserContext).CalculatePaymentInsurance(sale);

                        try
                        {
                            this.tabPreFIProduct.IsBinding = true;
                            this.tabPreFIProduct.BindSalePaymentInsurancePrice(sale);
                        }
                        finally
                        {
                            this.tabPreFIProduct.IsBinding = false;
                        }
                    }

                    // The tax status is copied from the summary-mode control before the rebind, so
                    // the totals the summary shows match the selected mode.
                    this.salSalesSummary.SelectedTaxStatusEnum = this.salQuoteSummaryMode.SelectedTaxStatusEnum;

                    this.BindTabViewOnly(sale, this.salSalesSummary);
                }
                // Sale Vehicles Commands
                #region Sale Vehicle Commands
                else if (eventArgs.Command == Constants.ButtonSaleVehicleInventoryAdd) // Add Sale Vehicle Inventory
                {
                    // Adds vehicles from the inventory search. The result is the search dialog's
                    // own result, so OK triggers a refresh even when every selected vehicle was
                    // already on the sale or was skipped.
                    DialogResult result = this.DialogUISaleVehicleAdd(sale, SaleVehicleType.Inventory);
                    if (result == DialogResult.OK)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleClassPreOwned) // Add Sale Vehicle Pre-Owned
                {
                    // Refresh Basics - Create Sale Vehicle - Validation of data occurs in the form layer
                    this.tabPreFIBasics.Fill(sale);

                    // Section Create Pre-Owned - Vehicle Class and UI Launcher
                    DialogResult result = this.DialogUISaleVehicleAddClass(sale, SaleVehicleType.Inventory, VehicleClass.UsedVehicle);
                    // Each add-by-class command maps to one VehicleClass: pre-owned to
                    // UsedVehicle, new to DisplayVehicle, demo to DemoVehicle, demo IC to
                    // DisplayVehicleIC, wholesale to WholesaleAuction, after sales to AfterSales
                    // and dealer trade to DealerTradeVehicle. Every one of them creates an
                    // Inventory sale vehicle. A refresh happens only when the vehicle form returns
                    // OK.
                    if (result == DialogResult.OK)
                    {
                        // Refresh Assets
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleClassNew) // Add Sale Vehicle New
                {
                    // Refresh Basics - Create Sale Vehicle - Validation of data occurs in the form layer
                    this.tabPreFIBasics.Fill(sale);

                    // Section Create New - Vehicle Class and UI Launcher
                    DialogResult result = this.DialogUISaleVehicleAddClass(sale, SaleVehicleType.Inventory, VehicleClass.DisplayVehicle);
                    if (result == DialogResult.OK)
                    {
                        // Refresh Assets
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleClassDemo) // Section Create Demo - Vehicle Class and UI Launcher
                {
                    // Refresh Basics - Create Sale Vehicle - Validation of data occurs in the form layer
                    this.tabPreFIBasics.Fill(sale);

                    // Creates a DemoVehicle. Basics are filled first, as in the other class
                    // branches.
                    DialogResult result = this.DialogUISaleVehicleAddClass(sale, SaleVehicleType.Inventory, VehicleClass.DemoVehicle);
                    if (result == DialogResult.OK)
                    {
                        // Refresh Assets
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleClassDemoIC) // Section Create Demo IC - Vehicle Class and UI Launcher
                {
                    // Refresh Basics - Create Sale Vehicle - Validation of data occurs in the form layer
                    this.tabPreFIBasics.Fill(sale);

                    // The DemoIC command maps to VehicleClass.DisplayVehicleIC, not to a demo
                    // class.
                    DialogResult result = this.DialogUISaleVehicleAddClass(sale, SaleVehicleType.Inventory, VehicleClass.DisplayVehicleIC);
                    if (result == DialogResult.OK)
                    {
                        // Refresh Assets
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleClassWholesale) // Section Create Wholesale - Vehicle Class and UI Launcher
                {
                    // Refresh Basics - Create Sale Vehicle - Validation of data occurs in the form layer
                    this.tabPreFIBasics.Fill(sale);

                    // Creates a WholesaleAuction vehicle. Cancelling the vehicle form leaves the
                    // sale unchanged.
                    DialogResult result = this.DialogUISaleVehicleAddClass(sale, SaleVehicleType.Inventory, VehicleClass.WholesaleAuction);
                    if (result == DialogResult.OK)
                    {
                        // Refresh Assets
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleClassWholesaleAfterSales) // Section Create After Sales - Vehicle Class and UI Launcher
                {
                    // Refresh Basics - Create Sale Vehicle - Validation of data occurs in the form layer
                    this.tabPreFIBasics.Fill(sale);

                    // Creates an AfterSales-class vehicle as an Inventory sale vehicle.
                    DialogResult result = this.DialogUISaleVehicleAddClass(sale, SaleVehicleType.Inventory, VehicleClass.AfterSales);
                    if (result == DialogResult.OK)
                    {
                        // Refresh Assets
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleClassDealerTrade) // Section Create Dealer Trade - Vehicle Class and UI Launcher
                {
                    // Refresh Basics - Create Sale Vehicle - Validation of data occurs in the form layer
                    this.tabPreFIBasics.Fill(sale);

                    // Creates a DealerTradeVehicle, still with SaleVehicleType.Inventory rather
                    // than Trade.
                    DialogResult result = this.DialogUISaleVehicleAddClass(sale, SaleVehicleType.Inventory, VehicleClass.DealerTradeVehicle);
                    if (result == DialogResult.OK)
                    {
                        // Refresh Assets
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleVehicleInventoryRemove) // Remove Sale Vehicle Inventory
                {
                    // Removal uses Yes from a confirmation rather than OK. The removal also drops
                    // the sale products linked to the removed vehicles, so the summary is rebound
                    // along with the vehicle view.
                    DialogResult result = this.DialogUISaleVehicleRemove(sale, SaleVehicleType.Inventory);
                    if (result == DialogResult.Yes)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                #endregion
                // Sale Customer Commands
                #region Sale Customer Commands
                else if (eventArgs.Command == Constants.ButtonSaleCustomerSearch) // Search Sale Customers
                {
                    // Adds customers found by search, possibly with their spouses. Only the basics
                    // view is refreshed, because customers do not affect the summary totals shown
                    // here.
                    DialogResult result = this.DialogUIContactSearchMultiSelect(sale);
                    if (result == DialogResult.OK)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIBasics);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleContactCreate) // Create Sale Customer Person
                {
                    // Basics is filled before the create dialog because DialogUISaleContactCreate
                    // copies the sale's ReferralMethodId and SalesPersonId into the new contact.
                    this.tabPreFIBasics.Fill(sale);

                    DialogResult result = this.DialogUISaleContactCreate(sale);
                    if (result == DialogResult.OK)
                    {
                        // Only Bind is needed here, because the Fill already ran before the dialog
                        // and the sale may have gained a customer and a referral method.
                        this.tabPreFIBasics.Bind(sale);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleCustomerCompanyCreate) // Create Sale Customer Company
                {
                    // The company path works like the person path: fill basics, create the company
                    // contact, then bind basics on OK.
                    this.tabPreFIBasics.Fill(sale);

                    DialogResult result = this.DialogUISaleCompanyCreate(sale);
                    if (result == DialogResult.OK)
                    {
                        this.tabPreFIBasics.Bind(sale);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleCustomerRemove) // Remove Sale Customers
                {
                    // Only the sale customers selected in the basics view are removed, after a
                    // delete confirmation.
                    DialogResult result = this.DialogUIContactAddressRemove(sale);
                    if (result == DialogResult.Yes)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIBasics);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleCustomerEdit) // Edit Sale Customer
                {
                    // Opens the first selected customer for editing in a person or company form,
                    // depending on the contact's type.
                    DialogResult result = this.DialogUIContactAddressEdit(sale);
                    if (result == DialogResult.OK)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIBasics);
                    }
                }
                #endregion
                // Sale Products Commands
                #region Sale Products Commands
                else if (eventArgs.Command == Constants.CommandSaleProductCatalogSearch)
                {
                    // False selects the in-sale product dialog, which builds a sale product with
                    // no catalog entry. The create command below passes true and adds a new
                    // catalog product first.
                    DialogResult result = this.DialogUISaleProductAdd(sale, false);
                    if (result == DialogResult.OK)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIExtras);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.CommandSaleProductCatalogCreate)
                {
                    // True opens EditProductDialog, saves the new catalog product, and then adds a
                    // sale product that refers to it.
                    DialogResult result = this.DialogUISaleProductAdd(sale, true);
                    if (result == DialogResult.OK)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIExtras);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.CommandSaleProductCatalogSearchPayment || eventArgs.Command == Constants.CommandSaleProductCatalogSearchEquity)
                {
                    // Payment and equity catalog searches use the same unfiltered product search,
                    // with ProductClass.Undefined, and every selected product is added.
                    DialogResult result = this.DialogUISaleProductSearch(sale);
                    if (result == DialogResult.OK)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIExtras);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.CommandSaleProductCatalogInternalDelete)
                {
                    // Deletes the extras selected in the extras view after a Yes confirmation.
                    DialogResult result = this.DialogUISaleProductRemove(sale);
                    if (result == DialogResult.Yes)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIExtras);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command == Constants.CommandSaleProductCatalogInternalEdit)
                {
                    // Edits only the first selected extra, and on OK the facade repopulates that
                    // product's derived values.
                    DialogResult result = this.DialogUISaleProductEdit(sale);
                    if (result == DialogResult.OK)
                    {
                        this.BindTabViewOnly(sale, this.tabPreFIExtras);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                #endregion
                // Sale Contact Commands
                #region Sale Contact Commands
                else if (eventArgs.Command == Constants.ButtonReferralMethodAdd) // Add Referral Method
                {
                    // Creates a referral-method lookup entry with no vehicle class, lets the user
                    // edit it, saves it, and then points the sale at the new entry's id.
                    DOLookupExternal lookupExternal = this.GetBFEnvironment(this.CurrentUserContext).CreateLookupExternal(VehicleClass.Unspecified, 
                        LookupExternalCollection.ReferralMethod);
                    EditLookupExternalDialog lookupExternalEdit = new EditLookupExternalDialog(this.CurrentUserContext, lookupExternal);
                    if (lookupExternalEdit.ShowDialog(this) == DialogResult.OK)
                    {
                        // The entry is saved before its id is assigned to the sale, so the sale
                        // refers to a lookup entry that has already been stored.
                        this.GetBFEnvironment(this.CurrentUserContext).SaveLookupExternal(null, lookupExternal);

                        sale.ReferralMethodId = lookupExternal.LookupExternalId;
                        this.tabPreFIBasics.Bind(sale);
                    }
                }
                else if (eventArgs.Command == Constants.ButtonSaleCompanyCreate) // Add Sale Finance Company
                {
                    // New finance companies are created as creditor contacts flagged for sales
                    // finance and as child contacts before the company form opens.
                    DOCompany contact = this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Creditor);
                    contact.SalesStatusFinance = true;
                    contact.IsChildContact = true;

                    CompanyForm form = new CompanyForm(this.CurrentUserContext, contact);

                    // The company is attached only when the form returns OK and the sale already
                    // has a SaleFinance. Without a SaleFinance nothing on the sale changes.
                    if (form.ShowDialog(this) == DialogResult.OK && sale.SaleFinance != null)
                    {
                        // Refresh SaleFinance Controls and Primary SaleCustomer before updating controls
                        this.tabPreFIPayment.Fill(sale);

                        // Both the id and the object are set so that later reads through either
                        // one see the new company.
                        sale.SaleFinance.FinCompanyId = contact.ContactId;
                        sale.SaleFinance.FinCompany = contact;

                        // After the rebind the dispatcher is called again with CommandCompanyFind
                        // and the new company. This runs the same confirmation, product-change and
                        // recalculation path as choosing an existing finance company.
                        this.tabPreFIPayment.Bind(sale);

                        // Call to lookup the company we created
                        this.CommandHandlerFormModeGrids(sender, new CommandEventArgs(Constants.CommandCompanyFind, contact));
                    }
                }
                else if (eventArgs.Command == Constants.CommandCompanyFind)
                {
                    // Applies a chosen finance company. The form's IsBinding is held true for the
                    // whole branch, including the nested insurance recalculation, and is cleared
                    // in finally.
                    try
                    {
                        // We need to stop controls from doing anything during this save
                        this.IsBinding = true;

                        // Nothing is applied unless the event carries a data object with a
                        // non-empty Id and the user confirms. The recalculation at the end of the
                        // branch runs in every case.
                        if (eventArgs.DataObject != null && eventArgs.DataObject.Id != Guid.Empty)
                        {
                            if (ShowMessage(Constants.MessageConfirmationCaption, string.Format(StringResources.MessageSelectFinanceCompanyConfirmation,
                                eventArgs.DataObject.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
                                DOContactBase company = bfCompany.SelectContactBase(eventArgs.DataObject.Id, true);

                                // A contact without ContactExtFin finance data is skipped
                                // silently.
                                if (company != null && company.ContactExtFin != null)
                                {
                                    // Silence validation on adapter events by clearing prompt
                                    sale.Prompt = string.Empty;

                                    // All three affected views are filled before UpdateSaleFinance
                                    // changes the sale.
                                    this.tabPreFIVehicle.Fill(sale);
                                    this.tabPreFIProduct.Fill(sale);
                                    this.tabPreFIPayment.Fill(sale);

                                    // Products before the finance change
                                    Guid[] preInsuranceProductIds = new DOBaseCollection { sale.GetSaleProducts(ProductClass.Protection), sale.GetSaleProducts(ProductClass.Maintenance), sale.GetSaleProducts(ProductClass.Service) }.GetIds<DOSaleProduct>(SaleProduct => SaleProduct.ProductId);
                                    // The pre-change snapshot takes the product ids of the
                                    // Protection, Maintenance and Service lists, plus single ids
                                    // for payment insurance and documentary fee. A missing single
                                    // product is recorded as Guid.Empty.
                                    DOSaleProduct insurance = sale.GetSaleProduct(ProductClass.PaymentInsurance);
                                    Guid preInsuranceProductId = insurance != null ? insurance.ProductId : Guid.Empty;
                                    DOSaleProduct docu = sale.GetSaleProduct(ProductClass.DocumentaryFee);
                                    Guid preInsuranceDocId = docu != null ? docu.ProductId : Guid.Empty;

                                    // Switching finance can change which products the sale
                                    // carries. The snapshots taken before and after this call
                                    // decide which views need rebinding.
                                    this.GetBFTrade(this.CurrentUserContext).UpdateSaleFinance(sale, company.ContactExtFin);

                                    // Products after the finance change
                                    Guid[] postInsuranceProductIds = new DOBaseCollection { sale.GetSaleProducts(ProductClass.Protection), sale.GetSaleProducts(ProductClass.Maintenance), sale.GetSaleProducts(ProductClass.Service) }.GetIds<DOSaleProduct>(SaleProduct => SaleProduct.ProductId);
                                    DOSaleProduct postInsurance = sale.GetSaleProduct(ProductClass.PaymentInsurance);
                                    Guid postInsuranceProductId = postInsurance != null ? postInsurance.ProductId : Guid.Empty;
                                    DOSaleProduct postDocu = sale.GetSaleProduct(ProductClass.DocumentaryFee);
                                    Guid postDocuProductId = postDocu != null ? postDocu.ProductId : Guid.Empty;

                                    // Handle Product Controls - Allow User to Apply
                                    // First check list for vehicles
                                    bool productVehicleChange = false;
                                    // A different count marks a change. With equal counts, each
                                    // earlier id is looked up in the later list. Example: before
                                    // {A,B} and after {A,C} has the same count, but B is missing,
                                    // so the result is true. Duplicates are not counted: before
                                    // {A,A} and after {A,B} gives false.
                                    if (preInsuranceProductIds.Length != postInsuranceProductIds.Length)
                                    {
                                        productVehicleChange = true;
                                    }
                                    else
                                    {
                                        foreach (Guid id in preInsuranceProductIds)
                                        {
                                            if (!postInsuranceProductIds.Contains(id))
                                            {
                                                productVehicleChange = true;
                                            }
                                        }
                                    }
                                    // Second check Payment & Documentary Fee Products
                                    bool productOtherChange = false;
                                    // Guid.Empty compares equal to Guid.Empty, so a product that
                                    // was absent both before and after is not a change. Gaining or
                                    // losing an insurance or documentary-fee product is a change.
                                    if (preInsuranceProductId != postInsuranceProductId ||
                                        preInsuranceDocId != postDocuProductId)
                                    {
                                        productOtherChange = true;
                                    }
                                    // Each view is rebound only when its own product group
                                    // changed. The payment view gets the company defaults in every
                                    // case.
                                    if (productVehicleChange)
                                    {
                                        this.tabPreFIVehicle.Bind(sale);
                                    }
                                    if (productOtherChange)
                                    {
                                        this.tabPreFIProduct.Bind(sale);
                                    }

                                    this.tabPreFIPayment.BindSaleFinanceCompanyDefaults(sale.SaleFinance);

                                    // Display Prompt
                                    if (sale.Prompt.Length > 0)
                                    {
                                        // Prompt was emptied just before the views were filled, so
                                        // any text here was produced during the fills or by the
                                        // finance update. It is shown once as an informational
                                        // message.
                                        ShowMessage(StringResources.MessageCommandCompleteCaption,
                                            string.Format(StringResources.MessageCommandComplete,
                                            sale.Prompt), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }

                        // Recalculate Payment Insurance
                        this.CommandHandlerFormModeGrids(sender, new CommandEventArgs(Constants.CommandInsurancePaymentCalculate));
                    }
                    finally
                    {
                        // Cleared only after the nested recalculation has finished, so the
                        // controls stay quiet for the whole company switch.
                        this.IsBinding = false;
                    }
                }
                else if (eventArgs.Command == Constants.CommandSaleCompanyDelete)
                {
                    // Removes the finance company after a warning confirmation. The company is
                    // looked up from eventArgs.Id, and when it has no ContactExtFin the removal
                    // still runs with null.
                    if (ShowMessage(Constants.MessageConfirmationCaption, StringResources.MessageSelectNoFinanceCompanyConfirmation,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try
                        {
                            // We need to stop controls from doing anything during this save
                            this.IsBinding = true;

                            DOContactBase financeCompany = this.GetBFCompany(this.CurrentUserContext).SelectContactBase(eventArgs.Id, true);
                            DOContactExtFin extFin = financeCompany != null ? financeCompany.ContactExtFin : null;

                            // All three views are filled before the removal and all three are
                            // rebound afterwards. Unlike the company-find branch, no
                            // before-and-after comparison is made.
                            this.tabPreFIVehicle.Fill(sale);
                            this.tabPreFIProduct.Fill(sale);
                            this.tabPreFIPayment.Fill(sale);

                            this.GetBFTrade(this.CurrentUserContext).RemoveSaleFinance(sale, extFin);

                            // Support Product Controls - No User Choice, Refresh Need
                            this.tabPreFIVehicle.Bind(sale);
                            // The summary is rebound last, after the product and payment views, so
                            // it shows totals for the sale as the removal left it.
                            this.tabPreFIProduct.Bind(sale);
                            this.tabPreFIPayment.Bind(sale);

                            this.BindTabViewOnly(sale, this.salSalesSummary);
                        }
                        finally
                        {
                            this.IsBinding = false;
                        }
                    }
                }
                #endregion
                #region Sale Products VSC Commands
                else if (eventArgs.Command == Constants.ButtonMCBarcode || 
                         eventArgs.Command == Constants.ButtonSaleProductShieldRequestSent)
                {
                    // Barcode and shield-request commands add one product of the mapped class
                    // through the product search. The selected product is offered through
                    // ShowVSCProduct before it is added.
                    BFTrade trade = this.GetBFTrade(this.CurrentUserContext);

                    ProductClass productClass = ProductClass.Undefined;
                    // The barcode command works on the payment insurance product and the shield-request
                    // command works on the DocumentaryFee product. Any other command leaves the
                    // class Undefined.
                    if (eventArgs.Command == Constants.ButtonMCBarcode)
                    {
                        productClass = ProductClass.PaymentInsurance;
                    }
                    else if (eventArgs.Command == Constants.ButtonSaleProductShieldRequestSent)
                    {
                        productClass = ProductClass.DocumentaryFee;
                    }

                    String missingDataMessage = string.Empty;
                    // Builds one validation message from every missing item. A primary customer is
                    // required for both commands, and a primary vehicle only for the
                    // documentary-fee command. Example: with both missing on a shield request, the
                    // message has two lines.
                    if (sale.PrimaryCustomer==null)
                    {
                        missingDataMessage += Constants.MessageVehicleProtectionTabCustomerRequired + Environment.NewLine;
                    }
                    if (productClass == ProductClass.DocumentaryFee &&
                        sale.PrimarySaleVehicle == null)
                    {
                        missingDataMessage += Constants.MessageVehicleProtectionTabVehicleRequired + Environment.NewLine;
                    }

                    if (!String.IsNullOrWhiteSpace(missingDataMessage))
                    {
                        // Throwing here stops the branch before any dialog opens.
                        throw new ValidationException(missingDataMessage);
                    }

                    // UI Search Product Mode Always Related to Payments Sale Product
                    ProductSearchDialog productSearch = new ProductSearchDialog(this.CurrentUserContext, 
                        this.CurrentDataObject as DOSale, productClass); 

                    // The search dialog receives the current sale and the mapped product class.
                    if (productSearch.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only the first selected product id is used, even if the search returned
                        // several.
                        if (productSearch.SelectedProductIds != null &&
                            productSearch.SelectedProductIds.Length > 0)
                        {
                            // Add Selected Search Items
                            DOSaleProduct saleProduct = trade.CreateSaleProduct(sale, 
                                productSearch.SelectedProductIds[0]);

                            // Add DOSaleProduct to Sale
                            bool removed = this.ShowVSCProduct(saleProduct, false);
                            // ShowVSCProduct returns true when the product should not be kept, and
                            // then it is never added to the sale.
                            if (!removed)
                            {
                                sale.AddSaleProduct(saleProduct);
                            }

                            // If the qualify screen issued a save during ShowVSCProduct, the whole
                            // form is rebound and the sale's contacts and vehicles are saved.
                            // Otherwise only the insurance view is refreshed, and only when the
                            // product was kept.
                            if (this.PrequalifyRequested)
                            {
                                this.Rebind(sale);
                                this.VerifySaleContactOwnership(sale);
                            }
                            else if (!removed)
                            {
                                this.tabPreFIProduct.Bind(sale);
                            }
                        }
                    }
                }
                else if (eventArgs.Command == Constants.ButtonMCBarcodeDelete ||
                        eventArgs.Command == Constants.ButtonSaleProductShieldRequestSentDelete)
                {
                    // Deletes the payment-insurance or documentary-fee product with the same
                    // command-to-class mapping as the add branch. Nothing happens if the sale has
                    // no product of that class.
                    ProductClass productClass = ProductClass.Undefined;
                    if (eventArgs.Command == Constants.ButtonMCBarcodeDelete)
                    {
                        productClass = ProductClass.PaymentInsurance;
                    }
                    else if (eventArgs.Command == Constants.ButtonSaleProductShieldRequestSentDelete)
                    {
                        productClass = ProductClass.DocumentaryFee;
                    }

                    DOSaleProduct saleProduct = sale.GetSaleProduct(productClass);
                    if (saleProduct != null)
                    {
                        DialogResult result = this.ShowMessageRemoveConfirm(saleProduct);
                        if (result == DialogResult.Yes)
                        {
                            // The product is taken out of SaleProducts directly after a Yes. No
                            // facade call is made, so the change is stored only when the sale is
                            // next saved.
                            sale.SaleProducts.Remove(saleProduct);
                            this.tabPreFIProduct.Bind(sale);
                        }
                    }
                }
                else if (eventArgs.Command == Constants.ButtonVehicleProtectionaAdd)
                {
                    // Protection for a single vehicle. The vehicle is found from eventArgs.Id
                    // among the sale vehicles.
                    ProductClass productClass = ProductClass.Undefined;
                    if (eventArgs.Command == Constants.ButtonVehicleProtectionaAdd)
                    {
                        productClass = ProductClass.Protection;
                    }
                    DOVehicle vehicle = sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(SaleVehicle => SaleVehicle.VehicleId == eventArgs.Id).Vehicle;

                    // A Protection product already on this vehicle in Sold or PartiallySold status
                    // blocks the command with a ValidationException.
                    DOSaleProduct existingSaleProduct = sale.GetSaleProduct(productClass, vehicle.VehicleId);
                    if (existingSaleProduct != null)
                    {
                        if (existingSaleProduct.WorkflowStatusEnum == WorkflowStatus.Sold ||
                            existingSaleProduct.WorkflowStatusEnum == WorkflowStatus.PartiallySold)
                        {
                            throw new ValidationException(Constants.ValidationSaleProductSoldCannotAdd);
                        }
                    }

                    // The sale's Protection product is then found without a vehicle filter and
                    // shown with addProduct true, which always goes through qualification. It is
                    // passed to AddSaleProduct unless ShowVSCProduct reports it should be dropped.
                    DOSaleProduct saleProduct = sale.GetSaleProduct(productClass);
                    if (saleProduct != null)
                    {
                        bool removed = this.ShowVSCProduct(saleProduct, true);
                        if (!removed)
                        {
                            sale.AddSaleProduct(saleProduct);
                        }

                        if (this.PrequalifyRequested)
                        {
                            this.Rebind(sale);
                            this.VerifySaleContactOwnership(sale);
                        }
                    }
                }
                #endregion
                // Sale Product Level 4  Reengineering Buttons
                #region Sale Product Level 4 Buttons
                else if (eventArgs.Command == Constants.ButtonProductLevel4WarrantyAdd || eventArgs.Command == Constants.ButtonProductLevel4ProtectionAdd ||
                         eventArgs.Command == Constants.ButtonProductLevel4MaintenanceAdd || eventArgs.Command == Constants.ButtonProductLevel4ExtendedAdd)
                {
                    // Level-4 add: picks the product class from the command, optionally checks the
                    // vehicle against the dealer's requirements, searches for a product and
                    // attaches it to the vehicle given by eventArgs.Id.
                    BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                    BFDealerzone bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);
                    BFInterface bfInterface = this.GetBFInterface(this.CurrentUserContext);

                    // UI Search Product Mode Always Related to Warranties Sale Product
                    // Level 4 Protection Modes
                    ProductClass productClass = ProductClass.Undefined;
                    // Warranty, Protection, Maintenance and WarrantyExtended are the only mapped
                    // classes. Any other command throws ValidationException with
                    // ValidationSaleProductExtraMode.
                    if (eventArgs.Command == Constants.ButtonProductLevel4WarrantyAdd)
                    {
                        productClass = ProductClass.Warranty;
                    }
                    else if (eventArgs.Command == Constants.ButtonProductLevel4ProtectionAdd)
                    {
                        productClass = ProductClass.Protection;
                    }
                    else if (eventArgs.Command == Constants.ButtonProductLevel4MaintenanceAdd)
                    {
                        productClass = ProductClass.Maintenance;
                    }
                    else if (eventArgs.Command == Constants.ButtonProductLevel4ExtendedAdd)
                    {
                        productClass = ProductClass.WarrantyExtended;
                    }
                    else
                    {
                        throw new ValidationException(Constants.ValidationSaleProductExtraMode);
                    }

                    DOVehicle vehicle = sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(SaleVehicle => SaleVehicle.VehicleId == eventArgs.Id).Vehicle;
                    DOSaleProduct tempPrequalifySaleProduct = null;

                    ProductSearchDialog productSearch = null;

                    // We are doing a legit pre-qualify from a non-modal invoice state
                    // Rebuild State/ Verify User Intent
                    if(bfInterface.SelectExtensionSpec(ExtenSpecKey.MultiColumnSplits).Active)
                    {
                        // Pre-Populate Vehicle Requirements Configurations
                        DOConfigForm configForm = bfDealerzone.GetValidationRequirements(productClass);
                        // Runs only when the MultiColumnSplits extension is active. An empty
                        // result means the vehicle passes. With a non-empty result, No skips the
                        // second check and goes on to the search. Yes starts a prequalification,
                        // then re-checks the vehicle and aborts if it still fails.
                        string validMessage = bfDealerzone.ValidateVehicle(vehicle, sale, configForm);
                        bool validSplits = false;

                        if (!string.IsNullOrEmpty(validMessage))
                        {
                            validMessage = String.Format(Constants.QuestionVehicleValidateExtended, validMessage);

                            if (ShowMessage(Constants.MessageErrorCaption, validMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // User Intent - Swap without vehicle requirements
                                tempPrequalifySaleProduct = new DOSaleProduct();
                                // The temporary product is always of Maintenance class, whatever
                                // class was requested. It takes the ProductRefEnum of the sale's
                                // existing Maintenance product when there is one.
                                tempPrequalifySaleProduct.VehicleId = vehicle.VehicleId;
                                tempPrequalifySaleProduct.Sale = sale;

                                tempPrequalifySaleProduct.Product = new DOProduct();
                                tempPrequalifySaleProduct.Product.ProductClass = ProductClass.Maintenance;
                                DOSaleProduct comparePrequalifySaleProduct = sale.GetSaleProduct(ProductClass.Maintenance);
                                if (comparePrequalifySaleProduct != null)
                                {
                                    tempPrequalifySaleProduct.Product.ProductRefEnum = comparePrequalifySaleProduct.Product.ProductRefEnum;
                                }

                                // Collects, in a fixed order, those of seven product references
                                // that the dealer configuration lists as related. The size of this
                                // list decides whether the user has to pick one.
                                List<ProductRefEnum> productProductRefEnums = new List<ProductRefEnum>();
                                if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.NCUP_GAPG))
                                {
                                    productProductRefEnums.Add(ProductRefEnum.NCUP_GAPG);
                                }
                                if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_NewCarUP))
                                {
                                    productProductRefEnums.Add(ProductRefEnum.G_NewCarUP);
                                }
                                if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_ECUP))
                                {
                                    productProductRefEnums.Add(ProductRefEnum.G_ECUP);
                                }
                                if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_TIP))
                                {
                                    productProductRefEnums.Add(ProductRefEnum.G_TIP);
                                }
                                if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_365Prot))
                                {
                                    productProductRefEnums.Add(ProductRefEnum.G_365Prot);
                                }
                                if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.TL_GAPG))
                                {
                                    productProductRefEnums.Add(ProductRefEnum.TL_GAPG);
                                }
                                if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_HPCUP))
                                {
                                    productProductRefEnums.Add(ProductRefEnum.G_HPCUP);
                                }

                                // With more than one candidate the user picks in the prequalify
                                // dialog, and the pick is also stored on the sale. With one
                                // candidate it is used as is. With none, FirstOrDefault returns
                                // the enum's default value, and the sale's ProductRefEnum is left
                                // unchanged in both of these cases.
                                if (productProductRefEnums.Count > 1)
                                {
                                    PassengerSaleProductPreQualify preQualifyUI = new PassengerSaleProductPreQualify(
                                        this.CurrentUserContext, tempPrequalifySaleProduct, WorkflowAction.Quote, configForm, productProductRefEnums.ToArray());
                                    if (preQualifyUI.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        // Override the product reference to match what they selected
                                        sale.ProductRefEnum =
                                            tempPrequalifySaleProduct.Product.ProductRefEnum;
                                    }
                                }
                                else
                                {
                                    tempPrequalifySaleProduct.Product.ProductRefEnum =
                                            productProductRefEnums.FirstOrDefault<ProductRefEnum>();
                                }

                                // The configuration passed to the qualify screen is narrowed to
                                // the chosen reference. If that reference was not among the
                                // related ones, the list becomes empty.
                                configForm.RelatedProductRefEnums = configForm.RelatedProductRefEnums.Where(product => product == tempPrequalifySaleProduct.Product.ProductRefEnum).ToList<ProductRefEnum>();

                                // Qualify the selected product
                                PassengerSaleProductQualify appSaleProduct = new PassengerSaleProductQualify(this.CurrentUserContext, tempPrequalifySaleProduct, WorkflowAction.Quote, configForm);
                                // The qualify screen runs with registration turned off. OK rebinds
                                // the form and saves the sale's contacts and vehicles. Cancel ends
                                // the whole command, so no product search follows.
                                appSaleProduct.DisableRegisterSaleProduct = true;
                                if (appSaleProduct.ShowDialog(this) == DialogResult.OK)
                                {
                                    this.Rebind(sale);
                                    this.VerifySaleContactOwnership(sale);
                                }
                                else
                                {
                                    return;
                                }
                            } // No Acknowledge UI
                            else
                            {
                                validSplits = true;
                            }
                        }
                        if (!validSplits)
                        {
                            // Check Updated Dealer Exclusion Requirements After UI Change Payment
                            string validMessage2 = bfDealerzone.ValidateVehicle(vehicle, sale, configForm);
                            if (!string.IsNullOrEmpty(validMessage2))
                            {
                                validMessage2 = String.Format(Constants.MessageVehicleValidateExtended, validMessage2);
                                // No User Intent - Display message and abort
                                this.ShowMessage(Constants.MessageErrorCaption, validMessage2,
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }
                    }

                    // The product search is limited to this vehicle and the mapped class.
                    productSearch = new ProductSearchDialog(this.CurrentUserContext, sale, vehicle, productClass);
                    if (productSearch.ShowDialog(this) == DialogResult.OK)
                    {
                        if (productSearch.SelectedProducts != null &&
                            productSearch.SelectedProducts.Count > 0)
                        {
                            // Add Optional Vehicle ID for Multi-Smart Contract Capability
                            DOSaleProduct existingSaleProduct = sale.GetSaleProduct(productClass, vehicle.VehicleId);
                            // The sold check is repeated after the user has chosen, against the
                            // product already on this vehicle for this class.
                            if (existingSaleProduct != null)
                            {
                                if (existingSaleProduct.WorkflowStatusEnum == WorkflowStatus.Sold ||
                                    existingSaleProduct.WorkflowStatusEnum == WorkflowStatus.PartiallySold)
                                {
                                    throw new ValidationException(Constants.ValidationSaleProductSoldCannotAdd);
                                }
                            }

                            // Add Selected Search Items --Hard Coded to Single Range -
                            DOSaleProduct saleProduct = bfTrade.CreateSaleProduct(sale, (DOProduct)productSearch.SelectedProducts[0]);
                            // The vehicle id ties the new product to this vehicle, so each vehicle
                            // can carry its own product of the class.
                            saleProduct.VehicleId = vehicle.VehicleId;

                            // Add DOSaleProduct to Sale
                            bool removed = this.ShowVSCProduct(saleProduct, false);
                            if (!removed)
                            {
                                sale.AddSaleProduct(saleProduct);
                            }

                            // A save from the qualify screen leads to a full rebind. Otherwise a
                            // kept product updates only its own row in the vehicle view, plus the
                            // summary.
                            if (this.PrequalifyRequested)
                            {
                                this.Rebind(sale);
                                this.VerifySaleContactOwnership(sale);
                            }
                            else if (!removed)
                            {
                                // Complex Slave Detail/ Header Control - As Is
                                this.tabPreFIVehicle.BindSaleProduct(saleProduct);

                                this.BindTabViewOnly(sale, this.salSalesSummary);
                            }
                        }
                    }
                }
                else if (eventArgs.Command == Constants.ButtonProductLevel4WarrantyRemove || eventArgs.Command == Constants.ButtonProductLevel4ProtectionRemove ||
                         eventArgs.Command == Constants.ButtonProductLevel4MaintenanceRemove || eventArgs.Command == Constants.ButtonProductLevel4ExtendedRemove)
                {
                    // Level-4 remove uses the same class mapping as the add branch. The product is
                    // looked up by class and by the vehicle id carried in eventArgs.Id.
                    ProductClass productClass = ProductClass.Undefined;
                    if (eventArgs.Command == Constants.ButtonProductLevel4WarrantyRemove)
                    {
                        productClass = ProductClass.Warranty;
                    }
                    else if (eventArgs.Command == Constants.ButtonProductLevel4ProtectionRemove)
                    {
                        productClass = ProductClass.Protection;
                    }
                    else if (eventArgs.Command == Constants.ButtonProductLevel4MaintenanceRemove)
                    {
                        productClass = ProductClass.Maintenance;
                    }
                    else if (eventArgs.Command == Constants.ButtonProductLevel4ExtendedRemove)
                    {
                        productClass = ProductClass.WarrantyExtended;
                    }
                    else
                    {                        
                        throw new ValidationException(Constants.ValidationSaleProductExtraMode);
                    }

                    DOSaleProduct saleProduct = sale.GetSaleProduct(productClass, eventArgs.Id);
                    if (saleProduct != null)
                    {
                        DialogResult result = this.ShowMessageRemoveConfirm(saleProduct);
                        if (result == DialogResult.Yes)
                        {
                            // After the product is removed, BindSaleProduct is still called with
                            // that product so the vehicle view updates its protections total.
                            sale.SaleProducts.Remove(saleProduct);

                            // Refresh Protections Total
                            this.tabPreFIVehicle.BindSaleProduct(saleProduct);

                            this.BindTabViewOnly(sale, this.salSalesSummary);
                        }
                    }
                }
                #endregion
                // Sale Product - Shield Request Sent
                #region Sale Product - Shield Request Sent
                else if(eventArgs.Command == Constants.ButtonSaleProductShieldRequestEdit)
                {
                    // Positional Assets
                    this.Fill(this.CurrentDataObject);

                    // Business Logic Layer and ObjectType
                    BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                    // Shield-request edit fills the form and then validates the original against
                    // the current sale. Any message aborts the branch with a ValidationException
                    // before anything else happens.
                    DOSale dataObject = this.OriginalDataObject as DOSale;
                    DOSale dataObjectCurrent = this.CurrentDataObject as DOSale;

                    // Begin Discover Dependencies: Insurance,  Product, Status

                    string validateMessage = bfTrade.ValidateSale(dataObject, dataObjectCurrent);

                    if (!String.IsNullOrWhiteSpace(validateMessage))
                    {
                        throw new ValidationException(validateMessage);
                    }

                    // The rest runs only when the event carries a sale vehicle. Otherwise the
                    // branch ends after the validation.
                    DOSaleVehicle saleVehicle = eventArgs.DataObject as DOSaleVehicle;
                    if (saleVehicle != null)
                    {
                        // Buildout Call Back
                        BFDealerzone bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);
                        // Get Dealer Requirements
                        DOConfigForm configForm = bfDealerzone.GetValidationRequirements(ProductClass.Maintenance);

                        // Handle Work Flow Exceptions
                        DOSaleProduct tempPrequalifySaleProduct = new DOSaleProduct();
                        // As in the level-4 path, a temporary Maintenance product is built for
                        // this vehicle and linked to the vehicle's sale.
                        tempPrequalifySaleProduct.VehicleId = saleVehicle.VehicleId;
                        tempPrequalifySaleProduct.Sale = saleVehicle.Sale;

                        tempPrequalifySaleProduct.Product = new DOProduct();
                        tempPrequalifySaleProduct.Product.ProductClass = ProductClass.Maintenance;

                        DOSaleProduct comparePrequalifySaleProduct = dataObjectCurrent.GetSaleProduct(ProductClass.Maintenance);

                        // If the sale's current Maintenance product reference name begins with the
                        // dealer's insurance prefix, that reference is reused. Otherwise the user
                        // chooses from up to five related references.
                        string insurancePrefix = bfDealerzone.GetInsurancePrefix();
                        if (comparePrequalifySaleProduct != null &&
                            comparePrequalifySaleProduct.Product.ProductRefEnum.ToString().StartsWith(insurancePrefix))
                        {
                            tempPrequalifySaleProduct.Product.ProductRefEnum = comparePrequalifySaleProduct.Product.ProductRefEnum;
                        }
                        else // Override
                        {
                            List<ProductRefEnum> productProductRefEnums = new List<ProductRefEnum>();

                            if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.NCUP_GAPG))
                            {
                                productProductRefEnums.Add(ProductRefEnum.NCUP_GAPG);
                            }
                            if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_NewCarUP))
                            {
                                productProductRefEnums.Add(ProductRefEnum.G_NewCarUP);
                            }
                            if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_ECUP))
                            {
                                productProductRefEnums.Add(ProductRefEnum.G_ECUP);
                            }
                            if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_TIP))
                            {
                                productProductRefEnums.Add(ProductRefEnum.G_TIP);
                            }
                            if (configForm.RelatedProductRefEnums.Exists(product => product == ProductRefEnum.G_365Prot))
                            {
                                productProductRefEnums.Add(ProductRefEnum.G_365Prot);
                            }

                            // More than one candidate means the user picks, and cancelling aborts
                            // the edit. Otherwise the single candidate, or the enum default when
                            // there is none, is used.
                            if (productProductRefEnums.Count > 1)
                            {
                                PassengerSaleProductPreQualify preQualifyUI = new PassengerSaleProductPreQualify(
                                    this.CurrentUserContext, tempPrequalifySaleProduct, WorkflowAction.Quote, configForm, productProductRefEnums.ToArray());
                                if (preQualifyUI.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                tempPrequalifySaleProduct.Product.ProductRefEnum =
                                    productProductRefEnums.FirstOrDefault<ProductRefEnum>();
                            }
                        }

                        // UI Separator
                        // Step 1: Keep the selected product reference
                        if (tempPrequalifySaleProduct != null)
                            if (tempPrequalifySaleProduct.Product != null 
                                && tempPrequalifySaleProduct.Product.ProductRefEnum != ProductRefEnum.Undefined)
                        {
                            // The chosen reference is copied to the current sale only when it is
                            // not Undefined.
                            dataObjectCurrent.ProductRefEnum =
                                tempPrequalifySaleProduct.Product.ProductRefEnum;
                        }

                        PassengerSaleProductQualify appSaleProduct 
                            = new PassengerSaleProductQualify(this.CurrentUserContext, 
                            tempPrequalifySaleProduct, 
                            WorkflowAction.Quote, configForm);
                        // Registration is turned off, and validation errors are bypassed, for this
                        // qualify screen.
                        appSaleProduct.DisableRegisterSaleProduct = true;

                        // Override Validation Process
                        appSaleProduct.BypassValidationErrors = true; // Third Party Service Dependencies

                        // OK saves the sale through BFTrade immediately, without going through the
                        // form's Save, and then rebinds every view from the current sale.
                        if (appSaleProduct.ShowDialog(this) == DialogResult.OK)
                        {                            
                            // Apply Contract Locally To Sale
                            bfTrade.SaveSale(dataObject, dataObjectCurrent);

                            this.Rebind(dataObjectCurrent);   
                        }
                    }
                }
                #endregion
                #region Sale Finance Commands
                else if (eventArgs.Command == Constants.ButtonSaleFinanceEdit)
                {
                    // The finance dialog edits sale.SaleFinance. Its result is ignored and no view
                    // is rebound afterwards.
                    PassengerSaleFinance appSaleFinance 
                        = new PassengerSaleFinance(this.CurrentUserContext, sale.SaleFinance);
                    appSaleFinance.ShowDialog(this);
                }
                #endregion
                #region Sale Vehicle Edit Commands
                else if (eventArgs.Command == Constants.ButtonSaleVehicleInventoryEdit) // Edit Sale Vehicle Inventory
                {
                    // The sale vehicle is found by eventArgs.Id and its Vehicle is replaced with a
                    // freshly loaded copy before the edit form opens.
                    DOSaleVehicle saleVehicle = (DOSaleVehicle)sale.SaleVehicles.Get(eventArgs.Id);

                    BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                    saleVehicle.Vehicle = bfVehicle.SelectVehicle(saleVehicle.VehicleId, true);

                    VehicleFormBase vehicleForm = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, saleVehicle.Vehicle);
                    if (vehicleForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // After OK the facade populates the edited vehicle's derived values, and
                        // then the vehicle view and the summary are refreshed.
                        bfVehicle.PopulateVehicle(saleVehicle.Vehicle);
                        this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                        this.BindTabViewOnly(sale, this.salSalesSummary);
                    }
                }
                else if (eventArgs.Command.StartsWith(Constants.ButtonSaleVehicleTemplateAdd)) // Add Sale Vehicle Template
                {
                    // The command text is the template-add prefix followed by a template id. The
                    // suffix must be 36 characters, the length of Guid.Empty in its default
                    // hyphenated form. Example: prefix plus a 36-character id is parsed. A
                    // 32-character id without hyphens fails the length check and the command is
                    // ignored.
                    int length = eventArgs.Command.Length - Constants.ButtonSaleVehicleTemplateAdd.Length;
                    Guid newGuid = Guid.Empty;

                    if (length == newGuid.ToString().Length)
                    {
                        Guid vehicleTemplateId = new Guid(eventArgs.Command.Substring(Constants.ButtonSaleVehicleTemplateAdd.Length));
                        DOVehicleTemplate vehicleTemplate = this.GetBFVehicle(this.CurrentUserContext).SelectVehicleTemplate(vehicleTemplateId);

                        // Basics is filled before the template vehicle is created, as in the other
                        // add-vehicle branches.
                        this.tabPreFIBasics.Fill(sale);

                        DialogResult result = this.DialogUISaleVehicleAdd(sale, vehicleTemplate);
                        if (result == DialogResult.OK)
                        {
                            this.BindTabViewOnly(sale, this.tabPreFIVehicle);
                            this.BindTabViewOnly(sale, this.salSalesSummary);
                        }
                    }
                }
                #endregion
                // Sale Report Commands
                #region Sale Report Commands
                else if (eventArgs.Command.StartsWith(Constants.CommandQuoteReport))
                {
                    // Fills the form so the report sees the latest edits, then loads the
                    // opportunity quote report spec and launches it for the current sale.
                    this.Fill(this.CurrentDataObject);

                    // Prepare & Execute Report Spec
                    BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
                    BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                    DOReportSpec spec = bfEnv.SelectReportSpec(ExternalConstants.ReportSpecId_OpportunityQuote);
                    this.CommandReportLaunch(spec, (DOSale)this.CurrentDataObject);
                }
                #endregion
                // Sale Transfer Commands
                #region Sale Transfer Commands
                else if (eventArgs.Command.StartsWith(Constants.CommandSaleFinanceApplicationQuickQuote) ||
                        eventArgs.Command.StartsWith(Constants.CommandSaleOpen))
                {
                    #region Validate

                    // A transfer needs a stored sale and a modal form. Otherwise a stop message is
                    // shown and nothing is saved.
                    if (((DOBaseGeneric)this.CurrentDataObject).PersistenceStatus == ObjectPersistenceStatus.New)
                    {
                        this.ShowMessage(Constants.MessageCertegyDMSGlobalCaption,
                            Constants.MessageCertegyDMSNeedsSaved, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    if (!base.Modal)
                    {
                        this.ShowMessage(Constants.MessageCertegyDMSGlobalCaption,
                            Constants.MessageCertegyDMSNotQuickchange, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    #endregion

                    // This is to prevent validation screens and issues from showing/ occuring
                    // on the quote form before we have a chance to transfer the sale
                    // By immediately saving a modal app, we are "waiting" until we know whether this form has
                    // succeeded by firing off a command to the launching form
                    this.Save();
                    // CurrentCommand and Retry are set only after Save returns. Setting
                    // DialogResult closes the modal form, and the launching form reads
                    // CurrentCommand to carry out the transfer.
                    this.CurrentCommand = eventArgs.Command;
                    this.DialogResult = DialogResult.Retry;
                }
                #endregion
            }
        }

        /// <summary>
        /// Adapts the bottom report button's Click event to a report command, so the button goes
        /// through the same cursor wrapper and dispatcher as the menu and toolbar items.
        /// </summary>
        private void CommandReportQuote(object pSender, System.EventArgs e_Cxld)
        {
            CommandEventArgs args = new CommandEventArgs(Constants.CommandQuoteReport);
            this.CommandHandlerFormModeGrids(pSender, args);
        }

        /// <summary>
        /// This routine displays the vehicle product ui.
        /// Product validation is performed and has been placed here to make it easier to read. All product
        /// commands must go thru this routine. Prequalification is called from this routine.
        /// </summary>
        /// <param name="saleProduct">The sale product to display to the user.</param>
        /// <param name="addProduct">if true, the product is being added otherwise it is being modified.</param>
        /// <returns>Returns true if the product needs to be removed from the vehicle otherwise false.</returns>
        private bool ShowVSCProduct(DOSaleProduct saleProduct, bool addProduct)
        {
            // The flag is reset first so it shows only requests made by this call's qualify
            // screens. Qualification runs only for a product with a defined reference while
            // MultiColumnSplits is active. Otherwise the method returns false and the caller keeps
            // the product.
            this.PrequalifyRequested = false;
            if (saleProduct.Product != null && saleProduct.Product.ProductRefEnum != ProductRefEnum.Undefined &&
                this.GetBFInterface(this.CurrentUserContext).SelectExtensionSpec(ExtenSpecKey.MultiColumnSplits).Active)
            {
                bool aaaTic = false;
                BFDealerzone bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);

                // A NCUP_GAPG product with the PreQualplus flag always takes the add path, even
                // when the caller is modifying it.
                if (saleProduct.Product.ProductRefEnum == ProductRefEnum.NCUP_GAPG && saleProduct.Product.ProductFlags.HasFlag(ProductFlags.PreQualplus))
                {
                    addProduct = true;
                }

                if (!addProduct)
                {
                    // When modifying, a zero purchase or sale amount leads to a question. For
                    // example PurAmount 0 with SaleAmount 500 asks, and Yes sends the product
                    // through qualification as if it were being added.
                    if (saleProduct.PurAmount == 0 || saleProduct.SaleAmount == 0)
                    {
                        aaaTic = (this.ShowMessage(Constants.MessageErrorCaption, Constants.QuestionVehicleProductAdd, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                }

                if (addProduct || aaaTic)
                {
                    // Pre-Populate Vehicle Requirements Configurations
                    DOConfigForm configForm = bfDealerzone.GetValidationRequirements(saleProduct, WorkflowAction.Quote);

                    PassengerSaleProductQualify productPreQualifyScreen = null;
                    // True from PreQualifyProduct means the product must not be kept, and the
                    // caller then does not add it.
                    if (this.PreQualifyProduct(saleProduct, configForm, ref productPreQualifyScreen))
                    {
                        return true;
                    }

                    // The quoted confirmation is shown unless the last qualify screen returned a
                    // quote that requires a referral. A referral has already shown its own message
                    // or caused the product to be dropped.
                    if (productPreQualifyScreen == null || productPreQualifyScreen.QuoteResult == null ||
                        !productPreQualifyScreen.QuoteResult.RequiresReferral)
                    {
                        this.ShowMessage(Constants.MessageConfirmationCaption, Constants.MessageVehicleProductQuoted,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the qualify screen and follows its outcome. It returns true, meaning drop the
        /// product, when the screen is cancelled or a referral comes without a policy id. It
        /// returns false, meaning keep it, for a referral with a policy id, an approved quote
        /// accepted by the user, or no quote result.
        /// </summary>
        private bool PreQualifyProduct(DOSaleProduct saleProduct, DOConfigForm configForm, ref PassengerSaleProductQualify productPreQualifyScreen)
        {
            Cursor currentCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The screen is built under a wait cursor, and the previous cursor comes back
                // before it is shown. The ref parameter lets the caller see the last screen
                // opened, including one opened by a recursive call.
                productPreQualifyScreen = new PassengerSaleProductQualify(this.CurrentUserContext, saleProduct, WorkflowAction.Quote, configForm);

                // Save requests from inside the screen reach OnPrequalifyRequest, which sets
                // PrequalifyRequested for the caller.
                productPreQualifyScreen.CommandInvoked += new CommandInvokedEventHandler(OnPrequalifyRequest);
            }
            finally
            {
                Cursor.Current = currentCursor;
            }

            try
            {
                if (productPreQualifyScreen.ShowDialog(this) != DialogResult.OK)
                {
                    return true;
                }

                // Unsubscribing here and again in finally causes no error. Removing a delegate
                // that is no longer attached does nothing, and a new delegate for the same target
                // and method matches the one attached earlier.
                productPreQualifyScreen.CommandInvoked -= new CommandInvokedEventHandler(OnPrequalifyRequest);
                if (productPreQualifyScreen.QuoteResult != null)
                {
                    if (productPreQualifyScreen.QuoteResult.RequiresReferral)
                    {
                        if (!String.IsNullOrWhiteSpace(productPreQualifyScreen.QuoteResult.ReferralPolicyId))
                        {
                            this.ShowMessage(StringResources.MessageReferralCaption,
                                productPreQualifyScreen.QuoteResult.ReferredMessage + Environment.NewLine + Environment.NewLine +
                                StringResources.ReferralNumber + productPreQualifyScreen.QuoteResult.ReferralPolicyId,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // A referral that carries a policy id shows the referral message and
                            // number, and the product is kept.
                            return false;
                        }

                        // A referral without a policy id drops the product.
                        return true;
                    }

                    // approved quote, display quote
                    PassengerSaleProductQuote pv = new PassengerSaleProductQuote(this.CurrentUserContext, saleProduct, WorkflowAction.Quote, configForm, productPreQualifyScreen.QuoteResult);
                    // An approved quote is shown in the quote view. OK keeps the product. Any
                    // other result reopens a new qualify screen by calling this method again, and
                    // this repeats until the user accepts a quote, cancels qualification, or
                    // receives a referral.
                    if (pv.ShowDialog(this) == DialogResult.OK)
                    {
                        // Product approved, stop
                        return false;
                    }

                    // quote isn't approved, display the window that requested the quote
                    return this.PreQualifyProduct(saleProduct, configForm, ref productPreQualifyScreen);
                }

                // A screen that returns OK without a quote result keeps the product.
                return false;
            }
            finally
            {
                productPreQualifyScreen.CommandInvoked -= new CommandInvokedEventHandler(OnPrequalifyRequest);
            }
        }

        /// <summary>
        /// This routine is call when the sale product screen is processing requests made by the user.
        /// </summary>
        /// <param name="sender">The associated sender class (PassengerSaleProductQualify)</param>
        /// <param name="args">The associated arguments passed</param>
        private void OnPrequalifyRequest(object sender, CommandEventArgs args)
        {
            // Only a CommandQuoteSave from the qualify screen, while a sale is loaded, sets the
            // flag. Every other command from that screen is ignored here.
            if (this.CurrentDataObject is DOSale && args.Command == Constants.CommandQuoteSave)
            {
                this.PrequalifyRequested = true;
            }
        }

        /// <summary>
        /// Saves the contacts and vehicles related to the sale.
        /// </summary>
        /// <param name="sale">The sale to update</param>
        private void VerifySaleContactOwnership(DOSale sale)
        {
            // Saves each sale customer, passing null as the original. For a person, the second
            // contact of every employee relation is saved before the person. Then each vehicle in
            // SaleVehicleSaleCol is saved.
            BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);

            // Sale Customers  Contact + Company -- Contact & Company
            foreach (DOSaleCustomer saleCustomer in sale.SaleCustomers)
            {
                // Handle Family Tree
                if (saleCustomer.Customer.ContactClass == ContactClass.Person)
                {
                    foreach (DOContactRelation relation in saleCustomer.Customer.GetEmployeeRelations())
                    {
                        bfCompany.SaveContactBase(null, relation.SecondContact);
                    }
                }

                bfCompany.SaveContactBase(null, saleCustomer.Customer);
            }

            // Sale Vehicles
            BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
            // Vehicles are saved from SaleVehicleSaleCol, not from SaleVehicles, which the add and
            // remove paths change.
            foreach (DOSaleVehicle saleVehicle in sale.SaleVehicleSaleCol)
            {
                bfVehicle.SaveVehicle(null, saleVehicle.Vehicle);
            }
        }

        /// <summary>
        /// This is the fill routine for all sales forms. This routine allows
        /// for the copying of the user first into current screen controls and then
        /// fills the dataobject automatically.
        /// </summary>
        /// <param name="dataObject">The dataobject being filled.</param>
        /// <param name="control">The view being bound.</param>
        private void BindTabViewOnly(DOSale dataObject, AppViewBase control)
        {
            // Populate View from User
            control.Fill(dataObject);

            // Populate User from Control to Property
            control.Bind(dataObject);
        }

        #region Application UI Routines
        /// <summary>
        /// Handles the contact search's request to create a contact by handing the command
        /// arguments to Home.CreateForm, which returns the form to open.
        /// </summary>
        private AppFormBase CommandTradeCreate(object pSender, CommandEventArgs pArgs_Cxld)
        {
            return Home.CreateForm(this.CurrentUserContext, pArgs_Cxld);
        }

        #endregion

        /// <summary>
        /// Searches for vehicles and adds the new ones to the sale. Trade searches look for Sold
        /// vehicles and inventory searches for New ones. The result returned is the search
        /// dialog's, not that of any vehicle form opened along the way.
        /// </summary>
        DialogResult DialogUISaleVehicleAdd(DOSale sale, SaleVehicleType saleVehicleType)
        {
            BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

            VehicleSearchDialog vehicleSelect = new VehicleSearchDialog(this.CurrentUserContext);
            // A trade search looks for vehicles in the Sold state, and an inventory search
            // looks for New (unsold) ones.
            vehicleSelect.SearchSoldState = (saleVehicleType == SaleVehicleType.Trade ? VehicleSoldState.Sold : VehicleSoldState.New);

            DialogResult dialogResult = vehicleSelect.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                DOBaseCollection selectedVehicles = new DOBaseCollection();

                // Ids already on the sale are skipped, so picking a vehicle twice does not add it
                // twice.
                foreach (Guid vehicleId in vehicleSelect.SelectedVehicleIds)
                {
                    if (!sale.SaleVehiclesContains(vehicleId))
                    {
                        DOVehicle vehicle = bfVehicle.SelectVehicle(vehicleId, true);

                        // A Closed vehicle can join only a trade. The user may copy it into a new
                        // trade vehicle, which opens its own vehicle form. The copy goes into the
                        // prompt list even if that form is cancelled. A Closed vehicle picked
                        // during an inventory search is skipped.
                        if (vehicle.VehicleStatus.Member == (Int32)VehicleStatus.Closed) // is Sold
                        {
                            if (saleVehicleType == SaleVehicleType.Trade)
                            {
                                if (ShowMessage(Constants.MessageSaleVehicleInventoryCaption,
                                    string.Format(Constants.MessageSaleVehicleInventoryCopy, vehicle.Caption),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    DOVehicle vehicleTradeClone = bfVehicle.CreateVehicle(vehicle.VehicleClass, VehiclePurchaseType.Trade, sale.CompanyId);
                                    bfVehicle.InitializeVehicle(vehicleTradeClone, vehicle);

                                    this.DialogUISaleVehicleAdd(sale, SaleVehicleType.Trade, vehicleTradeClone);

                                    selectedVehicles.Add(vehicleTradeClone);
                                }
                            }
                        }
                        else
                        {
                            // Create Sale Vehicle
                            DOSaleVehicle saleVehicle = bfTrade.CreateSaleVehicle(sale, vehicle, saleVehicleType);

                            // Add Child To Header
                            sale.SaleVehicles.Add(saleVehicle);

                            // Vehicles that are not closed become sale vehicles directly, with no
                            // vehicle form.
                            selectedVehicles.Add(vehicle);
                        }
                    }
                }

                // Comment Appraisal Prompt
                bfTrade.PopulateSaleVehicleAddedPrompt(sale, selectedVehicles);
            }

            return dialogResult;
        }



        /// <summary>
        /// Creates an empty vehicle of the given class, with a Trade or Inventory purchase type to
        /// match the sale vehicle type, and passes it to the vehicle-form path.
        /// </summary>
        DialogResult DialogUISaleVehicleAddClass(DOSale sale, SaleVehicleType saleVehicleType, VehicleClass vehicleClass)
        {
            BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);

            DOVehicle vehicle = null;
            if (saleVehicleType == SaleVehicleType.Trade)
            {
                vehicle = bfVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.Trade, sale.CompanyId);
            }
            else
            {
                vehicle = bfVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.Inventory, sale.CompanyId);
            }

            return this.DialogUISaleVehicleAdd(sale, saleVehicleType, vehicle);
        }

        /// <summary>
        /// The template decides the sale vehicle type. A vehicle whose PurchaseType member equals
        /// Trade becomes a trade sale vehicle, and any other becomes an inventory one.
        /// </summary>
        DialogResult DialogUISaleVehicleAdd(DOSale sale, DOVehicleTemplate vehicleTemplate)
        {
            BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);

            DOVehicle vehicle = bfVehicle.CreateVehicle(vehicleTemplate, sale.CompanyId);
            SaleVehicleType saleVehicleType = (vehicle.PurchaseType.Member == (Int32)VehiclePurchaseType.Trade ? SaleVehicleType.Trade : SaleVehicleType.Inventory);

            return this.DialogUISaleVehicleAdd(sale, saleVehicleType, vehicle);
        }

        /// <summary>
        /// Fills in sale-related fields, opens the vehicle form, and only on OK attaches the
        /// vehicle to the sale and updates the prompt. On cancel the vehicle is not added to the
        /// sale.
        /// </summary>
        DialogResult DialogUISaleVehicleAdd(DOSale sale, SaleVehicleType saleVehicleType, DOVehicle vehicle)
        {
            // Populate Relative Sale Dates
            BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
            if (saleVehicleType == SaleVehicleType.Trade)
            {
                // Trade vehicles take the sale's company, and the sale date as both purchase and
                // yard-arrival date. The appraiser is set to the sales person only when the
                // configuration names the sales person as default appraiser.
                vehicle.CompanyId = sale.CompanyId;
                vehicle.PurchaseDate = sale.SaleDate;
                vehicle.YardArrivalDate = sale.SaleDate;

                // Check Appraiser Options
                DOConfigContainer config = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigContainer();
                if ((VehicleTradeDefaultAppraiser)config.VehicleTradeDefaultAppraiser == VehicleTradeDefaultAppraiser.SalesPerson)
                {
                    vehicle.AppraisedBy = sale.SalesPersonId;
                }
            }
            else
            {
                vehicle.CompanyId = sale.CompanyId;
            }
            // Initialization runs after those fields are set, so it can work with the sale's
            // company and dates.
            bfVehicle.InitializeVehicle(vehicle);

            VehicleFormBase vehicleForm = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, vehicle);
            DialogResult dialogResult = vehicleForm.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

                // Create Sale Vehicle for Vehicle
                DOSaleVehicle saleVehicle = bfTrade.CreateSaleVehicle(sale, vehicle, saleVehicleType);

                // Add Sale Vehicle to Sale
                sale.SaleVehicles.Add(saleVehicle);

                // Comment Appraisal Prompt
                bfTrade.PopulateSaleVehicleAddedPrompt(sale, new DOBaseCollection { vehicle });
            }

            return dialogResult;
        }

        /// <summary>
        /// Only inventory removal is handled. Any other type returns Cancel without changing the
        /// sale.
        /// </summary>
        DialogResult DialogUISaleVehicleRemove(DOSale sale, SaleVehicleType saleVehicleType)
        {
            DialogResult dialogResult = DialogResult.Cancel;

            if (saleVehicleType == SaleVehicleType.Inventory)
            {
                DOBaseCollection saleVehicles = this.tabPreFIVehicle.GetSelectedSaleVehicles();
                dialogResult = this.ShowMessageRemoveConfirm(saleVehicles);
                if (dialogResult == DialogResult.Yes)
                {
                    // Removes the selected vehicles and then the sale products linked to them, so
                    // no product is left pointing at a removed vehicle.
                    sale.SaleVehicles.Remove(saleVehicles);

                    // Remove SaleProducts of SaleVehicles
                    sale.RemoveSaleProducts(saleVehicles);
                }
            }

            return dialogResult;
        }

        #region Sale Addresses
        /// <summary>
        /// Searches passenger and customer contacts and lets the user create a client from inside
        /// the dialog. Contacts already on the sale are skipped.
        /// </summary>
        DialogResult DialogUIContactSearchMultiSelect(DOSale sale)
        {
            this.GetBFCompany(this.CurrentUserContext);
            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

            ContactSearchDialog searchSale = new ContactSearchDialog(this.CurrentUserContext,
                ContactType.Passenger | ContactType.Customer, ContactType.Passenger | ContactType.Customer);
            searchSale.CanAddContact = true;
            searchSale.CanAddContactType = ContactType.Client; // Add Client First
            searchSale.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(CommandTradeCreate);

            DialogResult dialogResult = searchSale.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                foreach (Guid contactId in searchSale.SelectedCustomerIds)
                {
                    if (!sale.SaleCustomersContains(contactId))
                    {
                        DOSaleCustomer saleCustomer = bfTrade.CreateSaleCustomer(sale, contactId);
                        sale.SaleCustomers.Add(saleCustomer);

                        DOContact contact = saleCustomer.Customer as DOContact;
                        // The spouse offer appears only for a person whose spouse is not yet on
                        // the sale. Example: select A and A's spouse B. If the user answers Yes
                        // while A is processed, B is added then and skipped later. If No, B is
                        // still added when the loop reaches B's own id.
                        if (contact != null && contact.Spouse != null &&
                            !sale.SaleCustomersContains(contact.Spouse.ContactId))
                        {
                            if (ShowMessage(Constants.MessageConfirmationCaption,
                                    string.Format(Constants.MessageCompanyLinkPersonSpouse,
                                        contact.Spouse.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                == DialogResult.Yes)
                            {
                                DOSaleCustomer saleCustomerSpouse = bfTrade.CreateSaleCustomer(sale, contact.Spouse);

                                sale.SaleCustomers.Add(saleCustomerSpouse);
                            }
                        }
                    }
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// The new client contact starts with the sale's referral method and the sales person as
        /// account owner. On OK it joins the sale as a customer, with the same spouse offer as the
        /// search.
        /// </summary>
        DialogResult DialogUISaleContactCreate(DOSale sale)
        {
            DOContact contact = this.GetBFCompany(this.CurrentUserContext).CreateContact( ContactType.Client);
            contact.ReferralMethodId = sale.ReferralMethodId;
            contact.AccountOwnerId = sale.SalesPersonId;

            ContactForm form = new ContactForm(this.CurrentUserContext, contact);

            DialogResult dialogResult = form.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

                // Create Sale Customer for Person Contact
                DOSaleCustomer saleCustomer = bfTrade.CreateSaleCustomer(sale, contact);

                // Add Sale Customer to Sale
                sale.SaleCustomers.Add(saleCustomer);

                DOContact saleContact = saleCustomer.Customer as DOContact;
                if (saleContact != null && saleContact.Spouse != null &&
                    !sale.SaleCustomersContains(saleContact.Spouse.ContactId))
                {
                    if (ShowMessage(Constants.MessageConfirmationCaption,
                            string.Format(Constants.MessageCompanyLinkPersonSpouse,
                                saleContact.Spouse.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        DOSaleCustomer saleCustomerSpouse = bfTrade.CreateSaleCustomer(sale, saleContact.Spouse);

                        sale.SaleCustomers.Add(saleCustomerSpouse);
                    }
                }

                // The sale's referral method is filled in from the contact only when the sale has
                // none. Example: the sale is empty and the user sets X in the contact form, so the
                // sale gets X. A referral already on the sale is kept.
                if (sale.ReferralMethodId == Guid.Empty && contact.ReferralMethodId != Guid.Empty)
                {
                    sale.ReferralMethodId = contact.ReferralMethodId;
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// Works like contact creation but for a company, so there is no spouse offer. The referral
        /// method is filled in the same way.
        /// </summary>
        DialogResult DialogUISaleCompanyCreate(DOSale sale)
        {
            DOCompany contact = this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Client);
            contact.ReferralMethodId = sale.ReferralMethodId;
            contact.AccountOwnerId = sale.SalesPersonId;

            CompanyForm form = new CompanyForm(this.CurrentUserContext, contact);

            DialogResult dialogResult = form.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

                // Create Sale Customer for Company Contact
                DOSaleCustomer saleCustomer = bfTrade.CreateSaleCustomer(sale, contact);

                // Add Sale Customer to Sale
                sale.SaleCustomers.Add(saleCustomer);

                if (sale.ReferralMethodId == Guid.Empty && contact.ReferralMethodId != Guid.Empty)
                {
                    sale.ReferralMethodId = contact.ReferralMethodId;
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// Removes the customers selected in the basics view after a delete confirmation. The
        /// result is passed back so the caller refreshes only on Yes.
        /// </summary>
        DialogResult DialogUIContactAddressRemove(DOSale sale)
        {
            DOBaseCollection saleCustomers = this.tabPreFIBasics.GetSelectedSaleCustomers();
            DialogResult dialogResult = this.ShowMessageDeleteConfirm(saleCustomers);
            if (dialogResult == DialogResult.Yes)
            {
                // Remove Sale Customer from Sale
                sale.SaleCustomers.Remove(saleCustomers);
            }

            return dialogResult;
        }

        /// <summary>
        /// Edits only the first selected customer. A customer with an empty CustomerId, or no
        /// selection at all, returns Cancel. Otherwise the contact is reloaded onto the sale
        /// customer and opened in a person or company form.
        /// </summary>
        DialogResult DialogUIContactAddressEdit(DOSale sale)
        {
            BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);

            DialogResult dialogResult = DialogResult.Cancel;

            DOBaseCollection saleCustomers = this.tabPreFIBasics.GetSelectedSaleCustomers();
            if (saleCustomers != null && saleCustomers.Count > 0)
            {
                DOSaleCustomer saleCustomer = (DOSaleCustomer)saleCustomers[0];

                if (saleCustomer.CustomerId != Guid.Empty)
                {
                    saleCustomer.Customer = bfCompany.SelectContactBase(saleCustomer.CustomerId, true);
                    DOContact saleCustomerContact = saleCustomer.Customer as DOContact;
                    DOCompany saleCustomerCompany = saleCustomer.Customer as DOCompany;
                    if (saleCustomerContact != null)
                    {
                        ContactForm form = new ContactForm(this.CurrentUserContext, saleCustomerContact);
                        dialogResult = form.ShowDialog(this);
                    }
                    else if (saleCustomerCompany != null)
                    {
                        CompanyForm form = new CompanyForm(this.CurrentUserContext, saleCustomerCompany);
                        dialogResult = form.ShowDialog(this);
                    }
                }
            }

            return dialogResult;
        }
        #endregion

        #region SaleProducts
        /// <summary>
        /// This routine is used to handle an add request made by a product that has an external source for creating
        /// a product.
        /// </summary>
        /// <param name="sale">The parent sale for the product.</param>
        /// <param name="isExternal">if true, the product is being added from an external source otherwise it is from a non-external source.</param>
        /// <returns>Returns the dialog result.</returns>
        DialogResult DialogUISaleProductAdd(DOSale sale, bool isExternal)
        {
            // External add creates a catalog product with undefined class and subclass, saves it
            // to the catalog on OK, and then adds a sale product that refers to its id.
            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

            if (isExternal)
            {
                DOProduct product = bfTrade.CreateProduct(ProductClass.Undefined, ProductSubClass.Undefined);

                EditProductDialog editProduct = new EditProductDialog(this.CurrentUserContext, product);

                DialogResult dialogResult1 = editProduct.ShowDialog(this);
                if (dialogResult1 == DialogResult.OK)
                {
                    // Save Catalog Product
                    bfTrade.SaveProduct(null, product);

                    // Create SaleProduct for Catalog Product
                    DOSaleProduct saleProduct = bfTrade.CreateSaleProduct(sale, product.ProductId);

                    // Add SaleProduct to Sale
                    sale.AddSaleProduct(saleProduct);
                }

                return dialogResult1;
            }
            else
            {
                // Non-external add starts from a sale product with no catalog product
                // (Guid.Empty). After OK the facade populates it before it is added. On cancel it
                // is never added.
                DOSaleProduct saleProduct = bfTrade.CreateSaleProduct(sale, Guid.Empty);
                {
                    PassengerSaleProduct appSaleProduct = new PassengerSaleProduct(this.CurrentUserContext, saleProduct);

                    DialogResult dialogResult1 = appSaleProduct.ShowDialog(this);
                    if (dialogResult1 == DialogResult.OK)
                    {
                        this.GetBFTrade(this.CurrentUserContext).PopulateSaleProduct(saleProduct);

                        // Add SaleProduct to Sale
                        sale.AddSaleProduct(saleProduct);
                    }

                    return dialogResult1;
                }
            }
        }

        /// <summary>
        /// The product search's own commands are sent back into the dispatcher, so they act on this
        /// sale while the search is still open. On OK every selected product id is added.
        /// </summary>
        DialogResult DialogUISaleProductSearch(DOSale sale)
        {
            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

            ProductSearchDialog productSearch = new ProductSearchDialog(this.CurrentUserContext, (DOSale)this.CurrentDataObject, ProductClass.Undefined);
            productSearch.CommandInvoked += new CommandInvokedEventHandler(CommandHandlerFormModeGrids);

            DialogResult dialogResult = productSearch.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                // Add Selected Search Items
                foreach (Guid productId in productSearch.SelectedProductIds)
                {
                    DOSaleProduct saleProduct = bfTrade.CreateSaleProduct(sale, productId);

                    // Add DOSaleProduct to Sale
                    sale.AddSaleProduct(saleProduct);
                }
            }

            return dialogResult;
        }
        /// <summary>
        /// Removes the selected extras from SaleProducts after a delete confirmation.
        /// </summary>
        DialogResult DialogUISaleProductRemove(DOSale sale)
        {
            DOBaseCollection saleProducts = this.tabPreFIExtras.GetSelectedSaleProducts();
            DialogResult dialogResult = this.ShowMessageDeleteConfirm(saleProducts);
            if (dialogResult == DialogResult.Yes)
            {
                // Remove Items From Sale
                sale.SaleProducts.Remove(saleProducts);
            }

            return dialogResult;
        }

        /// <summary>
        /// Edits the first selected extra, and on OK the facade repopulates it. With nothing
        /// selected it returns Cancel.
        /// </summary>
        DialogResult DialogUISaleProductEdit(DOSale sale)
        {
            DialogResult dialogResult = DialogResult.Cancel;

            DOBaseCollection saleProducts = this.tabPreFIExtras.GetSelectedSaleProducts();
            if (saleProducts != null && saleProducts.Count > 0)
            {
                DOSaleProduct saleProduct = (DOSaleProduct)saleProducts[0];

                PassengerSaleProduct appSaleProduct = new PassengerSaleProduct(this.CurrentUserContext, saleProduct);
                dialogResult = appSaleProduct.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    this.GetBFTrade(this.CurrentUserContext).PopulateSaleProduct(saleProduct);
                }
            }

            return dialogResult;
        }
        #endregion
        #endregion

        #region Local Routines
        #region Referrals
        /// <summary>
        /// This property holds whether or not the user has requested a prequalification.
        /// </summary>
        private bool PrequalifyRequested
        {
            get { return this.bfPrequalify; }
            set { this.bfPrequalify = value; }
        }
        /// <summary>
        /// Backs PrequalifyRequested. OnPrequalifyRequest sets it, ShowVSCProduct resets it on
        /// entry, and the callers read it after ShowVSCProduct returns.
        /// </summary>
        private Boolean bfPrequalify = false;
        #endregion
        #endregion

        #region Component Designer
        /// <summary>
        /// Disposes the designer component container and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Docked controls are laid out from the last one added, so on the basics
        /// page tabPreFIBasics docks at the top at 3, tabPreFIVehicle below it at 3+220=223, and
        /// tabPreFIExtras fills from 223+268=491. The products page stacks insurance at 3, payment
        /// at 196 and notes at 422 the same way.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPageBasics = new System.Windows.Forms.TabPage();
            this.tabPreFIExtras = new PassengerQuoteProductExtras();
            this.tabPreFIVehicle = new PassengerQuoteVehicles();
            this.tabPreFIBasics = new PassengerQuoteBasics();
            this.tabPageProducts = new System.Windows.Forms.TabPage();
            this.tabPreFINotes = new PassengerQuoteNotes();
            this.tabPreFIPayment = new PassengerQuotePayments();
            this.tabPreFIProduct = new PassengerQuoteProductInsurance();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.salSalesSummary = new PassengerSaleSummary();
            this.salQuoteSummaryMode = new PassengerSaleSummaryMode();
            this.pnlMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPageBasics.SuspendLayout();
            this.tabPageProducts.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 696);
            this.pnlBottom.Size = new System.Drawing.Size(1148, 33);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabMain);
            this.pnlMain.Controls.Add(this.pnlSummary);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 49);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMain.Size = new System.Drawing.Size(1148, 647);
            this.pnlMain.TabIndex = 2;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPageBasics);
            this.tabMain.Controls.Add(this.tabPageProducts);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(3, 3);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(815, 641);
            this.tabMain.TabIndex = 0;
            // 
            // tabPageBasics
            // 
            this.tabPageBasics.Controls.Add(this.tabPreFIExtras);
            this.tabPageBasics.Controls.Add(this.tabPreFIVehicle);
            this.tabPageBasics.Controls.Add(this.tabPreFIBasics);
            this.tabPageBasics.Location = new System.Drawing.Point(4, 24);
            this.tabPageBasics.Name = "tabPageBasics";
            this.tabPageBasics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasics.Size = new System.Drawing.Size(807, 613);
            this.tabPageBasics.TabIndex = 0;
            this.tabPageBasics.Text = "Basics";
            this.tabPageBasics.UseVisualStyleBackColor = true;
            // 
            // tabPreFIExtras
            // 
            this.tabPreFIExtras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPreFIExtras.Location = new System.Drawing.Point(3, 491);
            this.tabPreFIExtras.Name = "tabPreFIExtras";
            this.tabPreFIExtras.Size = new System.Drawing.Size(801, 119);
            this.tabPreFIExtras.TabIndex = 2;
            this.tabPreFIExtras.CommandInvoked += new CommandInvokedEventHandler(this.tabPreFIExtras_CommandInvoked);
            // 
            // tabPreFIVehicle
            // 
            this.tabPreFIVehicle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPreFIVehicle.Location = new System.Drawing.Point(3, 223);
            this.tabPreFIVehicle.Name = "tabPreFIVehicle";
            this.tabPreFIVehicle.Size = new System.Drawing.Size(801, 268);
            this.tabPreFIVehicle.TabIndex = 1;
            this.tabPreFIVehicle.CommandInvoked += new CommandInvokedEventHandler(this.tabPreFIVehicle_CommandInvoked);
            // 
            // tabPreFIBasics
            // 
            this.tabPreFIBasics.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPreFIBasics.Location = new System.Drawing.Point(3, 3);
            this.tabPreFIBasics.Name = "tabPreFIBasics";
            this.tabPreFIBasics.Size = new System.Drawing.Size(801, 220);
            this.tabPreFIBasics.TabIndex = 0;
            this.tabPreFIBasics.CommandInvoked += new CommandInvokedEventHandler(this.tabPreFIBasics_CommandInvoked);
            // 
            // tabPageProducts
            // 
            this.tabPageProducts.Controls.Add(this.tabPreFINotes);
            this.tabPageProducts.Controls.Add(this.tabPreFIPayment);
            this.tabPageProducts.Controls.Add(this.tabPreFIProduct);
            this.tabPageProducts.Location = new System.Drawing.Point(4, 24);
            this.tabPageProducts.Name = "tabPageProducts";
            this.tabPageProducts.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProducts.Size = new System.Drawing.Size(807, 613);
            this.tabPageProducts.TabIndex = 8;
            this.tabPageProducts.Text = "Products";
            this.tabPageProducts.UseVisualStyleBackColor = true;
            // 
            // tabPreFINotes
            // 
            this.tabPreFINotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPreFINotes.Location = new System.Drawing.Point(3, 422);
            this.tabPreFINotes.Name = "tabPreFINotes";
            this.tabPreFINotes.Size = new System.Drawing.Size(801, 188);
            this.tabPreFINotes.TabIndex = 2;
            // 
            // tabPreFIPayment
            // 
            this.tabPreFIPayment.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPreFIPayment.FinanceApplicationVisible = false;
            this.tabPreFIPayment.Location = new System.Drawing.Point(3, 196);
            this.tabPreFIPayment.Name = "tabPreFIPayment";
            this.tabPreFIPayment.Size = new System.Drawing.Size(801, 226);
            this.tabPreFIPayment.TabIndex = 1;
            this.tabPreFIPayment.CommandInvoked += new CommandInvokedEventHandler(this.tabPreFIPayment_CommandInvoked);
            // 
            // tabPreFIProduct
            // 
            this.tabPreFIProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPreFIProduct.Location = new System.Drawing.Point(3, 3);
            this.tabPreFIProduct.Name = "tabPreFIProduct";
            this.tabPreFIProduct.Size = new System.Drawing.Size(801, 193);
            this.tabPreFIProduct.TabIndex = 0;
            this.tabPreFIProduct.CommandInvoked += new CommandInvokedEventHandler(this.tabPreFIProduct_CommandInvoked);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.salSalesSummary);
            this.pnlSummary.Controls.Add(this.salQuoteSummaryMode);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSummary.Location = new System.Drawing.Point(818, 3);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Padding = new System.Windows.Forms.Padding(12, 3, 12, 0);
            this.pnlSummary.Size = new System.Drawing.Size(327, 641);
            this.pnlSummary.TabIndex = 1;
            // 
            // salSalesSummary
            // 
            this.salSalesSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salSalesSummary.Location = new System.Drawing.Point(12, 3);
            this.salSalesSummary.Name = "salSalesSummary";
            this.salSalesSummary.SelectedTaxStatusEnum = TaxStatusEnum.Undefined;
            this.salSalesSummary.Size = new System.Drawing.Size(303, 610);
            this.salSalesSummary.TabIndex = 0;
            this.salSalesSummary.TabStop = false;
            // 
            // salQuoteSummaryMode
            // 
            this.salQuoteSummaryMode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.salQuoteSummaryMode.Location = new System.Drawing.Point(12, 613);
            this.salQuoteSummaryMode.Name = "salQuoteSummaryMode";
            this.salQuoteSummaryMode.Size = new System.Drawing.Size(303, 28);
            this.salQuoteSummaryMode.TabIndex = 1;
            this.salQuoteSummaryMode.TabStop = false;
            this.salQuoteSummaryMode.CommandInvoked += new CommandInvokedEventHandler(this.salQuoteSummaryMode_CommandInvoked);
            // 
            // PassengerQuoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1148, 751);
            this.Controls.Add(this.pnlMain);
            this.MinimumSize = new System.Drawing.Size(1164, 790);
            this.Name = "PassengerQuoteForm";
            this.Text = "Quote";
            this.CommandInvoked += new CommandInvokedEventHandler(this.InvokeCommand);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPageBasics.ResumeLayout(false);
            this.tabPageProducts.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
