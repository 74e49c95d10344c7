/*
 * Edits one contact in a tabbed window whose pages show basics, addresses, admin data, and the
 * contact's sales, vehicles, opportunities and documents. At construction the toolbar and menu get
 * their commands, and tabs are removed or disabled according to the record's persistence state,
 * the license edition and the user's security rights. Each embedded view raises CommandInvoked,
 * which passes through SelectChild into one dispatcher that matches command strings, opens dialogs
 * or nested forms, and refreshes the affected view when the user confirms. Saving goes through the
 * Persist override, which validates, may copy contact details to the spouse, and then saves the
 * contact.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Accounting;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;

#endregion

namespace Welvorio.RichClient.MC3Desktop.Contact
{
    /// <summary>
    /// Form for a single contact record; the data object passed to the constructor becomes the base
    /// class's original and current objects, which every method here reads through
    /// OriginalDataObject and CurrentDataObject.
    /// </summary>
    public class ContactForm : AppEditibleFormBase
    {
        #region Private variables

        /// <summary>
        /// Container disposed in Dispose; it is null unless the designer adds components to it.
        /// </summary>
        private IContainer components;
        private Panel pnlTabBottom;
        private ContactBasics ucBasics;
        /// <summary>
        /// Pages are taken out of this control at setup depending on state, edition and rights, so
        /// code identifies pages by comparing against the tp fields rather than by tab index.
        /// </summary>
        private TabControl tcMain;
        private TabPage tpBasics;
        private TabPage tpDetails;
        private PartyAddressDetails ucDetails;
        private TabPage tpAdmin;
        private ContactAdminDetails ucAdmin;
        private TabPage tpSales;
        private PartySales ucSales;
        private TabPage tpVehicles;
        private PartyVehicles ucVehicles;
        private TabPage tpOpportunities;
        private OpportunitySearch ucOpportunities;
        private TabPage tpDocuments;
        /// <summary>
        /// Listing view on the Documents page, populated only when that tab is selected.
        /// </summary>
        private SaleInvoiceSearch ucDocuments;

        #endregion

        #region Constructors

        public ContactForm()
        {
            // The designer controls must exist before InitializeComponentApp removes or disables
            // tab pages and reads ucBasics.
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// Main constructor: the contact is handed to the base form, which exposes it as the
        /// original and current data objects used by the setup that follows.
        /// </summary>
        public ContactForm(ApplicationUserContext userContext, DOContactBase contact)
            : base(userContext, contact)
        {
            InitializeComponent();
            InitializeComponentApp();
            // After this class's own toolbar, menu and tab setup, the base class's setup also
            // runs; the parameterless constructor does not make this call.
            base.InitializeComponentApp();
        }

        #endregion

        #region Base class overrides

        /// <summary>
        /// Runs once per construction and relies on CurrentDataObject and OriginalDataObject being
        /// set, because it reads the persistence status and hands the original contact to ucBasics.
        /// </summary>
        private void InitializeComponentApp()
        {
            // The save button and the Ctrl+S menu item below both raise ContactSaveCommand, which
            // the dispatcher handles with Save().
            AddToolItem(mainTool.Items, ClientImages.IconSave, null, AppResources.LabelSaveCaption,
                AppResources.ContactSaveCommand);

            // Trial editions get neither the task manager nor the document button, so the enable
            // and disable calls for those commands further down only matter for other editions.
            if (CachedLicense.ElbelioEdition != ElbelioEdition.Trial)
            {
                mainTool.Items.Add(new ToolStripSeparator());
                AddToolItem(mainTool.Items, ClientImages.IconTaskManager,
                    AppResources.ToolbarTaskManagerCaption, AppResources.ToolbarTaskManagerCaption,
                    AppResources.ContactTaskManagerOptionCommand);
                AddToolItem(mainTool.Items, ClientImages.IconDocument, AppResources.ToolbarDocumentCaption,
                    AppResources.ToolbarDocumentCaption, AppResources.ContactDocumentOptionCommand);
            }

            var menuFile = AddMenuItem(mainMenu.Items, AppResources.MenuFile);
            AddMenuItem(menuFile.DropDownItems, ClientImages.IconSave, AppResources.LabelSaveCaption,
                Keys.S | Keys.Control, AppResources.ContactSaveCommand);

            // An unsaved contact has no related sales, vehicles, opportunities or documents yet,
            // so those pages are removed and the task manager button is disabled.
            if (CurrentDataObject.PersistenceStatus == ObjectPersistenceStatus.New)
            {
                // Later checks can only disable this item, never re-enable it, so it stays
                // disabled for a new contact even when the user holds the right.
                SetMenuItemEnabled(mainTool.Items, AppResources.ContactTaskManagerOptionCommand, false);
                tcMain.TabPages.Remove(tpSales);
                tcMain.TabPages.Remove(tpVehicles);
                tcMain.TabPages.Remove(tpOpportunities);
                tcMain.TabPages.Remove(tpDocuments);
            }

            // Each right is checked on its own; losing either the task manager or the document
            // right disables only that toolbar item.
            if (!HasSecurityRight(SecurityRight.ContactTaskManagerOptionSecurity))
                SetMenuItemEnabled(mainTool.Items, AppResources.ContactTaskManagerOptionCommand, false);

            if (!HasSecurityRight(SecurityRight.ContactDocumentOptionSecurity))
                SetMenuItemEnabled(mainTool.Items, AppResources.ContactDocumentOptionCommand, false);

            // Each detail page follows the same two-level rule: without the view right the page is
            // removed, and with the view right but without the edit right the page stays visible
            // with its controls disabled.
            if (!HasSecurityRight(SecurityRight.ContactDetailBasicsSecurity))
            {
                tcMain.TabPages.Remove(tpBasics);
            }
            else
            {
                if (!HasSecurityRight(SecurityRight.ContactDetailBasicsEditAccess))
                    tpBasics.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.ContactDetailAddressesSecurity))
            {
                tcMain.TabPages.Remove(tpDetails);
            }
            else
            {
                if (!HasSecurityRight(SecurityRight.ContactDetailAddressesEditAccess))
                    tpDetails.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.ContactDetailAdminSecurity))
            {
                tcMain.TabPages.Remove(tpAdmin);
            }
            else
            {
                if (!HasSecurityRight(SecurityRight.ContactDetailAdminEditAccess))
                    tpAdmin.Enabled = false;
            }

            // For a new contact this page was already removed above; calling Remove on a page that
            // is no longer in the collection has no effect.
            if (!HasSecurityRight(SecurityRight.ContactDetailSalesSecurity))
            {
                tcMain.TabPages.Remove(tpSales);
            }
            else
            {
                if (!HasSecurityRight(SecurityRight.ContactDetailSalesEditAccess))
                    tpSales.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.ContactDetailVehiclesSecurity))
            {
                tcMain.TabPages.Remove(tpVehicles);
            }
            else
            {
                if (!HasSecurityRight(SecurityRight.ContactDetailVehiclesEditAccess))
                    tpVehicles.Enabled = false;
            }

            // Trial editions lose the opportunities and documents pages whatever the user's rights
            // are.
            if (CachedLicense.ElbelioEdition == ElbelioEdition.Trial)
            {
                tcMain.TabPages.Remove(tpOpportunities);
                tcMain.TabPages.Remove(tpDocuments);
            }

            // The basics view keeps the pre-edit contact for its own use; Persist replaces it with
            // the saved contact after each successful save.
            DOContactBase contact = (DOContactBase) OriginalDataObject;
            ucBasics.OriginalDataObject = contact;
        }

        /// <summary>
        /// Saves the edited contact. Validation errors, failed saves or spouse saves raise
        /// exceptions, and the catch block keeps the dialog open before rethrowing them.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            // The incoming cursor is stored so that the finally block restores it whether the save
            // succeeds or throws.
            var cursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GetBFEnvironment(CurrentUserContext);
                var company = GetBFCompany(CurrentUserContext);
                // get contacts
                var contact = (DOContactBase) CurrentDataObject;
                var originalContact = (DOContactBase) OriginalDataObject;

                // ValidateContact returns the error text, and an empty string means the contact is
                // valid; any other text aborts the save before anything is written.
                var errorMessage = company.ValidateContact(contact);
                if (errorMessage.Length > 0)
                    throw new ValidationException(errorMessage);

                // The spouse prompt appears only for a contact that is not itself a child contact
                // and has a spouse, whose details changed since loading and still differ from the
                // spouse's. The conditions short-circuit, so the message box is shown only when
                // all three hold; for example, a child contact opened from a spouse command never
                // sees the prompt.
                if (!(contact.IsChildContact || contact.Spouse == null)
                    && contact.HasDifferentContactDetails(originalContact)
                    && contact.HasDifferentContactDetails(contact.Spouse)
                    && MessageBox.Show(string.Format(AppResources.MessageContactUpdateSpouse,
                            contact.Caption, contact.Spouse.Caption),
                        AppResources.MessageContactUpdateTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The spouse is written first, with a null original, so if the contact save
                    // below then fails the spouse's copied details are already stored.
                    contact.Spouse.CopyContactDetails(contact);
                    company.SaveContactBase(null, contact.Spouse);
                }

                // Saving with the original lets the company facade compare the two versions of the
                // contact.
                company.SaveContactBase(originalContact, contact);
                SetStatusSummary(AppResources.StatusObjectSaved);
                // After a save the saved contact becomes the basics view's baseline, so the next
                // comparison is made against what was just stored.
                ucBasics.OriginalDataObject = contact;
            }
            catch
            {
                // Setting DialogResult to None stops a modal form from closing when the save
                // fails; the rethrow then passes the error on to the caller.
                DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Builds the window icon from the contact bitmap; any failure along the way falls back to
        /// the general application icon.
        /// </summary>
        protected override Icon GetFormIcon(DOBase dataObject)
        {
            try
            {
                // GetHicon creates an unmanaged icon handle that Icon.FromHandle does not take
                // ownership of, so the handle is freed explicitly in the finally block.
                var hIcon = ClientImages.IconContact.GetHicon();
                try
                {
                    // The wrapper around hIcon is disposed when the using block ends, so a clone
                    // is returned so that the result does not depend on the handle destroyed
                    // below.
                    using (var icon = Icon.FromHandle(hIcon))
                        return (Icon) icon.Clone();
                }
                finally
                {
                    // Mono off Windows has no user32 DestroyIcon; the icon then stays the contact's.
                    try { DestroyIcon(hIcon); } catch (TypeLoadException) { }
                }
            }
            catch
            {
                return ClientImages.IconMC3;
            }
        }

        /// <summary>
        /// Win32 call that frees the handle made by GetHicon in GetFormIcon.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        #endregion

        #region Controls and events

        /// <summary>
        /// Wired to the form's Shown event, so the basics view has input focus when the window
        /// first appears.
        /// </summary>
        private void RefreshContact(object sender, EventArgs e)
        {
            ucBasics.Focus();
        }

        /// <summary>
        /// The form's own commands, such as the toolbar and menu items, arrive here; this handler
        /// and every view handler below share the single SelectChild path.
        /// </summary>
        private void ContactForm_CommandInvoked(object sender, CommandEventArgs e)
        {
            SelectChild(sender, e);
        }

        private void ucBasics_CommandInvoked(object sender, CommandEventArgs e)
        {
            SelectChild(sender, e);
        }

        private void ucDetails_CommandInvoked(object sender, CommandEventArgs e)
        {
            SelectChild(sender, e);
        }

        private void ucSales_CommandInvoked(object sender, CommandEventArgs e)
        {
            SelectChild(sender, e);
        }

        private void ucAdmin_CommandInvoked(object sender, CommandEventArgs e)
        {
            SelectChild(sender, e);
        }

        private void ucVehicles_CommandInvoked(object sender, CommandEventArgs e)
        {
            SelectChild(sender, e);
        }

        private void ucOpportunities_CommandInvoked(object sender, CommandEventArgs e)
        {
            SelectChild(sender, e);
        }

        /// <summary>
        /// Wired to tcMain.Selected, so it runs each time a tab becomes selected. It does nothing
        /// unless the current object is a DOContact.
        /// </summary>
        private void tpMain_SelectedIndexChanged(object sender, TabControlEventArgs e)
        {
            if (CurrentDataObject is DOContact)
            {
                // The current object is filled again on every tab switch, before any list is
                // populated, so the newly shown page works from current data.
                Fill(CurrentDataObject);
                // Only the four listing pages load data when their tab is selected; the basics,
                // addresses and admin pages get no extra loading here.
                if (tcMain.SelectedTab == tpSales || tcMain.SelectedTab == tpVehicles
                                                  || tcMain.SelectedTab == tpOpportunities ||
                                                  tcMain.SelectedTab == tpDocuments)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        if (tcMain.SelectedTab == tpSales)
                            ucSales.PopulateForm();
                        else if (tcMain.SelectedTab == tpVehicles)
                            ucVehicles.PopulateForm();
                        else if (tcMain.SelectedTab == tpOpportunities)
                            ucOpportunities.PopulateForm();
                        else if (tcMain.SelectedTab == tpDocuments)
                            ucDocuments.PopulateForm();
                    }
                    finally
                    {
                        // The cursor is reset to Default rather than to whatever it was before,
                        // even when PopulateForm throws.
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a wait cursor for the length of any command, including the modal dialogs it opens,
        /// and resets it to Default afterwards even when the command throws.
        /// </summary>
        private void SelectChild(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SelectChildCommand(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Matches e.Command against resource strings in order, and the first match wins. Commands
        /// arriving while the current object is not a DOContact, or matching none of the branches,
        /// are ignored.
        /// </summary>
        private void SelectChildCommand(object sender, CommandEventArgs e)
        {
            var contact = CurrentDataObject as DOContact;
            if (contact != null)
            {
                if (e.Command == AppResources.ContactSaveCommand)
                {
                    Save();
                }

                else if (e.Command == AppResources.SpouseCreateCommand)
                {
                    // Spouse and employer helpers report the user's choice; OK, or Yes for
                    // removal, causes ucBasics to show the changed link.
                    if (CommandCreateSpouse(contact) == DialogResult.OK)
                        RefreshAfterChange(contact, ucBasics);
                }
                else if (e.Command == AppResources.SpouseChangeCommand)
                {
                    if (CommandChangeSpouse(contact) == DialogResult.OK)
                        RefreshAfterChange(contact, ucBasics);
                }
                else if (e.Command == AppResources.SpouseRemoveCommand)
                {
                    if (CommandRemoveSpouse(contact) == DialogResult.Yes)
                        RefreshAfterChange(contact, ucBasics);
                }
                else if (e.Command == AppResources.SpouseEditCommand)
                {
                    if (CommandEditSpouse(contact) == DialogResult.OK)
                        RefreshAfterChange(contact, ucBasics);
                }

                else if (e.Command == AppResources.EmployerCreateCommand)
                {
                    if (CommandCreateEmployer(contact) == DialogResult.OK)
                        RefreshAfterChange(contact, ucBasics);
                }
                else if (e.Command == AppResources.EmployerChangeCommand)
                {
                    if (CommandChangeEmployer(contact) == DialogResult.OK)
                        RefreshAfterChange(contact, ucBasics);
                }
                else if (e.Command == AppResources.EmployerRemoveCommand)
                {
                    if (CommandRemoveEmployer(contact) == DialogResult.Yes)
                        RefreshAfterChange(contact, ucBasics);
                }
                else if (e.Command == AppResources.EmployerEditCommand)
                {
                    if (CommandEditEmployer(contact) == DialogResult.OK)
                        RefreshAfterChange(contact, ucBasics);
                }
                else if (e.Command == AppResources.LookupExternalCreateCommand)
                {
                    // Creates a new referral-method lookup entry. If the editor is cancelled, the
                    // unsaved entry is dropped and the contact stays unchanged.
                    var bfEnv = GetBFEnvironment(CurrentUserContext);
                    DOLookupExternal newLookupExternal = bfEnv.CreateLookupExternal(
                        VehicleClass.PassengerVehicle, LookupExternalCollection.ReferralMethod);
                    var dialog = new EditLookupExternalDialog(CurrentUserContext, newLookupExternal);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // A null original makes this save an insert; the new entry's id can only
                        // be assigned to the contact after it has been saved.
                        bfEnv.SaveLookupExternal(null, newLookupExternal);
                        contact.ReferralMethodId = newLookupExternal.LookupExternalId;
                        ucBasics.Bind(contact);
                    }
                }
                else if (e.Command == AppResources.ContactReformatAddressesCommand)
                {
                    // Only a DTICompany attached to the event is passed on to the addresses view;
                    // any other payload is ignored.
                    var contactParty = e.DataObject as DTICompany;
                    if (contactParty != null)
                        ucDetails.RefreshAddresses(contactParty);
                }

                else if (e.Command == AppResources.SaleCreateCommand)
                {
                    // New sales get the current contact as the third form argument, while edited
                    // sales below are opened without it.
                    DOSale sale =
                        GetBFTrade(CurrentUserContext).CreateSale(SaleRecordType.Sale);
                    var form = new PassengerSaleForm(CurrentUserContext, sale, contact);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucSales.PopulateForm();
                }
                else if (e.Command == AppResources.SaleEditCommand)
                {
                    DOSale sale = GetBFTrade(CurrentUserContext).SelectSale(e.Id, true);
                    var form = new PassengerSaleForm(CurrentUserContext, sale);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucSales.PopulateForm();
                }
                else if (e.Command == AppResources.SaleDeleteCommand)
                {
                    // Without the delete right the command is ignored, with no message shown.
                    if (HasSecurityRight(SecurityRight.SaleManageDeleteAccess))
                    {
                        var bfTrade = GetBFTrade(CurrentUserContext);
                        DOSale sale = bfTrade.SelectSale(e.Id, true);
                        if (CommandDeleteSale(sale) == DialogResult.Yes)
                        {
                            // Deletion needs two confirmations: the sale-specific question, then a
                            // free-text dialog whose entered text goes to DeleteSale; cancelling
                            // either step leaves the sale in place.
                            var dialog = new CustomTextDialog(AppResources.DialogDeleteRecordCaption,
                                AppResources.DialogDeleteRecordText, string.Empty);
                            if (dialog.ShowDialog(this) == DialogResult.OK)
                            {
                                bfTrade.DeleteSale(sale, dialog.TextValue);
                                ucSales.PopulateForm();
                            }
                        }
                    }
                }
                else if (e.Command == AppResources.ContactPrintVisitorLogReportCommand
                         || e.Command == AppResources.ContactPrintWholesaleInvoiceReportCommand
                         || e.Command == AppResources.ContactPrintMR13BTextOnlyReportCommand
                         || e.Command == AppResources.ContactPrintSaleCINReportCommand
                         || e.Command == AppResources.ContactPrintDeliveryChecklistReportCommand)
                {
                    // Guid.Empty marks the report as unresolved; each of the five commands in the
                    // condition above sets its own spec id below, and the check that follows makes
                    // sure a report is only launched when one was chosen.
                    var reportSpecId = Guid.Empty;
                    if (e.Command == AppResources.ContactPrintVisitorLogReportCommand)
                        reportSpecId = ExternalConstants.ReportSpecId_VOSA;
                    else if (e.Command == AppResources.ContactPrintWholesaleInvoiceReportCommand)
                        reportSpecId = ExternalConstants.ReportSpecId_WholesaleInvoice;
                    else if (e.Command == AppResources.ContactPrintMR13BTextOnlyReportCommand)
                        reportSpecId = ExternalConstants.ReportSpecId_MR13BTextOnly;
                    else if (e.Command == AppResources.ContactPrintSaleCINReportCommand)
                        reportSpecId = ExternalConstants.ReportSpecId_SaleCIN;
                    else if (e.Command == AppResources.ContactPrintDeliveryChecklistReportCommand)
                        reportSpecId = ExternalConstants.ReportSpecId_DeliveryChecklist;
                    if (reportSpecId != Guid.Empty)
                    {
                        var bfEnv = GetBFEnvironment(CurrentUserContext);
                        var bfTrade = GetBFTrade(CurrentUserContext);
                        DOReportSpec reportSpec = bfEnv.SelectReportSpec(reportSpecId);
                        // The report runs against the sale whose id arrives with the command.
                        DOSale sale = bfTrade.SelectSale(e.Id, true);
                        CommandReportLaunch(reportSpec, sale);
                    }
                }

                else if (e.Command == AppResources.ContactFinanceOptionPreApprovalCommand)
                {
                    // The finance extension is created the first time it is needed and attached to
                    // the contact before the form opens, so it stays on the contact even if that
                    // form is cancelled.
                    if (contact.ContactExtFin == null)
                    {
                        var bfCompany = GetBFCompany(CurrentUserContext);
                        contact.ContactExtFin = bfCompany.CreateContactExtFin(contact);
                    }
                    var form = new ContactExtensionFinanceForm(CurrentUserContext, contact.ContactExtFin);
                    // The form's result is ignored, because no list on this form shows finance
                    // data.
                    form.ShowDialog(this);
                }

                else if (e.Command == AppResources.VehicleCreateCommand)
                {
                    // The vehicle with the command's id is loaded, and the factory chooses the
                    // form class that matches it; on OK the vehicles list is reloaded.
                    DOVehicle vehicle = GetBFVehicle(CurrentUserContext).SelectVehicle(e.Id, true);
                    AppFormBase form = VehicleFormBase.CreateVehicleForm(CurrentUserContext, vehicle);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucVehicles.PopulateForm();
                }

                else if (e.Command == AppResources.QuoteCreateCommand)
                {
                    // Quotes, finance applications and finance calculations are all created for
                    // this contact with a null second argument, and on OK each refreshes the
                    // opportunities list.
                    DOSale sale = GetBFTrade(CurrentUserContext).CreateSale(SaleRecordType.Quote,
                        contact, null);
                    var form = new PassengerQuoteForm(CurrentUserContext, sale);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucOpportunities.PopulateForm();
                }
                else if (e.Command == AppResources.AppOptionFinanceCommand)
                {
                    DOSale sale = GetBFTrade(CurrentUserContext).CreateSale(SaleRecordType.FinanceApp,
                        contact, null);
                    var form = new PassengerFinanceAppForm(CurrentUserContext, sale);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucOpportunities.PopulateForm();
                }
                else if (e.Command == AppResources.FinanceCalcCreateCommand)
                {
                    DOOpportunityActivityFinanceCalc finCalc =
                        GetBFTrade(CurrentUserContext).CreateFinanceCalc(contact, null);
                    var form = new FinanceCalculatorForm(CurrentUserContext, finCalc);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucOpportunities.PopulateForm();
                }
                else if (e.Command == AppResources.ContactActivityAfterCallCommand
                         || e.Command == AppResources.ContactActivityAfterDeliveryCommand
                         || e.Command == AppResources.ContactActivityAfterEmailCommand
                         || e.Command == AppResources.ContactActivityAfterServiceCommand
                         || e.Command == AppResources.ContactActivityAfterTradeInAppraisalCommand
                         || e.Command == AppResources.ContactActivityAfterVisitCommand
                         || e.Command == AppResources.ContactActivityDuringCallCommand
                         || e.Command == AppResources.ContactActivityDuringVisitCommand
                         || e.Command == AppResources.ContactActivityOutboundAfterCallCommand
                         || e.Command == AppResources.ContactActivityOutboundAfterDeliveryCommand
                         || e.Command == AppResources.ContactActivityOutboundAfterEmailCommand)
                {
                    // Other is only the starting value; each of the eleven commands in the
                    // condition above has its own branch below, so every one of them maps to a
                    // specific activity type.
                    var activityType = OpportunityActivityType.Other;
                    if (e.Command == AppResources.ContactActivityAfterCallCommand)
                        activityType = OpportunityActivityType.InboundScheduledCall;
                    else if (e.Command == AppResources.ContactActivityAfterDeliveryCommand)
                        activityType = OpportunityActivityType.InboundScheduledDelivery;
                    else if (e.Command == AppResources.ContactActivityAfterEmailCommand)
                        activityType = OpportunityActivityType.InboundScheduledEmail;
                    else if (e.Command == AppResources.ContactActivityAfterServiceCommand)
                        activityType = OpportunityActivityType.InboundScheduledService;
                    else if (e.Command == AppResources.ContactActivityAfterTradeInAppraisalCommand)
                        activityType = OpportunityActivityType.InboundScheduledAppraisal;
                    else if (e.Command == AppResources.ContactActivityAfterVisitCommand)
                        activityType = OpportunityActivityType.InboundScheduledVisit;
                    else if (e.Command == AppResources.ContactActivityDuringCallCommand)
                        activityType = OpportunityActivityType.InboundUnscheduledCall;
                    else if (e.Command == AppResources.ContactActivityDuringVisitCommand)
                        activityType = OpportunityActivityType.InboundUnscheduledVisit;
                    else if (e.Command == AppResources.ContactActivityOutboundAfterCallCommand)
                        activityType = OpportunityActivityType.OutboundScheduledCall;
                    else if (e.Command == AppResources.ContactActivityOutboundAfterDeliveryCommand)
                        activityType = OpportunityActivityType.OutboundScheduledDelivery;
                    else if (e.Command == AppResources.ContactActivityOutboundAfterEmailCommand)
                        activityType = OpportunityActivityType.OutboundScheduledEmail;
                    DOOpportunityActivity activity =
                        GetBFTrade(CurrentUserContext).CreateOpportunityActivity(activityType, contact, null);
                    // The factory picks the form class for the activity type that was set.
                    AppFormBase form =
                        OpportunityActivityFormBase.CreateOpportunityActivityForm(CurrentUserContext, activity);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucOpportunities.PopulateForm();
                }
                else if (e.Command == AppResources.OpportunityCreateCommand)
                {
                    DOOpportunity opportunity = GetBFTrade(CurrentUserContext).SelectOpportunity(e.Id, true);
                    var form = new OpportunityForm(CurrentUserContext, opportunity);
                    if (form.ShowDialog(this) == DialogResult.OK)
                        ucOpportunities.PopulateForm();
                }
                else if (e.Command.StartsWith(AppResources.OpportunityAttributeFollowUpLateCommand)
                         || e.Command.StartsWith(AppResources.OpportunityAttributeNoCustomerContactCommand))
                {
                    DOOpportunity opportunity = GetBFTrade(CurrentUserContext).SelectOpportunity(e.Id, false);
                    if (CommandSetOpportunityAttribute(opportunity, e.Command) == DialogResult.OK)
                        ucOpportunities.PopulateForm();
                }
                else if (e.Command == AppResources.ContactTaskManagerOptionCommand)
                {
                    // Task manager and document browser are opened through LaunchForm with the
                    // current record, not as modal dialogs, so no list is refreshed afterwards.
                    var form = new TaskViewerForm(CurrentUserContext, CurrentDataObject);
                    LaunchForm(form, CurrentDataObject);
                }
                else if (e.Command == AppResources.ContactDocumentOptionCommand)
                {
                    var form = new DocumentBrowserForm(CurrentUserContext, CurrentDataObject);
                    LaunchForm(form, CurrentDataObject);
                }
            }
        }

        /// <summary>
        /// Links an existing contact as spouse. Only the first selected id is used, and choosing
        /// the current contact itself is ignored.
        /// </summary>
        private DialogResult CommandCreateSpouse(DOContact currentContact)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);
            GetBFTrade(CurrentUserContext);

            // The current contact's type goes in the first type slot and Undefined in the second;
            // CommandCreateEmployer reverses this order.
            var dlgContactSearch = new ContactSearchDialog(CurrentUserContext,
                currentContact.ContactType, ContactType.Undefined);
            DialogResult result = dlgContactSearch.ShowDialog(this);
            if (result == DialogResult.OK
                && dlgContactSearch.SelectedCustomerIds.Length > 0)
            {
                DOContact contact = bfCompany.SelectContact(dlgContactSearch.SelectedCustomerIds[0]);
                if (currentContact.ContactId != contact.ContactId)
                    currentContact.Spouse = contact;
            }
            // The dialog's result is returned even when nothing was selected, so an OK with an
            // empty selection still makes the caller refresh the basics view.
            return result;
        }

        /// <summary>
        /// Creates a brand-new contact pre-filled from the current one and edits it in a nested
        /// ContactForm; it becomes the spouse only if that form returns OK.
        /// </summary>
        private DialogResult CommandChangeSpouse(DOContact currentContact)
        {
            DOContact contact =
                GetBFCompany(CurrentUserContext).CreateContact(currentContact.ContactType);
            contact.AccountOwnerId = currentContact.AccountOwnerId;
            contact.CopyContactDetails(currentContact);
            // The child flag makes the nested form's Persist skip its spouse prompt.
            contact.IsChildContact = true;
            var form = new ContactForm(CurrentUserContext, contact);
            DialogResult result = form.ShowDialog(this);
            if (result == DialogResult.OK)
                currentContact.Spouse = contact;
            return result;
        }

        /// <summary>
        /// Returns Cancel when there is no spouse; otherwise it returns the confirmation answer,
        /// and a Yes clears the in-memory link.
        /// </summary>
        private DialogResult CommandRemoveSpouse(DOContact currentContact)
        {
            var result = DialogResult.Cancel;
            if (currentContact.Spouse != null)
            {
                result = ShowMessageRemoveConfirm(currentContact.Spouse);
                if (result == DialogResult.Yes)
                    currentContact.Spouse = null;
            }
            return result;
        }

        /// <summary>
        /// Reloads the spouse by id and replaces the stored reference before editing, so the nested
        /// form works on a fresh copy; without a spouse it returns Cancel.
        /// </summary>
        private DialogResult CommandEditSpouse(DOContact currentContact)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);
            var result = DialogResult.Cancel;
            if (currentContact.Spouse != null)
            {
                currentContact.Spouse = bfCompany.SelectContact(currentContact.Spouse.Id, true);
                currentContact.Spouse.IsChildContact = true;
                var form = new ContactForm(CurrentUserContext, currentContact.Spouse);
                result = form.ShowDialog(this);
            }
            return result;
        }

        /// <summary>
        /// Same flow as CommandCreateSpouse but for a company: the first selected id is loaded as a
        /// DOCompany and becomes the employer, with no self-check.
        /// </summary>
        private DialogResult CommandCreateEmployer(DOContact currentContact)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);
            GetBFTrade(CurrentUserContext);

            var dlgCompanySearch = new ContactSearchDialog(CurrentUserContext,
                ContactType.Undefined, currentContact.ContactType);
            DialogResult result = dlgCompanySearch.ShowDialog(this);
            if (result == DialogResult.OK
                && dlgCompanySearch.SelectedCustomerIds.Length > 0)
            {
                DOCompany company = bfCompany.SelectCompany(dlgCompanySearch.SelectedCustomerIds[0]);
                currentContact.Employer = company;
            }
            return result;
        }

        /// <summary>
        /// Creates a new company with the contact's type and owner, marked as a child contact, and
        /// makes it the employer only when CompanyForm returns OK.
        /// </summary>
        private DialogResult CommandChangeEmployer(DOContact currentContact)
        {
            DOCompany company =
                GetBFCompany(CurrentUserContext).CreateCompany(currentContact.ContactType);
            company.AccountOwnerId = currentContact.AccountOwnerId;
            company.IsChildContact = true;
            var form = new CompanyForm(CurrentUserContext, company);
            DialogResult result = form.ShowDialog(this);
            if (result == DialogResult.OK)
                currentContact.Employer = company;
            return result;
        }

        /// <summary>
        /// Returns Cancel when there is no employer; otherwise it returns the confirmation answer,
        /// and a Yes clears the employer link.
        /// </summary>
        private DialogResult CommandRemoveEmployer(DOContact currentContact)
        {
            var result = DialogResult.Cancel;
            if (currentContact.Employer != null)
            {
                result = ShowMessageRemoveConfirm(currentContact.Employer);
                if (result == DialogResult.Yes)
                    currentContact.Employer = null;
            }
            return result;
        }

        /// <summary>
        /// Reloads the employer by id, marks it as a child contact and opens it in CompanyForm;
        /// without an employer it returns Cancel.
        /// </summary>
        private DialogResult CommandEditEmployer(DOContact currentContact)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);
            var result = DialogResult.Cancel;
            if (currentContact.Employer != null)
            {
                currentContact.Employer = bfCompany.SelectCompany(currentContact.Employer.Id, true);
                currentContact.Employer.IsChildContact = true;
                var form = new CompanyForm(CurrentUserContext, currentContact.Employer);
                result = form.ShowDialog(this);
            }
            return result;
        }

        /// <summary>
        /// Calls Fill and then Bind with the changed contact, so the given view picks up links that
        /// a command has just changed.
        /// </summary>
        private void RefreshAfterChange(DOContact contact, AppViewBase ucView)
        {
            ucView.Fill(contact);
            ucView.Bind(contact);
        }

        #endregion Controls and events

        #region Designer Methods

        /// <summary>
        /// Disposes the designer container when disposing from managed code, then always lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required method for Designer support - do not modify 
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            pnlTabBottom = new Panel();
            tcMain = new TabControl();
            tpBasics = new TabPage();
            ucBasics = new ContactBasics();
            tpDetails = new TabPage();
            ucDetails = new PartyAddressDetails();
            tpAdmin = new TabPage();
            ucAdmin = new ContactAdminDetails();
            tpSales = new TabPage();
            ucSales = new PartySales();
            tpVehicles = new TabPage();
            ucVehicles = new PartyVehicles();
            tpOpportunities = new TabPage();
            ucOpportunities = new OpportunitySearch();
            tpDocuments = new TabPage();
            ucDocuments = new SaleInvoiceSearch();
            pnlTabBottom.SuspendLayout();
            tcMain.SuspendLayout();
            tpBasics.SuspendLayout();
            tpDetails.SuspendLayout();
            tpAdmin.SuspendLayout();
            tpSales.SuspendLayout();
            tpVehicles.SuspendLayout();
            tpOpportunities.SuspendLayout();
            tpDocuments.SuspendLayout();
            SuspendLayout();
            // 
            // pnlBottom
            // 
            pnlBottom.Location = new Point(0, 571);
            pnlBottom.Size = new Size(891, 33);
            pnlBottom.TabIndex = 3;
            // 
            // pnlTabBottom
            // 
            pnlTabBottom.Controls.Add(tcMain);
            pnlTabBottom.Dock = DockStyle.Fill;
            pnlTabBottom.Location = new Point(0, 49);
            pnlTabBottom.Name = "pnlTabBottom";
            pnlTabBottom.Padding = new Padding(3);
            pnlTabBottom.Size = new Size(891, 522);
            pnlTabBottom.TabIndex = 2;
            // 
            // tcMain
            // 
            tcMain.Controls.Add(tpBasics);
            tcMain.Controls.Add(tpDetails);
            tcMain.Controls.Add(tpAdmin);
            tcMain.Controls.Add(tpSales);
            tcMain.Controls.Add(tpVehicles);
            tcMain.Controls.Add(tpOpportunities);
            tcMain.Controls.Add(tpDocuments);
            tcMain.Dock = DockStyle.Fill;
            tcMain.Location = new Point(3, 3);
            tcMain.Name = "tcMain";
            tcMain.SelectedIndex = 0;
            tcMain.Size = new Size(885, 516);
            tcMain.TabIndex = 1;
            tcMain.Selected += tpMain_SelectedIndexChanged;
            // 
            // tpBasics
            // 
            tpBasics.Controls.Add(ucBasics);
            tpBasics.Location = new Point(4, 24);
            tpBasics.Name = "tpBasics";
            tpBasics.Padding = new Padding(3);
            tpBasics.Size = new Size(877, 488);
            tpBasics.TabIndex = 0;
            tpBasics.Text = "Basics";
            tpBasics.UseVisualStyleBackColor = true;
            // 
            // ucBasics
            // 
            ucBasics.Dock = DockStyle.Fill;
            ucBasics.Location = new Point(3, 3);
            ucBasics.Name = "ucBasics";
            ucBasics.Size = new Size(871, 482);
            ucBasics.TabIndex = 0;
            ucBasics.CommandInvoked += ucBasics_CommandInvoked;
            // 
            // tpDetails
            // 
            tpDetails.Controls.Add(ucDetails);
            tpDetails.Location = new Point(4, 24);
            tpDetails.Name = "tpDetails";
            tpDetails.Padding = new Padding(3);
            tpDetails.Size = new Size(876, 482);
            tpDetails.TabIndex = 1;
            tpDetails.Text = "Addresses";
            tpDetails.UseVisualStyleBackColor = true;
            // 
            // ucDetails
            // 
            ucDetails.Dock = DockStyle.Fill;
            ucDetails.Location = new Point(3, 3);
            ucDetails.Name = "ucDetails";
            ucDetails.Size = new Size(870, 476);
            ucDetails.TabIndex = 0;
            ucDetails.CommandInvoked += ucDetails_CommandInvoked;
            // 
            // tpAdmin
            // 
            tpAdmin.Controls.Add(ucAdmin);
            tpAdmin.Location = new Point(4, 24);
            tpAdmin.Name = "tpAdmin";
            tpAdmin.Padding = new Padding(3);
            tpAdmin.Size = new Size(876, 482);
            tpAdmin.TabIndex = 3;
            tpAdmin.Text = "Admin";
            tpAdmin.UseVisualStyleBackColor = true;
            // 
            // ucAdmin
            // 
            ucAdmin.Dock = DockStyle.Fill;
            ucAdmin.Location = new Point(3, 3);
            ucAdmin.Name = "ucAdmin";
            ucAdmin.Size = new Size(870, 476);
            ucAdmin.TabIndex = 1;
            ucAdmin.CommandInvoked += ucAdmin_CommandInvoked;
            // 
            // tpSales
            // 
            tpSales.Controls.Add(ucSales);
            tpSales.Location = new Point(4, 24);
            tpSales.Name = "tpSales";
            tpSales.Padding = new Padding(3);
            tpSales.Size = new Size(876, 482);
            tpSales.TabIndex = 4;
            tpSales.Text = "Sales";
            tpSales.UseVisualStyleBackColor = true;
            // 
            // ucSales
            // 
            ucSales.Dock = DockStyle.Fill;
            ucSales.Location = new Point(3, 3);
            ucSales.Name = "ucSales";
            ucSales.Size = new Size(870, 476);
            ucSales.TabIndex = 2;
            ucSales.CommandInvoked += ucSales_CommandInvoked;
            // 
            // tpVehicles
            // 
            tpVehicles.Controls.Add(ucVehicles);
            tpVehicles.Location = new Point(4, 24);
            tpVehicles.Name = "tpVehicles";
            tpVehicles.Padding = new Padding(3);
            tpVehicles.Size = new Size(876, 482);
            tpVehicles.TabIndex = 5;
            tpVehicles.Text = "Vehicles";
            tpVehicles.UseVisualStyleBackColor = true;
            // 
            // ucVehicles
            // 
            ucVehicles.Dock = DockStyle.Fill;
            ucVehicles.Location = new Point(3, 3);
            ucVehicles.Name = "ucVehicles";
            ucVehicles.Size = new Size(870, 476);
            ucVehicles.TabIndex = 3;
            ucVehicles.CommandInvoked += ucVehicles_CommandInvoked;
            // 
            // tpOpportunities
            // 
            tpOpportunities.Controls.Add(ucOpportunities);
            tpOpportunities.Location = new Point(4, 24);
            tpOpportunities.Name = "tpOpportunities";
            tpOpportunities.Padding = new Padding(3);
            tpOpportunities.Size = new Size(876, 482);
            tpOpportunities.TabIndex = 6;
            tpOpportunities.Text = "Opportunities";
            tpOpportunities.UseVisualStyleBackColor = true;
            // 
            // ucOpportunities
            // 
            ucOpportunities.Dock = DockStyle.Fill;
            ucOpportunities.Location = new Point(3, 3);
            ucOpportunities.Name = "ucOpportunities";
            ucOpportunities.Size = new Size(870, 476);
            ucOpportunities.TabIndex = 4;
            ucOpportunities.CommandInvoked += ucOpportunities_CommandInvoked;
            // 
            // tpDocuments
            // 
            tpDocuments.Controls.Add(ucDocuments);
            tpDocuments.Location = new Point(4, 24);
            tpDocuments.Name = "tpDocuments";
            tpDocuments.Padding = new Padding(3);
            tpDocuments.Size = new Size(876, 482);
            tpDocuments.TabIndex = 7;
            tpDocuments.Text = "Documents";
            tpDocuments.UseVisualStyleBackColor = true;
            // 
            // ucDocuments
            // 
            ucDocuments.Dock = DockStyle.Fill;
            ucDocuments.Location = new Point(3, 3);
            ucDocuments.Name = "ucDocuments";
            ucDocuments.Size = new Size(870, 476);
            ucDocuments.TabIndex = 5;
            // 
            // ContactForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(891, 626);
            Controls.Add(pnlTabBottom);
            MinimumSize = new Size(907, 664);
            Name = "ContactForm";
            Text = "ContactForm";
            CommandInvoked += ContactForm_CommandInvoked;
            Shown += RefreshContact;
            Controls.SetChildIndex(pnlBottom, 0);
            Controls.SetChildIndex(pnlTabBottom, 0);
            pnlTabBottom.ResumeLayout(false);
            tcMain.ResumeLayout(false);
            tpBasics.ResumeLayout(false);
            tpDetails.ResumeLayout(false);
            tpAdmin.ResumeLayout(false);
            tpSales.ResumeLayout(false);
            tpVehicles.ResumeLayout(false);
            tpOpportunities.ResumeLayout(false);
            tpDocuments.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
