/*
 * Edits a sale's finance application. It builds the toolbar, menu and bottom preview button, and
 * removes or disables the two tabs by security right. Commands from the form, its child views, the
 * bottom button and the extras search dialog all pass through HandleFormCommand into the single
 * dispatch in ExecuteFormCommand. Each branch works on the DOSale held as CurrentDataObject: it
 * usually pulls view edits in with Fill, calls a business facade or modal dialog, then pushes the
 * result back with Bind. Persist validates and saves through the trade facade. Finance-product
 * branches quote through PerformFinanceQuote and QualifyFinanceProduct.
 */
namespace Welvorio.RichClient.MC3Desktop.Sale
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Dialog;
    using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.View.Sale;
    using Welvorio.RichClient.MC3Desktop.Administration.Product;
    using Welvorio.RichClient.MC3Desktop.Contact;
    using Welvorio.RichClient.MC3Desktop.Tools;
    using Welvorio.RichClient.MC3Desktop.Vehicle;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common.Constants;
    using Welvorio.Utilities.Common.Resources;
    using GarveRo.Core.Common.Exceptions;

    /// <summary>
    /// Represents a form that displays and manages the finance application of a sale.
    /// </summary>
    public class PassengerFinanceAppForm : AppEditibleFormBase
    {
        #region Fields

        /// <summary>
        /// Provides access to the sale being manipulated on this form
        /// </summary>
        private DOSale sale;

        /// <summary>
        /// Constant Value: "DorsaFen &Application"
        /// </summary>
        private const string DorsaFenApplicationCaption = "DorsaFen &Application";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Basics Panel
        /// </summary>
        private Panel pnlBasics;

        /// <summary>
        /// Basic information about a quote.
        /// </summary>
        private PassengerQuoteBasics quoteBasics;

        /// <summary>
        /// Tab for different pages.
        /// </summary>
        private TabControl tabControl;

        /// <summary>
        /// Basics Tab
        /// </summary>
        private TabPage tabBasics;

        /// <summary>
        /// Details Tab
        /// </summary>
        private TabPage tabDetails;

        /// <summary>
        /// Sales Summary for a quote.
        /// </summary>
        private PassengerSaleSummary saleSummary;

        /// <summary>
        /// Summary details Panel
        /// </summary>
        private Panel pnlSummary;

        /// <summary>
        /// Proposal Vehicle for a quote.
        /// </summary>
        private PassengerQuoteVehicles quoteVehicles;

        /// <summary>
        /// Insurance of a quote.
        /// </summary>
        private PassengerQuoteProductInsurance quoteInsurance;

        /// <summary>
        /// Payments for a quote.
        /// </summary>
        private PassengerQuotePayments quotePayments;

        /// <summary>
        /// Display current tax and action status of a quote
        /// </summary>
        private PassengerSaleSummaryMode saleSummaryMode;

        /// <summary>
        /// Notes of a quote.
        /// </summary>
        private PassengerQuoteNotes quoteNotes;

        /// <summary>
        /// Extra Items of a quote.
        /// </summary>
        private PassengerQuoteProductExtras quoteExtras;

        /// <summary>
        /// Gets or sets the current sale.
        /// </summary>
        /// <value>The current sale.</value>
        private DOSale CurrentSale
        {
            // Backs the sale reference that FinanceDropDownOpening and the provider and calculator
            // commands read. The two-argument constructor sets it and CommandRefreshFinance
            // replaces it; the parameterless constructor leaves it null, so InitializeToolbars
            // then skips the provider submenu.
            get
            {
                return this.sale;
            }

            set
            {
                this.sale = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PassengerFinanceAppForm"/> class.
        /// </summary>
        public PassengerFinanceAppForm()
        {
            // This constructor runs InitializeToolbars with no sale assigned, so the provider
            // items under the Finance button are not built and the dropdown later returns early
            // when opened.
            this.InitializeComponent();
            this.InitializeToolbars();
            return;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PassengerFinanceAppForm"/> class.
        /// </summary>
        /// <param name="userContext">Current User Context</param>
        /// <param name="sale">The data object that this form executes against</param>
        public PassengerFinanceAppForm(ApplicationUserContext userContext, DOSale sale)
            : base(userContext, sale)
        {
            // InitializeComponent must run first because InitializeToolbars removes and disables
            // tabControl pages and adds a button to pnlBottom, all of which it creates or
            // positions.
            this.InitializeComponent();
            // The sale must be stored before InitializeToolbars, since that method adds the
            // provider submenu only when CurrentSale is non-null.
            this.CurrentSale = sale;
            this.InitializeToolbars();
            this.InitializeComponentApp();
            // Buttons are aligned against the right edge of tabControl, which is only valid after
            // InitializeComponent has sized the layout.
            this.SetButtonRightAlignment(this.tabControl.Right);

            // Only a sale that has never been persisted gets the vehicle-added prompt; a reopened
            // sale keeps whatever prompt it already carries.
            if (sale.PersistenceStatus == ObjectPersistenceStatus.New) //// populate messages for new sale
            {
                // The primary sale vehicle is wrapped in a one-item collection because
                // PopulateSaleVehicleAddedPrompt takes a collection, the same call
                // AddExistingSaleVehicles makes with several vehicles.
                this.GetBFTrade(userContext).PopulateSaleVehicleAddedPrompt(sale, new DOBaseCollection { sale.PrimarySaleVehicle });
            }
        }

        #endregion

        #region Methods and Events
        /// <summary>
        /// Initializes the tool bars for the form.
        /// </summary>
        private void InitializeToolbars()
        {
            // The last argument is the ResourceStrings command value that ExecuteFormCommand
            // compares against; changing it here without changing the matching branch leaves the
            // button with no action.
            this.AddToolItem(mainTool.Items, ClientImages.IconSave, null, ResourceStrings.CommandCaptionSave, ResourceStrings.CommandSave);
            mainTool.Items.Add(new ToolStripSeparator());
            // The report preview item uses the same command value as the bottom button and the
            // File menu entry, so all three reach the same StartsWith(CommandReportPreview)
            // branch.
            this.AddToolItem(mainTool.Items, ClientImages.IconReport, ResourceStrings.CommandCaptionReportPreview, ResourceStrings.CommandCaptionReportPreview, ResourceStrings.CommandReportPreview);
            mainTool.Items.Add(new ToolStripSeparator());

            // Finance Application DropDown
            var financeButton = new ToolStripDropDownButton();
            // Only the Name is set from a generated value; the caption below is what
            // FindMenuItemByText and the user see.
            financeButton.Name = abw.ado.NB();
            financeButton.Text = ResourceStrings.CommandCaptionFinanceApplication;
            financeButton.Image = ClientImages.IconFinance;
            financeButton.ImageTransparentColor = Color.Magenta;
            // The provider items are added only outside the FinanceHub edition and only when a
            // sale is present. Otherwise the dropdown holds just the "all" item, and
            // FinanceDropDownOpening finds no links item and leaves the menu unchanged.
            if ((this.CachedLicense.ElbelioEdition != ElbelioEdition.FinanceHub) && (this.CurrentSale != null))
            {
                // This links item raises no command of its own; it parents the OnBehalf and
                // Contact entries and is found again by its caption text when the dropdown opens,
                // so its Text must stay equal to CommandCaptionDorsaFenLinks.
                var linkToolStripMenuItem = new ToolStripMenuItem();
                linkToolStripMenuItem.Name = abw.ado.NC();
                linkToolStripMenuItem.Text = ResourceStrings.CommandCaptionDorsaFenLinks;
                linkToolStripMenuItem.Image = ClientImages.IconDorsaFen;
                linkToolStripMenuItem.ImageTransparentColor = Color.Magenta;
                financeButton.DropDownItems.Add(linkToolStripMenuItem);
                // Connect, Approved and Withdrawn sit directly under the Finance button, while
                // OnBehalf and Contact sit one level down under the links item; SetMenuItemVisible
                // and SetMenuItemEnabled are called against the top-level collection for all five.
                this.AddMenuItem(financeButton.DropDownItems, ClientImages.IconDorsaFen, ResourceStrings.CommandCaptionDorsaFenConnect, Keys.None, ResourceStrings.CommandDorsaFenConnect);
                this.AddMenuItem(linkToolStripMenuItem.DropDownItems, ClientImages.IconOnBehalf, ResourceStrings.CommandCaptionDorsaFenOnBehalf, Keys.None, ResourceStrings.CommandDorsaFenOnBehalf);
                this.AddMenuItem(linkToolStripMenuItem.DropDownItems, ClientImages.IconContact, ResourceStrings.CommandCaptionDorsaFenContact, Keys.None, ResourceStrings.CommandDorsaFenContact);
                this.AddMenuItem(financeButton.DropDownItems, ClientImages.IconDorsaFen, ResourceStrings.CommandCaptionDorsaFenApproved, Keys.None, ResourceStrings.CommandDorsaFenApproved);
                this.AddMenuItem(financeButton.DropDownItems, ClientImages.IconDorsaFen, ResourceStrings.CommandCaptionDorsaFenWithdrawn, Keys.None, ResourceStrings.CommandDorsaFenWithdrawn);
            }

            // The "all" entry is added in every edition and opens the PassengerSaleFinance dialog
            // through CommandFinanceApplicationAll.
            this.AddMenuItem(financeButton.DropDownItems, ClientImages.IconFinanceApplication, ResourceStrings.CommandCaptionFinanceApplicationAll, Keys.None, ResourceStrings.CommandFinanceApplicationAll);
            // Subscribing to DropDownOpening means item visibility is recomputed every time the
            // menu opens, so it follows status changes made after the form was built.
            financeButton.DropDownOpening += new EventHandler(this.FinanceDropDownOpening);
            mainTool.Items.Add(financeButton);
            mainTool.Items.Add(new ToolStripSeparator());

            // Edit Sale shares its branch with finance submission in ExecuteFormCommand: both save
            // and close the modal form with DialogResult.Retry.
            this.AddToolItem(mainTool.Items, ClientImages.IconSale, ResourceStrings.CommandCaptionEditSale, ResourceStrings.CommandCaptionEditSale, ResourceStrings.CommandEditSale);
            mainTool.Items.Add(new ToolStripSeparator());

            this.AddToolItem(mainTool.Items, ClientImages.IconSettings, ResourceStrings.CommandCaptionEditSaleAdmin, ResourceStrings.CommandCaptionEditSaleAdmin, ResourceStrings.CommandEditSaleAdmin);

            // The File menu mirrors Save and Report Preview with Ctrl+S and Ctrl+P, using the same
            // command values as the toolbar items.
            ToolStripMenuItem fileMenu = this.AddMenuItem(mainMenu.Items, ResourceStrings.CommandCaptionMenuFile);
            this.AddMenuItem(fileMenu.DropDownItems, ClientImages.IconSave, ResourceStrings.CommandCaptionSave, Keys.S | Keys.Control, ResourceStrings.CommandSave);
            this.AddMenuItem(fileMenu.DropDownItems, ClientImages.IconReport, ResourceStrings.CommandCaptionReportPreview, Keys.P | Keys.Control, ResourceStrings.CommandReportPreview);

            // The bottom panel preview button does not go through the command system directly; its
            // click handler builds a CommandEventArgs so it lands in the same branch as the
            // toolbar item.
            var button2 = new AppButton();
            button2.Caption = ResourceStrings.CommandCaptionReportPreview;
            button2.Location = new Point(12, 4);
            button2.Size = new Size(80, 24);
            button2.TabIndex = 10;
            button2.Click += new EventHandler(this.ReportPreviewButtonClick);

            this.pnlBottom.Controls.Add(button2);

            //// Perform security checks
            this.SetMenuItemEnabled(mainTool.Items, ResourceStrings.CommandReportPreview, ExternalConstants.ReportSpecId_FinanceApplication);
            // Edit Sale requires the sale vehicle list right and Edit Sale Admin requires the sale
            // edit right.
            this.SetMenuItemEnabled(mainTool.Items, ResourceStrings.CommandEditSale, SecurityRight.SaleVehicleList);
            this.SetMenuItemEnabled(mainTool.Items, ResourceStrings.CommandEditSaleAdmin, SecurityRight.SaleEdit);

            this.ReviewToolStrip(mainTool);

            // Check individual tabs
            if (!this.HasSecurityRight(SecurityRight.OpportunityQuoteCreateEditVehicles))
            {
                // Without the vehicles right the whole Basics tab is removed; its views still
                // exist, so command branches that Fill and Bind them keep working against hidden
                // controls.
                this.tabControl.TabPages.Remove(this.tabBasics);
            }
            else
            {
                if (!this.HasSecurityRight(SecurityRight.OpportunityQuoteCreateEdit))
                {
                    // With the vehicles right but without the general edit right the Basics tab
                    // stays visible but its contents cannot be edited.
                    this.tabBasics.Enabled = false;
                }
            }

            if (!this.HasSecurityRight(SecurityRight.OpportunityQuotePaymentsRead))
            {
                // Without the payments read right the Details tab, which holds insurance, payments
                // and notes, is removed entirely.
                this.tabControl.TabPages.Remove(this.tabDetails);
            }
            else
            {
                if (!this.HasSecurityRight(SecurityRight.OpportunityQuotePaymentsEdit))
                {
                    // Read-only users see the Details tab but cannot change insurance or payment
                    // values.
                    this.tabDetails.Enabled = false;
                }
            }

            // The bottom preview button is gated by the finance application report right, the
            // same right that gates the toolbar preview.
            button2.Enabled = this.HasSecurityRight(ExternalConstants.ReportSpecId_FinanceApplication);
            return;
        }

        /// <summary>
        /// Persists the data object
        /// </summary>
        ///
        /// <param name="originalDataObject">
        /// The original data object.
        /// </param>
        /// <param name="currentDataObject">
        /// The current data object.
        /// </param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            // Runs when the base form persists the sale. The cursor is captured before any work so
            // the finally block can restore exactly what was shown, even after a failed save.
            Cursor holdCursor = Cursor.Current;
            // Reads the sale pair from the OriginalDataObject and CurrentDataObject properties;
            // the trade facade compares the two when validating and saving.
            DOSale oldSale = (DOSale)this.OriginalDataObject;
            DOSale newSale = (DOSale)this.CurrentDataObject;

            ////check for required fields etc
            try
            {
                // ValidateSale returns an empty or whitespace string when the sale is valid and a
                // message otherwise; any message stops the save before anything is written.
                string stringValidationResult = this.GetBFTrade(this.CurrentUserContext).ValidateSale(oldSale, newSale);
                if (!string.IsNullOrWhiteSpace(stringValidationResult))
                {
                    throw new ValidationException(stringValidationResult);
                }

                //// Check for an unallocated amount
                if ((this.CachedLicense.ElbelioEdition != ElbelioEdition.FinanceHub) && (newSale.SummaryBalanceUnallocated != 0))
                {
                    DOConfigGeneral config = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();
                    // The prompt shows the base currency's display string and the unallocated
                    // amount, for example a balance of 250 is inserted as 250 next to the currency
                    // label.
                    string message = string.Format(ResourceStrings.PromptSaleBalanceUnallocated, config.BaseCurrency.DisplayString, newSale.SummaryBalanceUnallocated);
                    if (this.ShowMessage(ResourceStrings.MessageBoxTitleError, message + ResourceStrings.UnallocatedCustomerOverpay, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // Answering No is turned into a ValidationException so cancelling takes
                        // the same exit as a failed validation.
                        throw new ValidationException(ResourceStrings.UserAborted);
                    }
                }
            }
            catch
            {
                // Resetting DialogResult to None before rethrowing stops a modal form that was
                // closing with OK from closing, so the user stays on the unsaved data.
                this.DialogResult = DialogResult.None;
                throw;
            }

            try
            {
                // The wait cursor is shown only for the facade call itself; the validation prompts
                // above run with the normal cursor.
                Cursor.Current = Cursors.WaitCursor;
                this.GetBFTrade(this.CurrentUserContext).SaveSale(oldSale, newSale);
                // The status text is set only after SaveSale returns, so a failed save never
                // reports success.
                this.SetStatusSummary(ResourceStrings.AccessUpdateRecordUserMessage);
            }
            catch
            {
                // As with validation failures, a failed save keeps the form open by clearing
                // DialogResult and lets the exception reach the caller.
                this.DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                Cursor.Current = holdCursor;
            }
        }

        /// <summary>
        /// This method implements the abstract method of the AppFormBase class to get the icon for the title
        /// bar based on a data object.
        /// </summary>
        /// <param name="dataObject">The data object</param>
        /// <returns>The icon to be shown in the title bar</returns>
        protected override Icon GetFormIcon(DOBase dataObject)
        {
            Icon icon = null;
            try
            {
                // GetHicon creates a native icon handle from the bitmap that the process must
                // release itself.
                IntPtr iconHandle = ClientImages.IconFinanceApplication.GetHicon();
                try
                {
                    // Icon.FromHandle does not take ownership of the native handle, so the wrapper
                    // is disposed and a managed clone is returned, leaving the handle free to be
                    // destroyed.
                    using (Icon handleIcon = Icon.FromHandle(iconHandle))
                    {
                        // The clone is independent of iconHandle, which is why the handle can be
                        // destroyed in the finally block without invalidating the returned icon.
                        icon = (Icon)handleIcon.Clone();
                    }
                }
                finally
                {
                    // Mono off Windows has no user32 DestroyIcon; the icon then stays the finance application's.
                    try { DestroyIcon(iconHandle); } catch (TypeLoadException) { }
                }
            }
            catch
            {
                // Any failure while building the icon falls back to the general application icon
                // rather than leaving the title bar without one.
                icon = ClientImages.IconMC3;
            }

            return icon;
        }

        /// <summary>
        /// Releases a native icon handle.
        /// </summary>
        /// <param name="handle">The icon handle.</param>
        /// <returns>True if the handle was released.</returns>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Handles the CommandInvoked event of the form.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void FormCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            // The form-level and each child-view CommandInvoked handler forward unchanged to
            // HandleFormCommand, so a command value means the same thing whichever control raised
            // it, and sender is passed through for nested dispatches.
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Handles the CommandInvoked event of the quote basics control.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void QuoteBasicsCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            // Commands from the basics view cover customer add, edit and delete and the
            // referral-method entries.
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Handles the CommandInvoked event of the quote vehicles control.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void QuoteVehiclesCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            // Commands from the vehicles view include the per-vehicle finance, warranty and
            // edit-vehicle commands, which carry the vehicle id in e.Id.
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Handles the CommandInvoked event of the quote extras control.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void QuoteExtrasCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Handles the CommandInvoked event of the quote insurance control.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void QuoteInsuranceCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            // The insurance view raises the insurance and protection product commands and the
            // recalculation commands handled by the CommandCalculateInsurance branch.
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Handles the CommandInvoked event of the quote payments control.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void QuotePaymentsCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            // The payments view raises the finance company link and unlink commands among others.
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Handles the CommandInvoked event of the sale summary mode control.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void SaleSummaryModeCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            // The summary mode control holds the selected tax status that the recalculation branch
            // copies into saleSummary.
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Handles the CommandInvoked event of the sale summary control.
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="commandEventArgs">Event.</param>
        private void SaleSummaryCommandInvoked(object sender, CommandEventArgs commandEventArgs)
        {
            this.HandleFormCommand(sender, commandEventArgs);
            return;
        }

        /// <summary>
        /// Shows a report preview for the form
        /// </summary>
        /// <param name="sender">Form invoking these operations.</param>
        /// <param name="e">Event.</param>
        private void ReportPreviewButtonClick(object sender, EventArgs e)
        {
            // Builds a command from the preview value so the bottom button reaches the
            // StartsWith(CommandReportPreview) branch, exactly as the toolbar and Ctrl+P entries
            // do.
            var command = new CommandEventArgs(ResourceStrings.CommandReportPreview);
            this.HandleFormCommand(sender, command);
        }

        /// <summary>
        /// On load this handler will enable\disable sub menu items based on matching records.
        /// </summary>
        ///
        /// <param name="sender">
        /// Form invoking these operations.
        /// </param>
        /// <param name="e">
        /// Not Used.
        /// </param>
        private void FinanceDropDownOpening(object sender, EventArgs e)
        {
            // Reads CurrentSale rather than CurrentDataObject; both are kept pointing at the same
            // sale by the constructor and by CommandRefreshFinance.
            DOSale sale = this.CurrentSale;
            // The handler is attached only to the Finance dropdown button built in
            // InitializeToolbars, so sender is that button.
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            // The links item exists only when InitializeToolbars built the provider submenu; its
            // absence means FinanceHub edition or no sale at construction, and the menu is left as
            // built.
            ToolStripDropDownItem item = this.FindMenuItemByText(dropDown.DropDownItems, ResourceStrings.CommandCaptionDorsaFenLinks);
            if (item == null)
            {
                return;
            }
            // The environment facade is fetched once and reused for the status lookup and the
            // general configuration read at the end.
            BFEnvironment bf = this.GetBFEnvironment(this.CurrentUserContext);

            // Both sides are compared as integers. This branch covers a sale already linked to the
            // finance application provider.
            if ((int)sale.ExternalSystemProviderType == (int)ExtenSpecKey.DvlaFinanceApplicationUI)
            {
                // Check local
                if (sale.ExternalSystemStatus == null)
                {
                    // The status lookup is loaded once from its id and cached on the sale, so
                    // later openings and the withdraw command read it without another call.
                    sale.ExternalSystemStatus = bf.SelectLookupExternal(sale.ExternalSystemStatusId);
                }

                // The lookup's Code string is parsed as an integer and cast to the status enum;
                // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                // non-numeric text.
                DorsaFenApplicationStatusType enumStatus = (DorsaFenApplicationStatusType)Convert.ToInt32(sale.ExternalSystemStatus.Code);

                // Check external status
                this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenApproved, sale.IsFinCentralWithdrawnDeclined(enumStatus));
                this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenWithdrawn, sale.CanWithdrawFinCentralApplicationProvider(enumStatus) || sale.CanWithdrawFinCentralApplicationUser(enumStatus));

                // An approved or withdrawn/declined application cannot be reconnected, so Connect
                // is disabled; its visibility is not changed here and keeps the state left by an
                // earlier opening.
                if (enumStatus == DorsaFenApplicationStatusType.Approved || sale.IsFinCentralWithdrawnDeclined(enumStatus))
                {
                    this.SetMenuItemEnabled(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenConnect, false);
                    this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenContact, false);
                    this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenOnBehalf, false);
                    item.Visible = false;
                }
                else
                {
                    // For any other linked status Connect is both enabled and made visible, which
                    // also undoes a hidden state left by the unlinked branch.
                    this.SetMenuItemEnabled(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenConnect, true);
                    this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenConnect, true);
                    // Once a sale is linked, the Contact and OnBehalf entries and their parent are
                    // hidden in both linked branches, because submission has already happened.
                    this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenContact, false);
                    this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenOnBehalf, false);
                    item.Visible = false;
                }
            }
            else
            {
                // An unlinked sale has nothing to connect to, approve or withdraw, so those three
                // provider entries are hidden.
                this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenConnect, false);
                this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenApproved, false);
                this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenWithdrawn, false);
                // Whether the provider extension is active decides if the sale can be submitted at
                // all; when it is, the two submission entries and their parent become visible.
                if (this.GetBFInterface(this.CurrentUserContext).SelectExtensionSpec(ExtenSpecKey.DvlaFinanceApplicationUI).Active)
                {
                    this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenContact, true);
                    this.SetMenuItemVisible(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenOnBehalf, true);
                    item.Visible = true;
                }
                else
                {
                    // With the extension inactive the submission entries are disabled and their
                    // parent hidden, so they cannot be reached from the menu.
                    this.SetMenuItemEnabled(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenContact, false);
                    this.SetMenuItemEnabled(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenOnBehalf, false);
                    item.Visible = false;
                }
            }

            // The feature-flag check runs after both branches and can only disable, so it
            // overrides an OnBehalf entry that the branches above left enabled.
            DOConfigGeneral configGeneral = bf.SelectConfigGeneral();

            // Determines if the user can perform "On Behalf".
            if (!configGeneral.FeatureFlags.HasFlag(FeatureFlags.OptimiserFinanceOnBehalf))
            {
                // Without the on-behalf feature flag the OnBehalf entry stays visible where the
                // branches made it so, but cannot be clicked.
                this.SetMenuItemEnabled(dropDown.DropDownItems, ResourceStrings.CommandDorsaFenOnBehalf, false);
            }
        }

        /// <summary>
        /// Provides a handler for the CommandInvoke event.
        /// </summary>
        ///
        /// <param name="sender">
        /// The form firing the event.
        /// </param>
        /// <param name="e">
        /// Details of the event.
        /// </param>
        private void HandleFormCommand(object sender, CommandEventArgs e)
        {
            try
            {
                // HandleFormCommand is the single entry for dispatch; ExecuteFormCommand also
                // calls it recursively to chain commands, for example linking a new finance
                // company and then recalculating insurance.
                Cursor.Current = Cursors.WaitCursor;
                // There is no catch, so a ValidationException or facade error thrown by a branch
                // propagates to whoever raised the command.
                this.ExecuteFormCommand(sender, e);
            }
            finally
            {
                // The cursor is reset to Default rather than to a saved value, so when a nested
                // dispatch finishes the outer command continues with the default cursor.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Provides a handler for the CommandInvoke event.
        /// </summary>
        /// <param name="sender">The form firing the event.</param>
        /// <param name="e">Details of the event.</param>
        private void ExecuteFormCommand(object sender, CommandEventArgs e)
        {
            // The command value is kept in a local because the provider branches compare it later
            // and the submit branch stores it in CurrentCommand.
            var command = e.Command;
            var currentSale = this.CurrentDataObject as DOSale;
            // When CurrentDataObject is not a DOSale no branch runs and the command is ignored.
            if (currentSale != null)
            {
                if (e.Command == ResourceStrings.CommandSave)
                {
                    // The branch returns immediately because saving needs no view refresh.
                    this.Save();
                    return;
                }

                if (e.Command == ResourceStrings.CommandEditSaleAdmin)
                {
                    // Fill pushes unsaved view edits into the sale before the admin dialog reads
                    // and changes it.
                    this.Fill(this.CurrentDataObject);
                    var saleAdminForm = new PassengerSaleAdmin(this.CurrentUserContext, currentSale);
                    if (saleAdminForm.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            //// prevent the checkboxes from triggering an event
                            this.quoteInsurance.IsBinding = true;
                            // After the admin dialog may have changed prices or tax settings, the
                            // insurance price shown in the insurance view is rebound from the
                            // sale.
                            this.quoteInsurance.BindSalePaymentInsurancePrice(currentSale);
                        }
                        finally
                        {
                            this.quoteInsurance.IsBinding = false;
                        }

                        // The summary is refilled and rebound last so its totals reflect the admin
                        // changes and the rebound insurance price.
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandCalculateInsurance || e.Command == CommandText.LauCmdRecalculateTax || e.Command == CommandText.LauCmdInsurancePriceChanged)
                {
                    // if we don't do this, then there is no easy way to update the UI controls that represent the Payment Insurance
                    DOSaleProduct paymentProduct = currentSale.GetSaleProduct(ProductClass.Protection);
                    // Payment insurance is recalculated only when the sale has a Protection
                    // product whose product has a calculated sale price; otherwise only the
                    // summary is refreshed.
                    if ((paymentProduct != null) && paymentProduct.Product.HasCalculatedSalePrice)
                    {
                        // recalculate the Payment Insurance price
                        this.GetBFTrade(this.CurrentUserContext).CalculatePaymentInsurance(currentSale);
                        try
                        {
                            //// prevent the checkboxes from triggering an event
                            this.quoteInsurance.IsBinding = true;
                            this.quoteInsurance.BindSalePaymentInsurancePrice(currentSale);
                        }
                        finally
                        {
                            this.quoteInsurance.IsBinding = false;
                        }
                    }

                    // now do this to recalculate the admin fee etc
                    this.saleSummary.SelectedTaxStatusEnum = this.saleSummaryMode.SelectedTaxStatusEnum;
                    this.FillAndBindView(currentSale, this.saleSummary);
                    return;
                }
                else if (e.Command == ResourceStrings.CommandAddSaleVehicle)
                {
                    // The search dialog's OK result drives the refresh even when every selected
                    // vehicle was already on the sale and nothing was added.
                    if (this.AddExistingSaleVehicles(currentSale, SaleVehicleType.Part) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddPassengerVehicle)
                {
                    // Fill copies edits in the basics view into the sale first, because
                    // AddSaleVehicle reads the sale's CompanyId and, for exchange vehicles, its
                    // SaleDate and SalesPersonId.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewSaleVehicle(currentSale, SaleVehicleType.Part, VehicleClass.PassengerCar_New_Managed) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddCommercialVehicle)
                {
                    // Same flow as the passenger case with a different VehicleClass; the vehicles
                    // view and summary are refreshed only when the vehicle form returns OK.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewSaleVehicle(currentSale, SaleVehicleType.Part, VehicleClass.Commercial_New_Managed) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddMotorcycle)
                {
                    // Motorcycles follow the same Fill, add, refresh sequence as the other vehicle
                    // classes.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewSaleVehicle(currentSale, SaleVehicleType.Part, VehicleClass.Motorcycle_New_Managed) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddSceatec)
                {
                    // Uses the omnibus vehicle class; everything else matches the passenger
                    // branch.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewSaleVehicle(currentSale, SaleVehicleType.Part, VehicleClass.OmnibusNewManaged1010) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddTruck)
                {
                    // Uses the heavy truck vehicle class with the same add and refresh steps.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewSaleVehicle(currentSale, SaleVehicleType.Part, VehicleClass.HeavyTruckNewManaged1030) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddQuadricycle)
                {
                    // Uses the quadricycle vehicle class with the same add and refresh steps.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewSaleVehicle(currentSale, SaleVehicleType.Part, VehicleClass.QuadricycleNewManaged1020) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddPassengerVehicleSearch)
                {
                    // The search variant creates a vehicle of the class that is neither strictly
                    // new nor used, then follows the same steps.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewSaleVehicle(currentSale, SaleVehicleType.Part, VehicleClass.PassengerCar_Both_Managed) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddVehiclePart)
                {
                    // Removes the vehicles selected in the vehicles view after confirmation; on
                    // Yes the vehicles view and the summary are refreshed.
                    if (this.RemoveSelectedSaleVehicles(currentSale, SaleVehicleType.Part) == DialogResult.Yes)
                    {
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddCustomers)
                {
                    // Customers appear only in the basics view, so it is the only view refreshed
                    // after adding existing customers.
                    if (this.AddExistingSaleCustomers(currentSale) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteBasics);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddCustomerNew)
                {
                    // Fill before the contact dialog keeps basics edits, since
                    // AddNewContactSaleCustomer seeds the contact from the sale's ReferralMethodId
                    // and SalesPersonId.
                    this.quoteBasics.Fill(currentSale);
                    if (this.AddNewContactSaleCustomer(currentSale) == DialogResult.OK)
                    {
                        // Only Bind follows, because the basics view was already filled before the
                        // dialog and the new customer and any referral method were written into
                        // the sale.
                        this.quoteBasics.Bind(currentSale);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddCompanyNew)
                {
                    this.quoteBasics.Fill(currentSale);
                    // Company customers follow the same Fill, dialog, Bind sequence as new
                    // contacts, without the spouse prompt.
                    if (this.AddNewCompanySaleCustomer(currentSale) == DialogResult.OK)
                    {
                        this.quoteBasics.Bind(currentSale);
                    }
                }
                else if (e.Command == ResourceStrings.CommandDeleteSaleCustomer)
                {
                    // Deletion works on the rows selected in the basics view and refreshes that
                    // view only after confirmation.
                    if (this.DeleteSelectedSaleCustomers(currentSale) == DialogResult.Yes)
                    {
                        this.FillAndBindView(currentSale, this.quoteBasics);
                    }
                }
                else if (e.Command == ResourceStrings.CommandEditSaleCustomer)
                {
                    // Editing changes the contact or company record itself, so the basics view is
                    // refilled and rebound to show updated details.
                    if (this.EditSelectedSaleCustomer(currentSale) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteBasics);
                    }
                }
                else if (e.Command == ResourceStrings.CommandEditDone)
                {
                    // Passing false creates a sale product line edited in PassengerSaleProduct,
                    // without creating a catalogue product.
                    if (this.AddNewSaleProduct(currentSale, false) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteExtras);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandEditProduct)
                {
                    // Passing true first creates and saves a catalogue product, then adds a sale
                    // product that references it.
                    if (this.AddNewSaleProduct(currentSale, true) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteExtras);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddExtra)
                {
                    // Extras chosen in the search dialog are added and both the extras view and
                    // the summary totals refresh.
                    if (this.AddSaleExtras(currentSale) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteExtras);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandDeleteProduct)
                {
                    // Removing extras changes the sale total, so the summary is refreshed along
                    // with the extras view.
                    if (this.DeleteSelectedSaleProducts(currentSale) == DialogResult.Yes)
                    {
                        this.FillAndBindView(currentSale, this.quoteExtras);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandEditProductItem)
                {
                    // Editing an extra can change its price, which is why the summary is refreshed
                    // as well.
                    if (this.EditSelectedSaleProduct(currentSale) == DialogResult.OK)
                    {
                        this.FillAndBindView(currentSale, this.quoteExtras);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddNewProductExtra)
                {
                    var configBf = this.GetBFEnvironment(this.CurrentUserContext);
                    // Creates a new referral-method lookup entry; VehicleClass.Unspecified is
                    // passed to the facade as the vehicle class.
                    var lookupExternal = configBf.CreateLookupExternal(VehicleClass.Unspecified, LookupExternalCollection.ExtendedReferralMethod);
                    var lookupExternalDialog = new EditLookupExternalDialog(this.CurrentUserContext, lookupExternal);
                    if (lookupExternalDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The lookup is saved with no original object, and its id is assigned to
                        // the sale only after the save has returned.
                        configBf.SaveLookupExternal(null, lookupExternal);
                        currentSale.ReferralMethodId = lookupExternal.LookupExternalId;
                        this.quoteBasics.Bind(currentSale);
                        return; //// success, no further processing required.
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddNewProductExtraCompany)
                {
                    //// Note: we can't use CompanyHelper.Edit() here because we need to set the SalesStatusFinance property
                    var companyNew = this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Referral);
                    // The new referral company is marked for finance sales status and as a child
                    // contact before its form opens.
                    companyNew.SalesStatusFinance = true;
                    companyNew.IsChildContact = true;
                    var companyDialog = new CompanyForm(this.CurrentUserContext, companyNew);
                    if (companyDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The new company is linked only when the sale already has a SaleFinance;
                        // otherwise the company dialog result has no effect on the sale.
                        if (currentSale.SaleFinance != null)
                        {
                            //// The sale finance refers to a contact in the database so we have to refresh the finance tab
                            this.quotePayments.Fill(currentSale);
                            currentSale.SaleFinance.FinCompanyId = companyNew.ContactId;
                            currentSale.SaleFinance.FinCompany = companyNew;
                            this.quotePayments.Bind(currentSale);
                            // Dispatching CommandAddCompanyExisting with the new company as
                            // DataObject runs the confirm, finance update and insurance
                            // recalculation path for it.
                            this.HandleFormCommand(sender, new CommandEventArgs(ResourceStrings.CommandAddCompanyExisting, companyNew));
                            return; //// success, no further processing required.
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddCompanyExisting)
                {
                    try
                    {
                        // IsBinding stays true through the whole branch, including the nested
                        // insurance recalculation, and is cleared in finally even if a facade call
                        // throws.
                        this.IsBinding = true;

                        // A missing DataObject or one with an empty id skips the link and goes
                        // straight to the recalculation below.
                        if ((e.DataObject != null) && (e.DataObject.Id != Guid.Empty))
                        {
                            if (this.ShowMessage(ResourceStrings.MessageBoxTitleConfirm, string.Format(ResourceStrings.PromptCompanyAlreadyLinked, e.DataObject.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                var company = this.GetBFCompany(this.CurrentUserContext).SelectContactBase(e.DataObject.Id, true);
                                // The company is reloaded in full so its finance extension is
                                // available; a company without one leaves the sale unchanged.
                                var finance = company?.ContactExtFin;
                                if (finance != null)
                                {
                                    //// Clear the prompt
                                    currentSale.Prompt = string.Empty;

                                    //// Strip all the bindings back and then re-add everything
                                    this.quoteVehicles.Fill(currentSale);
                                    this.quoteInsurance.Fill(currentSale);
                                    this.quotePayments.Fill(currentSale);
                                    this.GetBFTrade(this.CurrentUserContext).UpdateSaleFinance(currentSale, finance);
                                    this.quoteVehicles.Bind(currentSale);
                                    this.quoteInsurance.Bind(currentSale);
                                    this.quotePayments.Bind(currentSale);
                                    // Prompt text added by the finance update is shown to the user
                                    // inside the insurance-price message.
                                    if (currentSale.Prompt.Length > 0)
                                    {
                                        this.ShowMessage(ResourceStrings.MessageBoxTitleInformation, string.Format(ResourceStrings.PromptContactListInsurancePrice, currentSale.Prompt), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }

                        // The recalculation runs whether or not the user confirmed the link, so
                        // insurance and summary totals are refreshed on every path through this
                        // branch.
                        this.HandleFormCommand(sender, new CommandEventArgs(ResourceStrings.CommandCalculateInsurance));
                    }
                    finally
                    {
                        this.IsBinding = false;
                    }
                }
                else if (e.Command == ResourceStrings.CommandRemoveCompanyExisting)
                {
                    if (this.ShowMessage(ResourceStrings.MessageBoxTitleConfirm, ResourceStrings.PromptCompanyUnlink, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try
                        {
                            this.IsBinding = true;

                            // The company id comes from e.Id; the finance extension is passed to
                            // RemoveSaleFinance as loaded, including when it is null.
                            var company = this.GetBFCompany(this.CurrentUserContext).SelectContactBase(e.Id, true);
                            var finance = company?.ContactExtFin;

                            //// Strip all the bindings back and then re-add everything
                            this.quoteVehicles.Fill(currentSale);
                            this.quoteInsurance.Fill(currentSale);
                            this.quotePayments.Fill(currentSale);
                            this.GetBFTrade(this.CurrentUserContext).RemoveSaleFinance(currentSale, finance);
                            this.quoteVehicles.Bind(currentSale);
                            this.quoteInsurance.Bind(currentSale);
                            this.quotePayments.Bind(currentSale);
                            this.FillAndBindView(currentSale, this.saleSummary);
                        }
                        finally
                        {
                            this.IsBinding = false;
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddProduct)
                {
                    var bf = this.GetBFTrade(this.CurrentUserContext);

                    string stringValidationMessages = string.Empty;
                    // A Protection product needs a primary customer; the message lines are
                    // accumulated so every missing field is reported in one exception.
                    if (currentSale.PrimaryCustomer == null)
                    {
                        stringValidationMessages += ResourceStrings.PromptSaleRequiredField1 + Environment.NewLine;
                    }

                    if (!string.IsNullOrWhiteSpace(stringValidationMessages))
                    {
                        throw new ValidationException(stringValidationMessages);
                    }

                    // The search dialog is limited to Protection products for this sale.
                    var productDialog = new ProductSearchDialog(this.CurrentUserContext, currentSale, ProductClass.Protection);

                    if (productDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if ((productDialog.SelectedProductIds != null) && (productDialog.SelectedProductIds.Length > 0))
                        {
                            // Only the first selected product id is used, even if several were
                            // selected.
                            var saleProduct = bf.CreateSaleProduct(currentSale, productDialog.SelectedProductIds[0]);

                            // PerformFinanceQuote returns true only when the user cancelled
                            // qualification, so the product is added and shown unless the quote
                            // was abandoned.
                            if (!this.PerformFinanceQuote(saleProduct, false))
                            {
                                currentSale.AddSaleProduct(saleProduct);
                                this.quoteInsurance.Bind(currentSale);
                            }
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandRemoveProduct)
                {
                    var productSale = currentSale.GetSaleProduct(ProductClass.Protection);
                    if (productSale != null)
                    {
                        // The Protection product is removed only after the user confirms; the
                        // insurance view is rebound but the summary is not refilled here.
                        if (this.ShowMessageRemoveConfirm(productSale) == DialogResult.Yes)
                        {
                            currentSale.SaleProducts.Remove(productSale);
                            this.quoteInsurance.Bind(currentSale);
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddInsurance)
                {
                    var bf = this.GetBFTrade(this.CurrentUserContext);

                    string stringValidationMessages = string.Empty;
                    // Insurance needs both a primary customer and a primary vehicle; with neither
                    // present, both required-field lines appear in one message.
                    if (currentSale.PrimaryCustomer == null)
                    {
                        stringValidationMessages += ResourceStrings.PromptSaleRequiredField1 + Environment.NewLine;
                    }

                    if (currentSale.PrimarySaleVehicle == null)
                    {
                        stringValidationMessages += ResourceStrings.PromptSaleRequiredField2 + Environment.NewLine;
                    }

                    if (!string.IsNullOrWhiteSpace(stringValidationMessages))
                    {
                        throw new ValidationException(stringValidationMessages);
                    }

                    // Insurance products are searched with the Insurance class, so Protection
                    // products cannot be picked here.
                    var productDialog = new ProductSearchDialog(this.CurrentUserContext, currentSale, ProductClass.Insurance);

                    if (productDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if ((productDialog.SelectedProductIds != null) && (productDialog.SelectedProductIds.Length > 0))
                        {
                            var saleProduct = bf.CreateSaleProduct(currentSale, productDialog.SelectedProductIds[0]);

                            // As with Protection, the insurance product is added only if the
                            // finance quote was not cancelled.
                            if (!this.PerformFinanceQuote(saleProduct, false))
                            {
                                currentSale.AddSaleProduct(saleProduct);
                                this.quoteInsurance.Bind(currentSale);
                            }
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandRemoveInsurance)
                {
                    // Removes the Insurance sale product after confirmation; nothing happens when
                    // the sale has none.
                    var insuranceSale = currentSale.GetSaleProduct(ProductClass.Insurance);
                    if (insuranceSale != null)
                    {
                        if (this.ShowMessageRemoveConfirm(insuranceSale) == DialogResult.Yes)
                        {
                            currentSale.SaleProducts.Remove(insuranceSale);
                            this.quoteInsurance.Bind(currentSale);
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandSaleProductWarranty)
                {
                    var productClass = ProductClass.Unspecified;
                    // The inner test repeats the outer one, so productClass is Warranty whenever
                    // this branch runs.
                    if (e.Command == ResourceStrings.CommandSaleProductWarranty)
                    {
                        productClass = ProductClass.Warranty;
                    }

                    // Get the selected vehicle
                    var vehicle = currentSale.SaleVehicles.GetFirstItem<DOSaleVehicle>(p => p.VehicleId == e.Id).Vehicle;
                    var product = currentSale.GetSaleProduct(productClass, vehicle.VehicleId);

                    // If the product exists and the status is either Approved or Offered, we cannot change it
                    if (product != null)
                    {
                        // A warranty already Approved or Offered for this vehicle has been quoted
                        // and cannot be changed, so the command stops with a validation error.
                        if (product.WorkflowStatusEnum == WorkflowStatus.Approved || product.WorkflowStatusEnum == WorkflowStatus.Offered)
                        {
                            throw new ValidationException(ResourceStrings.ValidationProductQuoted);
                        }
                    }

                    // Check to see if there is an existing product we can edit
                    product = currentSale.GetSaleProduct(productClass);
                    if (product != null && !this.PerformFinanceQuote(product, true))
                    {
                        currentSale.AddSaleProduct(product);
                        // After a successful requote the form is rebound and the sale's customers
                        // and vehicles are written through their facades.
                        this.Rebind(currentSale);

                        // Save the customers and vehicles of the sale
                        this.SaveSaleCustomersAndVehicles(currentSale);
                    }
                }
                else if (e.Command == ResourceStrings.CommandAddUnweightedFinanceProduct || e.Command == ResourceStrings.CommandEditUnweightedFinanceProduct || e.Command == ResourceStrings.CommandAddWeightedFinanceProduct || e.Command == ResourceStrings.CommandEditWeightedFinanceProduct)
                {
                    var bf = this.GetBFTrade(this.CurrentUserContext);
                    var bfdealerzone = this.GetBFDealerzone(this.CurrentUserContext);
                    var bfInterface = this.GetBFInterface(this.CurrentUserContext);
                    var productClass = ProductClass.Unspecified;

                    // Each of the four commands selects the product class that scopes the
                    // validation requirements and the product search below.
                    if (e.Command == ResourceStrings.CommandAddUnweightedFinanceProduct)
                    {
                        productClass = ProductClass.FAOUnweighted;
                    }
                    else if (e.Command == ResourceStrings.CommandEditUnweightedFinanceProduct)
                    {
                        productClass = ProductClass.Warranty;
                    }
                    else if (e.Command == ResourceStrings.CommandAddWeightedFinanceProduct)
                    {
                        productClass = ProductClass.FAOWeighted;
                    }
                    else if (e.Command == ResourceStrings.CommandEditWeightedFinanceProduct)
                    {
                        productClass = ProductClass.Gap;
                    }
                    else
                    {
                        throw new ValidationException(ResourceStrings.CommandNotImplemented);
                    }

                    // Get the selected vehicle
                    var vehicle = currentSale.SaleVehicles.GetFirstItem<DOSaleVehicle>(p => p.VehicleId == e.Id).Vehicle;

                    ProductSearchDialog productSearchDialog;

                    //// Optimiser Finance Quote Commands
                    if (bfInterface.SelectExtensionSpec(ExtenSpecKey.OptimiserFinanceQuote).Active)
                    {
                        //// Check the pre-conditions are met before opening the Product Search
                        var configForm = bfdealerzone.GetValidationRequirements(productClass);
                        // ValidateVehicle returns an empty string when the vehicle and sale meet
                        // the requirements; a message means pre-conditions are missing.
                        var validationCQCMessage = bfdealerzone.ValidateVehicle(vehicle, currentSale, configForm);

                        // quoteDeclined records that the user answered No to pre-qualifying, which
                        // skips the second validation and lets the search open anyway.
                        var quoteDeclined = false;

                        if (!string.IsNullOrEmpty(validationCQCMessage))
                        {
                            validationCQCMessage = string.Format(ResourceStrings.MessageBoxValidationCQCMessage, validationCQCMessage);

                            //// Display a question to pre-qualify the customer
                            if (this.ShowMessage(ResourceStrings.MessageBoxTitleQuestion, validationCQCMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                //// Create a new unattached Finance Quote
                                var financeProduct = new DOSaleProduct
                                {
                                    VehicleId = vehicle.VehicleId,
                                    Sale = currentSale,
                                    Product = new DOProduct
                                    {
                                        ProductClass = ProductClass.FAOWeighted,
                                    },
                                };

                                //// use the existing Optimiser Finance Quote if the sale has any
                                var saleProduct = currentSale.GetSaleProduct(ProductClass.FAOWeighted);
                                // If the sale already has an FAOWeighted product, its product type
                                // is reused as the starting choice.
                                if (saleProduct != null)
                                {
                                    financeProduct.Product.ProductRefEnum = saleProduct.Product.ProductRefEnum;
                                }

                                //// Set up the Optimiser product type identifiers to be sent to the Optimiser Finance Quote service
                                var cqcProductRefEnums = new List<ProductRefEnum>();

                                //// Payment Protection
                                if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserPaymentProtection))
                                {
                                    cqcProductRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserPaymentProtection);
                                }

                                //// Payment Insurance
                                if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserPaymentInsurance))
                                {
                                    cqcProductRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserPaymentInsurance);
                                }

                                //// Extended Warranty
                                if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserExtendedWarranty))
                                {
                                    cqcProductRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserExtendedWarranty);
                                }

                                //// Loan Protection
                                if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserLoanProtection))
                                {
                                    cqcProductRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserLoanProtection);
                                }

                                //// Gap
                                if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserGAP))
                                {
                                    cqcProductRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserGAP);
                                }

                                if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserMechanicalBreakdown))
                                {
                                    cqcProductRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserMechanicalBreakdown);
                                }

                                //// Show the pre-qualify screen
                                if (cqcProductRefEnums.Count > 1)
                                {
                                    var preQualifyForm = new PassengerSaleProductPreQualify(this.CurrentUserContext, financeProduct, WorkflowAction.Qualify, configForm, cqcProductRefEnums.ToArray());
                                    if (preQualifyForm.ShowDialog(this) == DialogResult.OK)
                                    {
                                        // Set up the quote result which came from PreQualify i.e the Product Type chosen by the user
                                        currentSale.ProductRefEnum = financeProduct.Product.ProductRefEnum;
                                    }
                                    else
                                    {
                                        //// User cancelled
                                        return;
                                    }
                                }
                                else
                                {
                                    // With no candidates FirstOrDefault yields the enum's default
                                    // value.
                                    financeProduct.Product.ProductRefEnum = cqcProductRefEnums.FirstOrDefault();
                                }

                                // The configuration's related types are narrowed to the chosen
                                // one, for example Payment Protection and GAP narrowed to GAP
                                // alone, and this narrowed form is used by the qualify dialog and
                                // the revalidation below.
                                configForm.RelatedProductRefEnums = configForm.RelatedProductRefEnums.Where(p => p == financeProduct.Product.ProductRefEnum).ToList();

                                // DisableRegisterSaleProduct is set on the qualify dialog;
                                // cancelling it aborts the command.
                                var productQualify = new PassengerSaleProductQualify(this.CurrentUserContext, financeProduct, WorkflowAction.Qualify, configForm)
                                {
                                    DisableRegisterSaleProduct = true,
                                };

                                if (productQualify.ShowDialog(this) == DialogResult.OK)
                                {
                                    //// Rebind to update the vehicle and the protection plan etc
                                    this.Rebind(currentSale);

                                    //// Save the customers and vehicles of the sale
                                    this.SaveSaleCustomersAndVehicles(currentSale);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                quoteDeclined = true;
                            }
                        }

                        if (!quoteDeclined)
                        {
                            //// If the pre-conditions still fail, cancel the command
                            validationCQCMessage = bfdealerzone.ValidateVehicle(vehicle, currentSale, configForm);
                            if (!string.IsNullOrEmpty(validationCQCMessage))
                            {
                                validationCQCMessage = string.Format(ResourceStrings.MessageBoxValidationCQCProductMessage, validationCQCMessage);
                                this.ShowMessage(ResourceStrings.MessageBoxTitleQuestion, validationCQCMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }

                    // The product search is limited to the selected vehicle and the chosen product
                    // class.
                    productSearchDialog = new ProductSearchDialog(this.CurrentUserContext, (DOSale)this.CurrentDataObject, vehicle, productClass);
                    if (productSearchDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if ((productSearchDialog.SelectedProductIds != null) && (productSearchDialog.SelectedProductIds.Length > 0))
                        {
                            // The first selected search result is converted to DOProduct before
                            // the sale product is created from it.
                            var saleProduct = bf.CreateSaleProduct(currentSale, (DOProduct)(DOProductResult)productSearchDialog.SelectedProducts[0]);
                            // Setting VehicleId ties the new product to the vehicle row that
                            // raised the command, which BindSaleProduct uses to place it.
                            saleProduct.VehicleId = e.Id;
                            if (!this.PerformFinanceQuote(saleProduct, false))
                            {
                                currentSale.AddSaleProduct(saleProduct);
                                // Only the affected product row in the vehicles view is rebound,
                                // then the summary totals refresh.
                                this.quoteVehicles.BindSaleProduct(saleProduct);
                                this.FillAndBindView(currentSale, this.saleSummary);
                            }
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandRemoveUnweightedFinanceProduct || e.Command == ResourceStrings.CommandRemoveWarrantyProduct || e.Command == ResourceStrings.CommandRemoveWeightedFinanceProduct || e.Command == ResourceStrings.CommandRemoveGapProduct)
                {
                    var productClass = ProductClass.Unspecified;

                    if (e.Command == ResourceStrings.CommandRemoveUnweightedFinanceProduct)
                    {
                        productClass = ProductClass.FAOUnweighted;
                    }
                    else if (e.Command == ResourceStrings.CommandRemoveWarrantyProduct)
                    {
                        productClass = ProductClass.Warranty;
                    }
                    else if (e.Command == ResourceStrings.CommandRemoveWeightedFinanceProduct)
                    {
                        productClass = ProductClass.FAOWeighted;
                    }
                    else if (e.Command == ResourceStrings.CommandRemoveGapProduct)
                    {
                        productClass = ProductClass.Gap;
                    }
                    else
                    {
                        throw new ValidationException(ResourceStrings.CommandNotImplemented);
                    }

                    // Removal looks up the product by class and by vehicle id, so only the product
                    // on the vehicle that raised the command is affected.
                    var product = currentSale.GetSaleProduct(productClass, e.Id);
                    if (product != null)
                    {
                        if (this.ShowMessageRemoveConfirm(product) == DialogResult.Yes)
                        {
                            currentSale.SaleProducts.Remove(product);
                            // Binding the removed product lets the vehicles view clear that row,
                            // followed by a summary refresh for the new totals.
                            this.quoteVehicles.BindSaleProduct(product);
                            this.FillAndBindView(currentSale, this.saleSummary);
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandEditFinance)
                {
                    // Fill pushes view edits into the sale before validation so ValidateSale sees
                    // what the user typed.
                    this.Fill(this.CurrentDataObject);

                    var bf = this.GetBFTrade(this.CurrentUserContext);
                    var currentDO = this.OriginalDataObject as DOSale;
                    var newDO = this.CurrentDataObject as DOSale;
                    var stringValidationResult = bf.ValidateSale(currentDO, newDO);

                    if (!string.IsNullOrWhiteSpace(stringValidationResult))
                    {
                        // An invalid sale stops the command before any finance dialog opens.
                        throw new ValidationException(stringValidationResult);
                    }

                    var fao = e.DataObject as DOSaleVehicle;
                    // The command carries the sale vehicle in DataObject; with any other object
                    // nothing further happens.
                    if (fao != null)
                    {
                        var bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);
                        // Requirements are always loaded for FAOWeighted, the class the new
                        // finance product is created with.
                        var configForm = bfDealerzone.GetValidationRequirements(ProductClass.FAOWeighted);
                        // The temporary product uses the sale vehicle's own Sale reference and is
                        // never added to the sale's product list here.
                        var financeFAOProduct = new DOSaleProduct
                        {
                            VehicleId = fao.VehicleId,
                            Sale = fao.Sale,
                            Product = new DOProduct
                            {
                                ProductClass = ProductClass.FAOWeighted,
                            },
                        };
                        var saleProduct = newDO.GetSaleProduct(ProductClass.FAOWeighted);
                        var insurancePrefix = bfDealerzone.GetInsurancePrefix();

                        //// Reuse the product type of the existing quote when it is an insurance product
                        if ((saleProduct != null) && saleProduct.Product.ProductRefEnum.ToString().StartsWith(insurancePrefix))
                        {
                            financeFAOProduct.Product.ProductRefEnum = saleProduct.Product.ProductRefEnum;
                        }
                        else
                        {
                            // Otherwise up to five candidate types are collected from the
                            // configuration in a fixed order.
                            var productRefEnums = new List<ProductRefEnum>();

                            if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserPaymentProtection))
                            {
                                productRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserPaymentProtection);
                            }

                            if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserPaymentInsurance))
                            {
                                productRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserPaymentInsurance);
                            }

                            if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserExtendedWarranty))
                            {
                                productRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserExtendedWarranty);
                            }

                            if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserLoanProtection))
                            {
                                productRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserLoanProtection);
                            }

                            if (configForm.RelatedProductRefEnums.Exists(r => r == ProductRefEnum.FinanceQuoteOptimiserGAP))
                            {
                                productRefEnums.Add(ProductRefEnum.FinanceQuoteOptimiserGAP);
                            }

                            if (productRefEnums.Count > 1)
                            {
                                var preQualifyForm = new PassengerSaleProductPreQualify(this.CurrentUserContext, financeFAOProduct, WorkflowAction.Qualify, configForm, productRefEnums.ToArray());
                                // Cancelling the pre-qualify dialog ends the command without
                                // saving.
                                if (preQualifyForm.ShowDialog(this) != DialogResult.OK)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                financeFAOProduct.Product.ProductRefEnum = productRefEnums.FirstOrDefault();
                            }
                        }

                        // The sale's product type is updated only when it is already specified; a
                        // sale still at Unspecified keeps that value.
                        if ((financeFAOProduct.Product != null) && (newDO.ProductRefEnum != ProductRefEnum.Unspecified))
                        {
                            newDO.ProductRefEnum = financeFAOProduct.Product.ProductRefEnum;
                        }

                        // This qualify dialog also sets BypassValidationErrors, unlike the one in
                        // the finance-product branch.
                        var productQualify = new PassengerSaleProductQualify(this.CurrentUserContext, financeFAOProduct, WorkflowAction.Qualify, configForm)
                        {
                            DisableRegisterSaleProduct = true,
                            BypassValidationErrors = true,
                        };

                        if (productQualify.ShowDialog(this) == DialogResult.OK)
                        {
                            // On OK the sale is saved directly through the trade facade with the
                            // original and current objects and then rebound.
                            bf.SaveSale(currentDO, newDO);
                            this.Rebind(newDO);
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandFinanceApplicationAll)
                {
                    // The finance calculator dialog works on the sale's SaleFinance and its result
                    // is not examined.
                    var financeCalculator = new PassengerSaleFinance(this.CurrentUserContext, currentSale.SaleFinance);
                    financeCalculator.ShowDialog(this);
                    return;
                }
                else if (e.Command == ResourceStrings.CommandEditVehicle)
                {
                    var saleVehicle = (DOSaleVehicle)currentSale.SaleVehicles.Get(e.Id);
                    var boVehicle = this.GetBFVehicle(this.CurrentUserContext);
                    // The vehicle is reloaded in full and replaces the sale vehicle's reference
                    // before the edit form opens.
                    saleVehicle.Vehicle = boVehicle.SelectVehicle(saleVehicle.VehicleId, true);

                    var vehicleForm = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, saleVehicle.Vehicle);

                    if (vehicleForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // PopulateVehicle runs on the edited vehicle before the vehicles view and
                        // summary are refreshed.
                        boVehicle.PopulateVehicle(saleVehicle.Vehicle);
                        this.FillAndBindView(currentSale, this.quoteVehicles);
                        this.FillAndBindView(currentSale, this.saleSummary);
                    }
                }
                else if (e.Command.StartsWith(ResourceStrings.CommandAddPassengerVehicleSearchBlueprint))
                {
                    // Vehicle Blueprint
                    int blueprintCommandItemLength = e.Command.Length - ResourceStrings.CommandAddPassengerVehicleSearchBlueprint.Length;
                    var length = Guid.Empty.ToString().Length;
                    if (blueprintCommandItemLength == length)
                    {
                        // The suffix is parsed as a Guid; text of the right length that is not a
                        // valid Guid throws a FormatException out of the dispatch.
                        var blueprintId = new Guid(e.Command.Substring(ResourceStrings.CommandAddPassengerVehicleSearchBlueprint.Length));
                        var vehicleBlueprint = this.GetBFVehicle(this.CurrentUserContext).SelectVehicleTemplate(blueprintId);
                        // Basics are filled before the vehicle is added, as in the other
                        // add-vehicle branches.
                        this.quoteBasics.Fill(currentSale);
                        if (this.AddBlueprintSaleVehicle(currentSale, vehicleBlueprint) == DialogResult.OK)
                        {
                            this.FillAndBindView(currentSale, this.quoteVehicles);
                            this.FillAndBindView(currentSale, this.saleSummary);
                        }
                    }
                }
                else if (e.Command.StartsWith(ResourceStrings.CommandReportPreview))
                {
                    // StartsWith-based branches must stay after the exact-match branches they
                    // could prefix. Fill makes the preview reflect unsaved edits in the views.
                    this.Fill(this.CurrentDataObject);
                    var configEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    var trade = this.GetBFTrade(this.CurrentUserContext);

                    var reportSpec = configEnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_FinanceApplication);
                    // The report is launched against the in-memory sale, so nothing needs to be
                    // saved first.
                    this.CommandReportLaunch(reportSpec, currentSale);
                    return;
                }
                else if (e.Command.StartsWith(ResourceStrings.CommandFinanceAppSubmitDorsaFen) || e.Command.StartsWith(ResourceStrings.CommandEditSale))
                {
                    // Submission and Edit Sale require a sale that exists in the store, so a new
                    // sale is rejected with a message.
                    if (this.CurrentDataObject.PersistenceStatus == ObjectPersistenceStatus.New)
                    {
                        this.ShowMessage(ResourceStrings.MessageBoxTitleSubmitFinance, ResourceStrings.PromptSavePriorToSubmitFinance, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The form must be shown modally, because completion relies on closing it with
                    // a dialog result.
                    if (!this.Modal)
                    {
                        this.ShowMessage(ResourceStrings.MessageBoxTitleSubmitFinance, ResourceStrings.PromptSubmitFinanceMain, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // If Save throws, Persist has already cleared DialogResult and the exception
                    // leaves before Retry is set.
                    this.Save();
                    this.CurrentCommand = command;
                    // Setting DialogResult on a modal form closes it; the caller receives Retry
                    // with CurrentCommand holding the command that triggered it.
                    this.DialogResult = DialogResult.Retry;
                }
                else if (e.Command == ResourceStrings.CommandRefreshFinance)
                {
#pragma warning disable SA1111 // Closing parenthesis should be on line of last parameter
                    Cursor holdCursor = Cursor.Current;
#pragma warning restore SA1111 // Closing parenthesis should be on line of last parameter
                    try
                    {
                        // The sale is reloaded from the store and replaces the one being edited.
                        DOSale updateSale = this.GetBFTrade(this.CurrentUserContext).SelectSale(currentSale.Id, true);
                        this.Rebind(updateSale);
                        // CurrentDataObject and CurrentSale are both switched to the reloaded sale
                        // so the dispatch and the dropdown handler read the same object.
                        this.CurrentDataObject = updateSale;
                        this.CurrentSale = updateSale;
                        // A fresh copy becomes the original so change tracking compares against
                        // the reloaded state, and the changed flag is cleared to match.
                        this.OriginalDataObject = updateSale.Copy();
                        this.ResetFormChangedStatus();
                    }
                    finally
                    {
                        Cursor.Current = holdCursor;
                    }
                }
                else if (e.Command == ResourceStrings.CommandFinanceCalculator)
                {
                    // The calculator is seeded from CurrentSale through the trade facade; its
                    // result is not examined.
                    var dataObjectFinanceCalc = this.GetBFTrade(this.CurrentUserContext).CreateFinanceCalcBySale(this.CurrentSale);
                    var formFormFinanceCalc = new FinanceCalculatorForm(this.CurrentUserContext, dataObjectFinanceCalc);
                    formFormFinanceCalc.ShowDialog(this);
                    return;
                }
                else if (e.Command == ResourceStrings.CommandDorsaFenConnect)
                {
                    // Connect delegates to the summary view, opening the application without the
                    // on-behalf option.
                    this.saleSummary.OpenFinanceApplication(openOnBehalf: false);
                    return;
                }
                else if (e.Command == ResourceStrings.CommandDorsaFenOnBehalf || e.Command == ResourceStrings.CommandDorsaFenContact)
                {
                    //// run some quick checks to make sure the user understands what is happening
                    if (this.CurrentSale.SaleFinance.FinAmount <= 0)
                    {
                        this.ShowMessage(ResourceStrings.MessageBoxTitleFinanceApplication, ResourceStrings.PromptSubmitNoFinanceAmount, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.tabControl.SelectedTab = this.tabDetails; //// change tab to highlight the problem
                        return;
                    }

                    // Some preliminary validation for exceptions
                    string businessMessage = string.Empty;
                    // The licence is read here through the licensing facade; outside the
                    // FinanceHub edition an unallocated balance blocks submission.
                    if (this.GetBFLicensing(this.CurrentUserContext).SelectLicence().ElbelioEdition != ElbelioEdition.FinanceHub)
                    {
                        BFEnvironment bf = this.GetBFEnvironment(this.CurrentUserContext);
                        // The balance counts only when vehicles have been sold for a positive
                        // amount; for example unallocated -100 with a sold amount of 5000 adds a
                        // line, while the same balance with nothing sold does not.
                        if ((this.CurrentSale.SummaryBalanceUnallocated != 0) && (this.CurrentSale.SummarySaleVehiclesSoldAmount > 0))
                        {
                            DOConfigGeneral conf = bf.SelectConfigGeneral();
                            businessMessage += string.Format(ResourceStrings.PromptSubmitBalanceUnallocated, conf.BaseCurrency.DisplayString, currentSale.SummaryBalanceUnallocated) + Environment.NewLine;
                        }
                    }

                    //// Check if a product has a quote
                    foreach (DOSaleProduct product in currentSale.SaleProducts.Where(p => p.Active))
                    {
                        if ((product.WorkflowStatusEnum == WorkflowStatus.Approved) || (product.WorkflowStatusEnum == WorkflowStatus.Offered))
                        {
                            businessMessage += ResourceStrings.PromptSaleProductExisting + Environment.NewLine;
                        }

                        //// A joint protection product will cause problems on the main application
                        if (product.ProductClass == ProductClass.Protection && product.IsJoint)
                        {
                            businessMessage += ResourceStrings.JointProductMessage + Environment.NewLine;
                        }
                    }

                    // All collected problems are shown in one message and nothing is submitted or
                    // saved.
                    if (!string.IsNullOrWhiteSpace(businessMessage))
                    {
                        this.ShowMessage(ResourceStrings.MessageBoxTitleFinanceApplication, ResourceStrings.PromptSubmitFinanceValidation + Environment.NewLine + Environment.NewLine + businessMessage + Environment.NewLine + ResourceStrings.PromptSubmitCancelledGeneric, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return; //// Prevent submission
                    }

                    //// always force a save before sending the application
                    this.Save();
                    // The confirmation text differs for on-behalf and contact submissions and is
                    // composed of a share notice, the provider-specific text and a notification.
                    var providerText = command == ResourceStrings.CommandDorsaFenOnBehalf ? ResourceStrings.MessageBoxMessageFinanceApplicationOnBehalf : ResourceStrings.MessageBoxMessageFinanceApplicationContact;
                    var title = ResourceStrings.MessageBoxTitleConfirm;
                    string valuationFinanceMessage = ResourceStrings.MessageBoxMessageFinanceAppOnlyNotification;

                    if (this.ShowMessage(title, string.Concat(ResourceStrings.MessageBoxFinanceApplicationShare, providerText, valuationFinanceMessage), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //// Link to finance application on behalf
                        currentSale.TemporaryFieldBoolean1 = command == ResourceStrings.CommandDorsaFenOnBehalf;

                        this.GetBFDealbuilder(this.CurrentUserContext).SubmitToFinanceProvider(currentSale, ExtenSpecKey.DvlaFinanceApplicationUI);
                        // Rebinding shows the provider status and fields that the submission wrote
                        // back onto the sale.
                        this.Rebind(currentSale);

                        if (command == ResourceStrings.CommandDorsaFenOnBehalf)
                        {
                            // After an on-behalf submission the user may open the application at
                            // once, which dispatches Connect recursively.
                            if (this.ShowMessage(ResourceStrings.MessageBoxTitleOnBehalf, ResourceStrings.MessageBoxMessageSaveSectionNotification + Environment.NewLine + ResourceStrings.MessageBoxMessageTtocNotification, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.HandleFormCommand(sender, new CommandEventArgs(ResourceStrings.CommandDorsaFenConnect));
                            }
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandDorsaFenApproved)
                {
                    //// disconnect the application from the provider
                    if (this.ShowMessage(ResourceStrings.MessageBoxTitleConfirm, ResourceStrings.PromptFinanceWithdraw, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.GetBFDealbuilder(this.CurrentUserContext).DisconnectSaleFinAppProvider(currentSale);
                        this.Save();
                        this.Rebind(currentSale);
                    }
                }
                else if (e.Command == ResourceStrings.CommandDorsaFenWithdrawn)
                {
                    //// check validity
                    //// show dialog - reason, note - then withdraw
                    var status = (DorsaFenApplicationStatusType)Convert.ToInt32(currentSale.ExternalSystemStatus.Code);
                    // The provider check comes first, so a status that allows both provider and
                    // user withdrawal ends with the provider error message.
                    if (currentSale.CanWithdrawFinCentralApplicationProvider(status))
                    {
                        this.ShowMessage(ResourceStrings.PromptFinanceTitleError, ResourceStrings.PromptFinanceCannotWithdrawProvider, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (currentSale.CanWithdrawFinCentralApplicationUser(status))
                    {
                        // The withdraw dialog collects the reason and any free-text reason passed
                        // to the dealbuilder facade.
                        var withdrawCategory = new FinanceWithdrawDialog(this.CurrentUserContext, currentSale);
                        if (withdrawCategory.ShowDialog(this) == DialogResult.OK)
                        {
                            try
                            {
                                Cursor.Current = Cursors.WaitCursor;

                                //// Do withdraw
                                this.GetBFDealbuilder(this.CurrentUserContext).WithdrawFinanceApplication(currentSale, ExtenSpecKey.DvlaFinanceApplicationUI, withdrawCategory.Reason, withdrawCategory.ReasonOther);

                                //// Save the application
                                this.Save();

                                //// Rebind the controls as the status probably changed.
                                this.Rebind(currentSale);
                            }
                            finally
                            {
                                // The cursor is reset to Default after the withdraw, save and
                                // rebind, whether or not they succeeded.
                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                }
                else if (e.Command == ResourceStrings.CommandNavigateResource)
                {
                    // Resource navigation is handed to the first open Home form; with none open
                    // the command does nothing.
                    var homeForm = Application.OpenForms.OfType<Home>().FirstOrDefault();
                    homeForm?.InvokeCommand(this, e);
                }
            }
        }

        /// <summary>
        /// Add existing vehicles to the sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data Object.
        /// </param>
        /// <param name="type">
        /// The sale vehicle type.
        /// </param>
        ///
        /// <returns>
        /// Result of the search dialog.
        /// </returns>
        private DialogResult AddExistingSaleVehicles(DOSale dataObject, SaleVehicleType type)
        {
            // Vehicles are looked up and added through the vehicle and trade facades; the search
            // state depends on whether exchange vehicles are being added.
            var boVehicle = this.GetBFVehicle(this.CurrentUserContext);
            var trade = this.GetBFTrade(this.CurrentUserContext);
            var vehicleSearch = new VehicleSearchDialog(this.CurrentUserContext)
            {
                SearchSoldState = type == SaleVehicleType.Exchange ? VehicleSoldState.Sold : VehicleSoldState.PendingSale
            };

            DialogResult dialogResult = vehicleSearch.ShowDialog(this);
            if (dialogResult == DialogResult.OK)
            {
                DOBaseCollection vehicles = new DOBaseCollection();
                foreach (Guid vehicleId in vehicleSearch.SelectedVehicleIds)
                {
                    // Vehicles already on the sale are skipped, so selecting the same vehicle
                    // twice adds it once.
                    if (!dataObject.SaleVehiclesContains(vehicleId))
                    {
                        DOVehicle vehicle = boVehicle.SelectVehicle(vehicleId, true);
                        // A vehicle on the sales source is never added directly; for an exchange
                        // the user may add a trade duplicate, and for any other type it is skipped
                        // without a message.
                        if (vehicle.VehicleStatus.Member == (int)VehicleStatus.OnSalesSource)
                        {
                            if ((type == SaleVehicleType.Exchange) && (this.ShowMessage(ResourceStrings.MessageBoxTitleConfirm1, string.Format(ResourceStrings.PromptDuplicateSalesSource, vehicle.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                            {
                                // The duplicate is a new trade vehicle initialized from the
                                // original, then passed through AddSaleVehicle, which opens the
                                // vehicle form.
                                DOVehicle duplicate = boVehicle.CreateVehicle(vehicle.VehicleClass, VehiclePurchaseType.Trade, dataObject.CompanyId);
                                boVehicle.InitializeVehicle(duplicate, vehicle);
                                this.AddSaleVehicle(dataObject, SaleVehicleType.Exchange, duplicate);
                                vehicles.Add(duplicate);
                            }
                        }
                        else
                        {
                            // Other vehicles get a sale vehicle created by the trade facade with
                            // the requested type.
                            DOSaleVehicle saleVehicle = trade.CreateSaleVehicle(dataObject, vehicle, type);
                            dataObject.SaleVehicles.Add(saleVehicle);
                            vehicles.Add(vehicle);
                        }
                    }
                }

                // The prompt is built once for every vehicle collected in this pass, including
                // when the collection is empty.
                trade.PopulateSaleVehicleAddedPrompt(dataObject, vehicles);
            }

            // The search dialog's result is returned, so OK means the user confirmed the search,
            // not that any vehicle was added.
            return dialogResult;
        }

        /// <summary>
        /// Add a new vehicle to the sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// Current Sale.
        /// </param>
        /// <param name="type">
        /// Type of vehicle
        /// </param>
        /// <param name="vehicleClass">
        /// Class of new vehicle.
        /// </param>
        ///
        /// <returns>
        /// Is there a new sale vehicle?
        /// </returns>
        private DialogResult AddNewSaleVehicle(DOSale dataObject, SaleVehicleType type, VehicleClass vehicleClass)
        {
            var boVehicle = this.GetBFVehicle(this.CurrentUserContext);
            DOVehicle vehicle = null;
            // Exchange vehicles are created as trade purchases; every other type is created as a
            // new purchase.
            if (type == SaleVehicleType.Exchange)
            {
                vehicle = boVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.Trade, dataObject.CompanyId);
            }
            else
            {
                vehicle = boVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.New, dataObject.CompanyId);
            }

            // Creation only prepares the vehicle; it joins the sale when AddSaleVehicle's form
            // returns OK.
            return this.AddSaleVehicle(dataObject, type, vehicle);
        }

        /// <summary>
        /// Add a new vehicle based on either a new or used blueprint.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// Current Sale.
        /// </param>
        /// <param name="templateBlueprint">
        /// Template or Blueprint of Vehicle.
        /// </param>
        ///
        /// <returns>
        /// Status of job; OK or Cancel.
        /// </returns>
        private DialogResult AddBlueprintSaleVehicle(DOSale dataObject, DOVehicleTemplate templateBlueprint)
        {
            DOVehicle vehicle = this.GetBFVehicle(this.CurrentUserContext).CreateVehicle(templateBlueprint, dataObject.CompanyId);
            // The sale vehicle type follows the template's purchase type: Trade becomes Exchange,
            // anything else becomes Part.
            SaleVehicleType type = vehicle.PurchaseType.Member == (int)VehiclePurchaseType.Trade ? SaleVehicleType.Exchange : SaleVehicleType.Part;
            return this.AddSaleVehicle(dataObject, type, vehicle);
        }

        /// <summary>
        /// Add new vehicle to sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// Current quote.
        /// </param>
        /// <param name="type">
        /// Type of vehicle to add.
        /// </param>
        /// <param name="vehicle">
        /// Pre-selected vehicle.
        /// </param>
        ///
        /// <returns>
        /// Status of the sale for this vehicle.
        /// </returns>
        private DialogResult AddSaleVehicle(DOSale dataObject, SaleVehicleType type, DOVehicle vehicle)
        {
            var boVehicle = this.GetBFVehicle(this.CurrentUserContext);
            if (type == SaleVehicleType.Exchange)
            {
                // Exchange vehicles take their purchase and yard arrival dates from the sale date,
                // for example a sale dated the first of a month gives both dates that day.
                vehicle.CompanyId = dataObject.CompanyId;
                vehicle.PurchaseDate = dataObject.SaleDate;
                vehicle.YardArrivalDate = dataObject.SaleDate;
                // The sales person becomes the appraiser only when the container configuration
                // says trade vehicles are appraised by the user.
                if (this.GetBFEnvironment(this.CurrentUserContext).SelectConfigContainer().VehicleTradeDefaultAppraiser == VehicleTradeDefaultAppraiser.User)
                {
                    vehicle.AppraisedBy = dataObject.SalesPersonId;
                }
            }
            else
            {
                vehicle.CompanyId = dataObject.CompanyId;
            }

            // InitializeVehicle runs after the company and dates are set so it sees them before
            // the form opens.
            boVehicle.InitializeVehicle(vehicle);

            var vehicleForm = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, vehicle);

            // Cancelling the vehicle form leaves the sale unchanged and discards the vehicle.
            DialogResult dialogStatus = vehicleForm.ShowDialog(this);
            if (dialogStatus == DialogResult.OK)
            {
                var trade = this.GetBFTrade(this.CurrentUserContext);
                DOSaleVehicle newSaleVehicle = trade.CreateSaleVehicle(dataObject, vehicle, type);
                dataObject.SaleVehicles.Add(newSaleVehicle);
                // The added-vehicle prompt is built for this single vehicle.
                trade.PopulateSaleVehicleAddedPrompt(dataObject, new DOBaseCollection { vehicle });
            }

            return dialogStatus;
        }

        /// <summary>
        /// Show message to remove the selected vehicles from the current sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// Current Sale.
        /// </param>
        /// <param name="type">
        /// The type of vehicle being removed from the sale.
        /// </param>
        ///
        /// <returns>
        /// Select the vehicle message.
        /// </returns>
        private DialogResult RemoveSelectedSaleVehicles(DOSale dataObject, SaleVehicleType type)
        {
            // The result defaults to Cancel, which callers treat as no change.
            DialogResult showMessageStatus = DialogResult.Cancel;
            DOBaseCollection saleVehicles = null;
            // Only Part vehicles are handled; any other type returns Cancel without prompting.
            if (type == SaleVehicleType.Part)
            {
                saleVehicles = this.quoteVehicles.GetSelectedSaleVehicles();
                showMessageStatus = this.ShowMessageRemoveConfirm(saleVehicles);
                if (showMessageStatus == DialogResult.Yes)
                {
                    // The selected vehicles are removed first, then every sale product attached to
                    // them.
                    dataObject.SaleVehicles.Remove(saleVehicles);
                    dataObject.RemoveSaleProducts(saleVehicles);
                }

                return showMessageStatus;
            }

            return showMessageStatus;
        }

        /// <summary>
        /// Add a new sale customer to the sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// Current Sale.
        /// </param>
        ///
        /// <returns>
        /// Return dialog result on if complete.
        /// </returns>
        private DialogResult AddExistingSaleCustomers(DOSale dataObject)
        {
            var boCompany = this.GetBFCompany(this.CurrentUserContext);
            var boTrade = this.GetBFTrade(this.CurrentUserContext);
            // The search offers and returns only passenger and customer contacts.
            ContactSearchDialog contactSearch = new ContactSearchDialog(this.CurrentUserContext, ContactType.Passenger | ContactType.Customer, ContactType.Passenger | ContactType.Customer);
            DialogResult addCustomerStatus = contactSearch.ShowDialog(this);
            if (addCustomerStatus == DialogResult.OK)
            {
                foreach (Guid customerId in contactSearch.SelectedCustomerIds)
                {
                    // Customers already on the sale are skipped, which also stops a duplicate when
                    // a spouse was added earlier in the same loop.
                    if (!dataObject.SaleCustomersContains(customerId))
                    {
                        DOSaleCustomer saleCustomer = boTrade.CreateSaleCustomer(dataObject, customerId);
                        dataObject.SaleCustomers.Add(saleCustomer);

                        var customerContact = saleCustomer.Customer as DOContact;
                        // A contact with a spouse not yet on the sale triggers an offer to add the
                        // spouse as well.
                        if ((customerContact != null) && (customerContact.Spouse != null) && !dataObject.SaleCustomersContains(customerContact.Spouse.ContactId))
                        {
                            if (this.ShowMessage(ResourceStrings.MessageBoxTitleConfirm, string.Format(ResourceStrings.PromptLinkPassenger, customerContact.Spouse.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                DOSaleCustomer spouseCustomer = boTrade.CreateSaleCustomer(dataObject, customerContact.Spouse);
                                dataObject.SaleCustomers.Add(spouseCustomer);
                            }
                        }
                    }
                }
            }

            return addCustomerStatus;
        }

        /// <summary>
        /// Add a new sale customer to the sale, this customer will be a new contact.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        ///
        /// <returns>
        /// Status of the sale based on the additional of the customer.
        /// </returns>
        private DialogResult AddNewContactSaleCustomer(DOSale dataObject)
        {
            // The new consumer contact is seeded with the sale's referral method and has the sales
            // person as account owner.
            DOContact customerContact = this.GetBFCompany(this.CurrentUserContext).CreateContact(ContactType.Consumer);
            customerContact.ReferralMethodId = dataObject.ReferralMethodId;
            customerContact.AccountOwnerId = dataObject.SalesPersonId;
            ContactForm customerForm = new ContactForm(this.CurrentUserContext, customerContact);
            DialogResult customerStatus = customerForm.ShowDialog(this);
            if (customerStatus == DialogResult.OK)
            {
                var trade = this.GetBFTrade(this.CurrentUserContext);
                DOSaleCustomer saleCustomer = trade.CreateSaleCustomer(dataObject, customerContact);
                dataObject.SaleCustomers.Add(saleCustomer);
                DOContact newCustomer = saleCustomer.Customer as DOContact;
                // As with existing customers, a spouse not yet on the sale is offered as an extra
                // sale customer.
                if ((newCustomer != null) && (newCustomer.Spouse != null) && !dataObject.SaleCustomersContains(newCustomer.Spouse.ContactId))
                {
                    if (this.ShowMessage(ResourceStrings.MessageBoxTitleConfirm, string.Format(ResourceStrings.PromptLinkPassenger, newCustomer.Spouse.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DOSaleCustomer spouseCustomer = trade.CreateSaleCustomer(dataObject, newCustomer.Spouse);
                        dataObject.SaleCustomers.Add(spouseCustomer);
                    }
                }

                // If the sale had no referral method and one was chosen in the contact form, it is
                // copied back to the sale.
                if ((dataObject.ReferralMethodId == Guid.Empty) && (customerContact.ReferralMethodId != Guid.Empty))
                {
                    dataObject.ReferralMethodId = customerContact.ReferralMethodId;
                }
            }

            return customerStatus;
        }

        /// <summary>
        /// Add a new sale customer to the sale, using a new company that has not been registered on the system.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        ///
        /// <returns>
        /// Status of the sale based on the additional of the customer.
        /// </returns>
        private DialogResult AddNewCompanySaleCustomer(DOSale dataObject)
        {
            // Companies are seeded the same way as contacts: referral method from the sale, sales
            // person as account owner.
            DOCompany customerContact = this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Consumer);
            customerContact.ReferralMethodId = dataObject.ReferralMethodId;
            customerContact.AccountOwnerId = dataObject.SalesPersonId;
            CompanyForm customerForm = new CompanyForm(this.CurrentUserContext, customerContact);
            DialogResult customerStatus = customerForm.ShowDialog(this);
            if (customerStatus == DialogResult.OK)
            {
                DOSaleCustomer saleCustomer = this.GetBFTrade(this.CurrentUserContext).CreateSaleCustomer(dataObject, customerContact);
                dataObject.SaleCustomers.Add(saleCustomer);
                // A referral method chosen in the company form is copied to a sale that has none.
                if ((dataObject.ReferralMethodId == Guid.Empty) && (customerContact.ReferralMethodId != Guid.Empty))
                {
                    dataObject.ReferralMethodId = customerContact.ReferralMethodId;
                }
            }

            return customerStatus;
        }

        /// <summary>
        /// Get the selected customers to the sale. Prompt the user with confirmation before removing.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        ///
        /// <returns>
        /// Result of deleting information.
        /// </returns>
        private DialogResult DeleteSelectedSaleCustomers(DOSale dataObject)
        {
            DOBaseCollection searchResults = this.quoteBasics.GetSelectedSaleCustomers();
            // The delete confirmation is shown for the rows selected in the basics view; only Yes
            // removes them.
            DialogResult deleteCustomerStatus = this.ShowMessageDeleteConfirm(searchResults);
            if (deleteCustomerStatus == DialogResult.Yes)
            {
                dataObject.SaleCustomers.Remove(searchResults);
            }

            return deleteCustomerStatus;
        }

        /// <summary>
        /// Edit the current customer to the current sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        ///
        /// <returns>
        /// Status message OK or Cancel.
        /// </returns>
        private DialogResult EditSelectedSaleCustomer(DOSale dataObject)
        {
            var boCompany = this.GetBFCompany(this.CurrentUserContext);
            DialogResult editCustomerStatus = DialogResult.Cancel;
            DOBaseCollection selectedCustomers = this.quoteBasics.GetSelectedSaleCustomers();
            // An empty selection returns Cancel and no form opens.
            if ((selectedCustomers != null) && (selectedCustomers.Count > 0))
            {
                // Only the first selected customer is edited, even if several rows are selected.
                DOSaleCustomer selectedCustomer = (DOSaleCustomer)selectedCustomers[0];
                if (selectedCustomer.CustomerId != Guid.Empty)
                {
                    // The full record is reloaded and its runtime type decides whether the contact
                    // or the company form opens; any other type returns Cancel.
                    selectedCustomer.Customer = boCompany.SelectContactBase(selectedCustomer.CustomerId, true);
                    var contact = selectedCustomer.Customer as DOContact;
                    var company = selectedCustomer.Customer as DOCompany;
                    if (contact != null)
                    {
                        ContactForm contactForm = new ContactForm(this.CurrentUserContext, contact);
                        editCustomerStatus = contactForm.ShowDialog(this);
                    }
                    else if (company != null)
                    {
                        CompanyForm companyForm = new CompanyForm(this.CurrentUserContext, company);
                        editCustomerStatus = companyForm.ShowDialog(this);
                    }
                }
            }

            return editCustomerStatus;
        }

        /// <summary>
        /// Add a new simple product extra to the current sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        /// <param name="productSource">
        /// Create product based on product spec.
        /// </param>
        ///
        /// <returns>
        /// Status message OK or Cancel.
        /// </returns>
        private DialogResult AddNewSaleProduct(DOSale dataObject, bool productSource)
        {
            var boTrade = this.GetBFTrade(this.CurrentUserContext);
            if (productSource)
            {
                // The catalogue product is created with unspecified class and subclass for the
                // user to fill in the edit dialog.
                var product = boTrade.CreateProduct(ProductClass.Unspecified, ProductSubClass.Unspecified);
                var productForm = new EditProductDialog(this.CurrentUserContext, product);
                var dialogResult = productForm.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    // The product is saved with no original object before a sale product
                    // references its id.
                    boTrade.SaveProduct(null, product);
                    var saleProduct = boTrade.CreateSaleProduct(dataObject, product.ProductId);
                    dataObject.AddSaleProduct(saleProduct);
                }

                return dialogResult;
            }
            else
            {
                // The sale product starts with an empty product id and is defined entirely in the
                // PassengerSaleProduct dialog.
                var newProduct = boTrade.CreateSaleProduct(dataObject, Guid.Empty);
                PassengerSaleProduct passengerSaleProductForm = new PassengerSaleProduct(this.CurrentUserContext, newProduct);
                DialogResult dialogResult = passengerSaleProductForm.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    // PopulateSaleProduct runs on the edited line before it is added to the sale.
                    this.GetBFTrade(this.CurrentUserContext).PopulateSaleProduct(newProduct);
                    dataObject.AddSaleProduct(newProduct);
                }

                return dialogResult;
            }
        }

        /// <summary>
        /// Add extra to the sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        ///
        /// <returns>
        /// Status message OK or Cancel.
        /// </returns>
        private DialogResult AddSaleExtras(DOSale dataObject)
        {
            var boTrade = this.GetBFTrade(this.CurrentUserContext);

            ProductSearchDialog productSearch = new ProductSearchDialog(this.CurrentUserContext, (DOSale)this.CurrentDataObject, ProductClass.Unspecified);
            // Commands raised inside the search dialog are sent through this form's dispatch while
            // the dialog is open, so they act on the same sale.
            productSearch.CommandInvoked += new CommandInvokedEventHandler(this.HandleFormCommand);
            var status = productSearch.ShowDialog(this);
            if (status == DialogResult.OK)
            {
                // Every selected product is added as a separate sale product.
                foreach (Guid productId in productSearch.SelectedProductIds)
                {
                    var saleProduct = boTrade.CreateSaleProduct(dataObject, productId);
                    dataObject.AddSaleProduct(saleProduct);
                }
            }

            return status;
        }

        /// <summary>
        /// Remove extras from the sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        ///
        /// <returns>
        /// Status message OK or Cancel.
        /// </returns>
        private DialogResult DeleteSelectedSaleProducts(DOSale dataObject)
        {
            DOBaseCollection selectedProducts = this.quoteExtras.GetSelectedSaleProducts();
            // Products selected in the extras view are removed only when the user confirms.
            DialogResult deleteProductStatus = this.ShowMessageDeleteConfirm(selectedProducts);
            if (deleteProductStatus == DialogResult.Yes)
            {
                dataObject.SaleProducts.Remove(selectedProducts);
            }

            return deleteProductStatus;
        }

        /// <summary>
        /// Edit the current sale product.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        ///
        /// <returns>
        /// Status message OK or Cancel.
        /// </returns>
        private DialogResult EditSelectedSaleProduct(DOSale dataObject)
        {
            DialogResult editProductStatus = DialogResult.Cancel;
            var selectedItems = this.quoteExtras.GetSelectedSaleProducts();
            if ((selectedItems != null) && (selectedItems.Count > 0))
            {
                // Only the first selected extra is edited; PopulateSaleProduct updates it after
                // OK.
                DOSaleProduct saleProduct = (DOSaleProduct)selectedItems[0];
                PassengerSaleProduct saleProductForm = new PassengerSaleProduct(this.CurrentUserContext, saleProduct);
                editProductStatus = saleProductForm.ShowDialog(this);
                if (editProductStatus == DialogResult.OK)
                {
                    this.GetBFTrade(this.CurrentUserContext).PopulateSaleProduct(saleProduct);
                }
            }

            return editProductStatus;
        }

        /// <summary>
        /// Fills and then binds the given form's view objects.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        /// <param name="form">
        /// The form operating upon
        /// </param>
        private void FillAndBindView(DOSale dataObject, AppViewBase form)
        {
            // Fill runs before Bind so edits in the view are captured into the sale before the
            // view is redrawn from it.
            form.Fill(dataObject);
            form.Bind(dataObject);
        }

        /// <summary>
        /// Performs the Optimiser finance quote for a sale product.
        /// </summary>
        /// <param name="product">
        /// The current sale product.
        /// </param>
        ///
        /// <param name="newProduct">
        /// Is this a new product.
        /// </param>
        ///
        /// <returns>
        /// Returns true if the user cancelled the qualification; otherwise returns false
        /// </returns>
        private bool PerformFinanceQuote(DOSaleProduct product, bool newProduct)
        {
            // The quote flow applies only to products with a specific product type while the
            // finance quote extension is active; otherwise it returns false and callers add the
            // product without any dialog.
            if (product.Product != null && product.Product.ProductRefEnum != ProductRefEnum.Unspecified
                && this.GetBFInterface(this.CurrentUserContext).SelectExtensionSpec(ExtenSpecKey.OptimiserFinanceQuote).Active)
            {
                var qualifyFinancialProduct = false;
                var bf = this.GetBFDealerzone(this.CurrentUserContext);

                //// Products without a quote are always qualified
                if (product.Product.ProductRefEnum == ProductRefEnum.FinanceQuoteOptimiserPaymentProtection && product.Product.ProductFlags.HasFlag(ProductFlags.NoQuote))
                {
                    // A Payment Protection product flagged NoQuote is treated as new, so it goes
                    // straight to qualification without the zero-amount question.
                    newProduct = true;
                }

                //// If the purchase or sale amount is unknown offer the option to quote
                if (!newProduct)
                {
                    // An existing product is offered a quote only when its purchase or sale amount
                    // is zero; with both non-zero no dialog appears and false is returned.
                    if (product.PurAmount == 0 || product.SaleAmount == 0)
                    {
                        qualifyFinancialProduct = this.ShowMessage(ResourceStrings.MessageBoxTitleQuestion, ResourceStrings.MessageBoxContinueCalculationWithQuote, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                    }
                }

                if (newProduct || qualifyFinancialProduct)
                {
                    //// Get the correct sale price, purchase price, tax and policy availability
                    var configForm = bf.GetValidationRequirements(product, WorkflowAction.Qualify);
                    // Amounts and tax come from the sale's current product of the same class,
                    // which can be the product itself when it is already on the sale.
                    var saleProductDeal = product.Sale.GetSaleProduct(product.ProductClass);

                    if (saleProductDeal != null)
                    {
                        product.SaleAmount = saleProductDeal.SaleAmount;
                        product.SaleTaxAmount = saleProductDeal.SaleTaxAmount;
                        product.SaleTaxRate = saleProductDeal.SaleTaxRate;
                        product.SaleTaxStatusEnum = saleProductDeal.SaleTaxStatusEnum;
                    }

                    PassengerSaleProductQualify viewSaleProductQualify = null;

                    // A true result from QualifyFinanceProduct means the user cancelled, and
                    // callers then skip adding the product.
                    if (this.QualifyFinanceProduct(product, configForm, ref viewSaleProductQualify))
                    {
                        return true;
                    }

                    // The select-quote notice is skipped when the result required a referral.
                    if (viewSaleProductQualify == null || viewSaleProductQualify.QuoteResult?.RequiresReferral != true)
                    {
                        this.ShowMessage(ResourceStrings.MessageBoxTitleConfirm, ResourceStrings.PromptFinanceQuoteSelect, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Unwraps the activation steps for performing a finance quote.
        /// </summary>
        /// <param name="product">
        /// The sale product to qualify.
        /// </param>
        /// <param name="configForm">
        /// The validation requirements of the product.
        /// </param>
        /// <param name="viewSaleProductQualify">
        /// Returns a reference to the newly created qualify dialog.
        /// </param>
        /// <returns>
        /// Returns true if the qualification was cancelled; otherwise returns false
        /// </returns>
        private bool QualifyFinanceProduct(DOSaleProduct product, DOConfigForm configForm, ref PassengerSaleProductQualify viewSaleProductQualify)
        {
            //// Set up wait cursor while the qualify dialog is created
            var holdCursor = Cursor.Current;
            // The wait cursor covers only the qualify dialog's construction, and the previous
            // cursor is restored before it is shown.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The dialog is handed back through the ref parameter so PerformFinanceQuote can
                // read its QuoteResult.
                viewSaleProductQualify = new PassengerSaleProductQualify(this.CurrentUserContext, product, WorkflowAction.Qualify, configForm);
            }
            finally
            {
                Cursor.Current = holdCursor;
            }

            if (viewSaleProductQualify.ShowDialog(this) != DialogResult.OK)
            {
                // Any result other than OK counts as cancelled.
                return true; //// The user cancelled
            }
            else
            {
                // A dialog closed with OK but no quote result is treated as complete.
                if (viewSaleProductQualify.QuoteResult != null)
                {
                    if (viewSaleProductQualify.QuoteResult.RequiresReferral)
                    {
                        // A referral with a policy id is shown to the user and counts as complete;
                        // a referral without one counts as cancelled.
                        if (!string.IsNullOrWhiteSpace(viewSaleProductQualify.QuoteResult.ReferralPolicyId))
                        {
                            this.ShowMessage(ResourceStrings.PromptReferralTitle, viewSaleProductQualify.QuoteResult.ReferredMessage + Environment.NewLine + Environment.NewLine + ResourceStrings.PromptReferralId + viewSaleProductQualify.QuoteResult.ReferralPolicyId, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        // A normal result opens the quote dialog, where OK accepts a quote and
                        // returns false.
                        var viewSaleProductQuote = new PassengerSaleProductQuote(this.CurrentUserContext, product, WorkflowAction.Qualify, configForm, viewSaleProductQualify.QuoteResult);
                        if (viewSaleProductQuote.ShowDialog(this) == DialogResult.OK)
                        {
                            return false;
                        }
                        else
                        {
                            //// Qualify again as user must select another quote to continue or cancel entirely
                            return this.QualifyFinanceProduct(product, configForm, ref viewSaleProductQualify);
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Saves the customers and vehicles of a sale.
        /// </summary>
        ///
        /// <param name="dataObject">
        /// Information about a quote.
        /// </param>
        private void SaveSaleCustomersAndVehicles(DOSale dataObject)
        {
            // Save the relevant Customers
            var BoCompany = this.GetBFCompany(this.CurrentUserContext);
            // Every sale customer is saved through the company facade with no original object.
            foreach (DOSaleCustomer customer in dataObject.SaleCustomers)
            {
                // For company-employee customers each employee relation's second contact is saved
                // before the customer.
                if (customer.Customer.ContactClass == ContactClass.CompanyEmployee)
                {
                    foreach (DOContactRelation employeeRelation in customer.Customer.GetEmployeeRelations())
                    {
                        BoCompany.SaveContactBase(null, employeeRelation.SecondContact);
                    }
                }

                BoCompany.SaveContactBase(null, customer.Customer);
            }

            //// Save the relevant Vehicles
            var boVehicle = this.GetBFVehicle(this.CurrentUserContext);
            // Vehicles are taken from SaleVehicleSaleCol and each is saved with no original
            // object.
            foreach (DOSaleVehicle saleVehicle in dataObject.SaleVehicleSaleCol)
            {
                boVehicle.SaveVehicle(null, saleVehicle.Vehicle);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        ///
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing managed resources, then lets the base
            // form dispose the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBasics = new Panel();
            this.tabControl = new TabControl();
            this.tabBasics = new TabPage();
            this.quoteExtras = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerQuoteProductExtras();
            this.quoteVehicles = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerQuoteVehicles();
            this.quoteBasics = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerQuoteBasics();
            this.tabDetails = new TabPage();
            this.quoteNotes = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerQuoteNotes();
            this.quotePayments = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerQuotePayments();
            this.quoteInsurance = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerQuoteProductInsurance();
            this.pnlSummary = new Panel();
            this.saleSummary = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleSummary();
            this.saleSummaryMode = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleSummaryMode();
            this.pnlBasics.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabBasics.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.SuspendLayout();

            //// pnlBottom
            ////
            this.pnlBottom.Location = new Point(0, 713);
            this.pnlBottom.Size = new Size(1150, 33);

            //// pnlBasics
            ////
            this.pnlBasics.Controls.Add(this.tabControl);
            this.pnlBasics.Controls.Add(this.pnlSummary);
            this.pnlBasics.Dock = DockStyle.Fill;
            this.pnlBasics.Location = new Point(0, 49);
            this.pnlBasics.Name = abw.ado.DV();
            this.pnlBasics.Padding = new Padding(3);
            this.pnlBasics.Size = new Size(1150, 664);
            this.pnlBasics.TabIndex = 2;

            //// tabControl
            ////
            this.tabControl.Controls.Add(this.tabBasics);
            this.tabControl.Controls.Add(this.tabDetails);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(3, 3);
            this.tabControl.Name = abw.ado.GG();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(817, 658);
            this.tabControl.TabIndex = 0;

            //// tabBasics
            ////
            this.tabBasics.Controls.Add(this.quoteExtras);
            this.tabBasics.Controls.Add(this.quoteVehicles);
            this.tabBasics.Controls.Add(this.quoteBasics);
            this.tabBasics.Location = new Point(4, 24);
            this.tabBasics.Name = abw.ado.Mj();
            this.tabBasics.Padding = new Padding(3);
            this.tabBasics.Size = new Size(809, 630);
            this.tabBasics.TabIndex = 0;
            this.tabBasics.Text = abw.ado.MK();
            this.tabBasics.UseVisualStyleBackColor = true;

            //// quoteExtras
            ////
            this.quoteExtras.Dock = DockStyle.Fill;
            this.quoteExtras.Location = new Point(3, 453);
            this.quoteExtras.Name = abw.ado.nu();
            this.quoteExtras.Size = new Size(803, 174);
            this.quoteExtras.TabIndex = 2;

            this.quoteExtras.CommandInvoked += new CommandInvokedEventHandler(this.QuoteExtrasCommandInvoked);

            //// quoteVehicles
            ////
            this.quoteVehicles.Dock = DockStyle.Top;
            this.quoteVehicles.Location = new Point(3, 217);
            this.quoteVehicles.Name = abw.ado.nV();
            this.quoteVehicles.Size = new Size(803, 236);
            this.quoteVehicles.TabIndex = 1;

            this.quoteVehicles.CommandInvoked += new CommandInvokedEventHandler(this.QuoteVehiclesCommandInvoked);

            //// quoteBasics
            ////
            this.quoteBasics.Dock = DockStyle.Top;
            this.quoteBasics.Location = new Point(3, 3);
            this.quoteBasics.Name = abw.ado.nv();
            this.quoteBasics.Size = new Size(803, 214);
            this.quoteBasics.TabIndex = 0;

            this.quoteBasics.CommandInvoked += new CommandInvokedEventHandler(this.QuoteBasicsCommandInvoked);

            //// tabDetails
            ////
            this.tabDetails.Controls.Add(this.quoteNotes);
            this.tabDetails.Controls.Add(this.quotePayments);
            this.tabDetails.Controls.Add(this.quoteInsurance);
            this.tabDetails.Location = new Point(4, 24);
            this.tabDetails.Name = abw.ado.nW();
            this.tabDetails.Padding = new Padding(3);
            this.tabDetails.Size = new Size(809, 630);
            this.tabDetails.TabIndex = 8;
            this.tabDetails.Text = abw.ado.nw();
            this.tabDetails.UseVisualStyleBackColor = true;

            //// quoteNotes
            ////
            this.quoteNotes.Dock = DockStyle.Fill;
            this.quoteNotes.Location = new Point(3, 418);
            this.quoteNotes.Name = abw.ado.nX();
            this.quoteNotes.Size = new Size(803, 209);
            this.quoteNotes.TabIndex = 2;

            //// quotePayments
            ////
            this.quotePayments.Dock = DockStyle.Top;
            this.quotePayments.FinanceApplicationVisible = false;
            this.quotePayments.Location = new Point(3, 196);
            this.quotePayments.Name = abw.ado.nx();
            this.quotePayments.Size = new Size(803, 222);
            this.quotePayments.TabIndex = 1;

            this.quotePayments.CommandInvoked += new CommandInvokedEventHandler(this.QuotePaymentsCommandInvoked);

            //// quoteInsurance
            ////
            this.quoteInsurance.Dock = DockStyle.Top;
            this.quoteInsurance.Location = new Point(3, 3);
            this.quoteInsurance.Name = abw.ado.nY();
            this.quoteInsurance.Size = new Size(803, 193);
            this.quoteInsurance.TabIndex = 0;

            this.quoteInsurance.CommandInvoked += new CommandInvokedEventHandler(this.QuoteInsuranceCommandInvoked);

            //// pnlSummary
            ////
            this.pnlSummary.Controls.Add(this.saleSummary);
            this.pnlSummary.Controls.Add(this.saleSummaryMode);
            this.pnlSummary.Dock = DockStyle.Right;
            this.pnlSummary.Location = new Point(820, 3);
            this.pnlSummary.Name = abw.ado.Dx();
            this.pnlSummary.Padding = new Padding(12, 3, 12, 0);
            this.pnlSummary.Size = new Size(327, 658);
            this.pnlSummary.TabIndex = 1;

            //// saleSummary
            ////
            this.saleSummary.Dock = DockStyle.Fill;
            this.saleSummary.Location = new Point(12, 3);
            this.saleSummary.Name = abw.ado.ny();
            this.saleSummary.SelectedTaxStatusEnum = TaxStatusEnum.TaxVariable;
            this.saleSummary.Size = new Size(303, 627);
            this.saleSummary.TabIndex = 0;
            this.saleSummary.TabStop = false;

            this.saleSummary.CommandInvoked += new CommandInvokedEventHandler(this.SaleSummaryCommandInvoked);

            //// saleSummaryMode
            ////
            this.saleSummaryMode.Dock = DockStyle.Bottom;
            this.saleSummaryMode.Location = new Point(12, 630);
            this.saleSummaryMode.Name = abw.ado.nZ();
            this.saleSummaryMode.Size = new Size(303, 28);
            this.saleSummaryMode.TabIndex = 1;
            this.saleSummaryMode.TabStop = false;

            this.saleSummaryMode.CommandInvoked += new CommandInvokedEventHandler(this.SaleSummaryModeCommandInvoked);

            ////
            //// PassengerFinanceAppForm
            ////
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(1150, 768);
            this.Controls.Add(this.pnlBasics);
            this.MinimumSize = new Size(1164, 807);
            this.Name = abw.ado.nz();
            this.Text = abw.ado.OA();

            this.CommandInvoked += new CommandInvokedEventHandler(this.FormCommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlBasics, 0);

            this.pnlBasics.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabBasics.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
