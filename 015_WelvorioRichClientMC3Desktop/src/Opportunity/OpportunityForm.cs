using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.CustomField;
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
    /// <summary>
    /// MC3 Opportunity form.
    /// </summary>
    public class OpportunityForm : AppEditibleFormBase
    {
        #region Form Control Variables

        // Required designer variable.
        private IContainer components;
        /// <summary>
        /// Fill-docked host for the tab control. It is placed in front of pnlBottom in the control
        /// order, so it takes whatever space the form's other docked controls leave.
        /// </summary>
        private Panel pnlDisplay;
        /// <summary>
        /// Left-hand panel of the Overview tab. ProcessCommand rebinds it in full after a new
        /// referral method or next action lookup is saved. The contact callback rebinds only its
        /// customer section.
        /// </summary>
        private OpportunityBasics opportunityBasics;
        private TabControl tabControlForm;
        private TabPage tabOverview;
        private Panel panelRightInner;
        /// <summary>
        /// Top strip on the activity side of the Overview tab. It is rebound by AddActivity after
        /// the opportunity is marked Won, and through BindClosedReason after a new closed reason
        /// lookup is saved.
        /// </summary>
        private OpportunityProgress opportunityProgress;
        private Panel panelSeparator;
        private Panel panelLeftInner;
        /// <summary>
        /// Activity list whose SelectedActivityResult drives the result, edit, delete and print
        /// commands. It is rebound after a child form raises ObjectChanged and after non-sale
        /// deletions. LaunchForm also asks it to map a child form's object Id back to an activity
        /// result.
        /// </summary>
        private OpportunityActivities opportunityActivities;
        /// <summary>
        /// SetupFormControls removes this tab when the read right is missing or when no active
        /// custom fields exist for opportunities. It disables the tab when only the write right is
        /// missing.
        /// </summary>
        private TabPage tabCustomFields;
        private CustomFieldGroup customFieldGroup;

        #endregion

        #region Constructors

        /// <summary>
        /// Default parameterless constructor required by .NET.
        /// </summary>
        public OpportunityForm()
        {
            // Required for Windows Form Designer support
            InitializeForm();
            // Must follow InitializeForm, because it removes or disables tab pages and adds tool
            // and menu items on controls created there.
            SetupFormControls();
        }

        /// <summary>
        /// Constructor for creating with a data object.
        /// </summary>
        public OpportunityForm(ApplicationUserContext userContext, DOOpportunity opportunity)
            : base(userContext, opportunity)
        {
            // Controls are built first so that SetupFormControls has tab pages, toolbar and menu
            // to trim.
            InitializeForm();
            SetupFormControls();

            // Called last, once the designer controls exist and have been adjusted for rights and
            // licence. The parameterless constructor does not make this call.
            base.InitializeComponentApp();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Setup the form controls.
        /// </summary>
        private void SetupFormControls()
        {
            // Get an environment to read the configuration from
            BFEnvironment bf = GetBFEnvironment(CurrentUserContext);

            // Save is offered twice: as a toolbar button, and as a File menu item with Ctrl+S.
            // Both carry Command_Save as their command text, which is the value ProcessCommand
            // compares against before calling Save.
            this.AddToolItem(mainTool.Items, ClientImages.IconSave, null, LocalizableText.ToolTip_SaveChanges, LocalizableText.Command_Save);

            ToolStripMenuItem itemFile = this.AddMenuItem(mainMenu.Items, LocalizableText.Form_MenuBar_File);
            this.AddMenuItem(itemFile.DropDownItems, ClientImages.IconSave, LocalizableText.ToolTip_SaveChanges, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S, LocalizableText.Command_Save);

            // Elbelio Lite licence doesn't allow use of internal Document Manager
            if (this.CachedLicense.ElbelioEdition != ElbelioEdition.Express)
            {
                // Every edition other than Express gets a separator followed by a document browser
                // button. Express gets neither.
                this.mainTool.Items.Add(new ToolStripSeparator());

                this.AddToolItem(mainTool.Items, ClientImages.IconDocument, LocalizableText.ToolTip_DocumentBrowser, LocalizableText.ToolTip_DocumentBrowser, LocalizableText.Command_DocumentBrowser);
            }

            // Opportunity basic tab
            if (!HasSecurityRight(SecurityRight.AppOpportunityOpportunityRead))
            {
                // Without the read right the whole Overview tab is removed, and the basics,
                // progress and activity panels go with it. With read but no write right the tab
                // stays visible but disabled, so none of its controls accept input.
                tabControlForm.TabPages.Remove(tabOverview);
            }
            else // Secure right is present, now check for write
            {
                if (!HasSecurityRight(SecurityRight.AppOpportunityOpportunityWrite))
                {
                    tabOverview.Enabled = false;
                }
            }

            // Custom Field tab
            if (!HasSecurityRight(SecurityRight.AppOpportunityCustomFieldRead))
            {
                // Same read/write rule as the Overview tab, applied with the custom field rights.
                tabControlForm.TabPages.Remove(tabCustomFields);
            }
            else // Secure right is present, now check for write
            {
                if (!HasSecurityRight(SecurityRight.AppOpportunityCustomFieldWrite))
                {
                    tabCustomFields.Enabled = false;
                }
            }

            // This check ignores rights: the custom field tab is removed whenever the
            // configuration holds zero active custom fields for the Opportunity entity type, so
            // even a user with full rights sees no tab. Example: two configured fields that are
            // both inactive give GetActiveItems().Count of 0, and the tab goes.
            if (bf.SelectConfigContainer().GetCustomFields(EntityType.Opportunity).GetActiveItems().Count == 0)
            {
                tabControlForm.TabPages.Remove(tabCustomFields);
            }
        }

        /// <summary>
        /// Update and save the object bound to this form.
        /// </summary>
        /// <param name="originalDataObject">The original copy of the data object.</param>
        /// <param name="currentDataObject">The current data object with changes. This is the same as what CurrentDataObject is for this form.</param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            // The cursor showing on entry is kept so the finally block restores exactly that one.
            // InvokeCommand, by contrast, always resets to Default.
            Cursor currentCursor = Cursor.Current;

            try
            {
                // The wait cursor covers both validation and the SaveOpportunity call. That call
                // passes this form's OriginalDataObject and CurrentDataObject properties rather
                // than the method's parameters. On success a saved message goes into the status
                // summary.
                Cursor.Current = Cursors.WaitCursor;

                // If trying to close the opportunity, validate that the data is correct
                DOOpportunity opport = this.CurrentDataObject as DOOpportunity;
                if (opport != null)
                {
                    // Validation runs before any service call, so an invalid close saves nothing.
                    // Example: StatusEnum Won (or any other non-Open value) with ClosedReasonId
                    // equal to Guid.Empty throws ValidationException. An Open opportunity passes
                    // whatever its reason. If CurrentDataObject is not a DOOpportunity, the check
                    // is skipped.
                    if (opport.StatusEnum != OpportunityStatus.Open &&
                        (opport.ClosedReasonId == Guid.Empty))
                    {
                        throw new ValidationException(LocalizableText.ValidationException_ClosingOpportunityMsg);
                    }
                }

                //Make call to save
                BFTrade bfTrade = GetBFTrade(CurrentUserContext);

                // Call SaveOpportunity
                bfTrade.SaveOpportunity(this.OriginalDataObject as DOOpportunity, this.CurrentDataObject as DOOpportunity);

                // Tell the controls that the data was saved
                this.SetStatusSummary(LocalizableText.Msg_Saved);
            }
            catch
            {
                // make sure this form isn't closed
                DialogResult = DialogResult.None;
                // DialogResult is cleared before the rethrow, so any failure, including the
                // ValidationException above, reaches the caller while the form stays open. Nothing
                // here reverts the user's edits.
                throw;
            }
            finally
            {
                // Runs on success and failure alike and puts back the cursor captured on entry.
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Get the icon for the form.
        /// </summary>
        /// <remarks>This can be used to dynamically get the form icon based on the passed object. For example, for a customer
        /// form, this could return the customer icon if the customer is a person, or the company icon if the customer is a company.</remarks>
        /// <param name="dataObject">The data object the form is bound to.</param>
        /// <returns>The icon to use for the form.</returns>
        protected override Icon GetFormIcon(DOBase dataObject)
        {
            // The outer try covers both creating the handle and copying the icon. Any failure in
            // either, including one from GetHicon, returns the generic ClientImages.IconMC3
            // instead.
            try
            {
                // GetHicon creates an unmanaged icon handle that the caller must free.
                // Icon.FromHandle wraps that handle without taking ownership, so disposing the
                // wrapper does not release it.
                IntPtr hIcon = ClientImages.IconOpportunity.GetHicon();
                try
                {
                    using (Icon icon = System.Drawing.Icon.FromHandle(hIcon))
                    {
                        // Clone produces an icon that does not depend on hIcon. The returned
                        // object therefore stays usable after the using block disposes the wrapper
                        // and the finally block destroys the handle.
                        return (Icon)icon.Clone();
                    }
                }
                finally
                {
                    // Mono off Windows has no user32 DestroyIcon; the icon made above still stands.
                    try
                    {
                        // Frees the GetHicon handle whether or not the clone succeeded.
                        // DllNotFoundException and EntryPointNotFoundException both derive from
                        // TypeLoadException, so a missing library or export is swallowed here and
                        // the cloned icon is still returned.
                        DestroyIcon(hIcon);
                    }
                    catch (TypeLoadException)
                    {
                    }
                }
            }
            catch
            {
                return ClientImages.IconMC3;
            }
        }

        /// <summary>
        /// Win32 DestroyIcon. Its BOOL result is marshalled to bool, and the caller above ignores
        /// it.
        /// </summary>
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Respond to a command invoked event.
        /// </summary>
        private void CallbackCommand_CommandInvoked(object sender, CommandEventArgs e)
        {
            // The form's own CommandInvoked, wired in InitializeForm, lands here. This handler and
            // the three panel handlers below all forward to InvokeCommand, so every command gets
            // the same wait-cursor handling.
            InvokeCommand(sender, e);
        }

        /// <summary>
        /// Respond to a command invoked event.
        /// </summary>
        private void opportunityBasics_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommand(sender, e);
        }

        /// <summary>
        /// Respond to a command invoked event.
        /// </summary>
        private void opportunityProgress_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommand(sender, e);
        }

        /// <summary>
        /// Respond to a command invoked event.
        /// </summary>
        private void opportunityActivities_CommandInvoked(object sender, CommandEventArgs e)
        {
            InvokeCommand(sender, e);
        }

        /// <summary>
        /// Respond to a command while showing the wait cursor.
        /// </summary>
        private void InvokeCommand(object sender, CommandEventArgs e)
        {
            // The cursor is reset to Cursors.Default in finally, not to whatever was showing
            // before. An exception from ProcessCommand still propagates after the reset.
            try
            {
                // Let user know something is happening
                Cursor.Current = Cursors.WaitCursor;

                // Respond to the command
                ProcessCommand(sender, e);
            }
            finally
            {
                // Restore the mouse pointer which is currently set to the WaitCursor
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Respond to a command invoked event.
        /// </summary>
        private void ProcessCommand(object sender, CommandEventArgs e)
        {
            // Every branch needs the bound opportunity. If CurrentDataObject is not a
            // DOOpportunity, or is null, the command is dropped without a message.
            DOOpportunity opport = this.CurrentDataObject as DOOpportunity;

            if (opport != null)
            {
                // Respond to the command
                if (e.Command == LocalizableText.Command_Save)
                {
                    // Save has its own if statement. The document browser test below starts a
                    // separate if/else chain, and that chain is evaluated for every command, Save
                    // included.
                    this.Save();
                }
                if (e.Command == LocalizableText.Command_DocumentBrowser)
                {
                    // Check Elbelio licence for direct internal document manager usage
                    if (CheckDealerzoneRegistration())
                    {
                        // The browser opens only when CheckDealerzoneRegistration returns true;
                        // otherwise this command does nothing.
                        DocumentBrowserForm documentBrowserForm = new DocumentBrowserForm(CurrentUserContext, this.CurrentDataObject);
                        LaunchForm(documentBrowserForm, this.CurrentDataObject);
                    }
                }
                else if (e.Command == LocalizableText.Command_Create_SourceMethod)
                {
                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // The new referral method lookup is created in memory under VehicleClass.None.
                    // It is saved only if the dialog returns OK, so cancelling leaves no record
                    // and does not change the opportunity.
                    DOLookupExternal lookupExternal =
                        bfEnvironment.CreateLookupExternal(
                        VehicleClass.None,
                        LookupExternalCollection.OpportunityReferralMethod);

                    // The using block disposes the dialog whether the user confirms or cancels.
                    using (EditLookupExternalDialog externalEditForm = new EditLookupExternalDialog(CurrentUserContext, lookupExternal))
                    {
                        // Show the lookup edit form
                        if (externalEditForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // SaveLookupExternal receives null in place of an original copy. Only
                            // after that call is the new LookupExternalId copied into
                            // ReferralMethodId and the basics panel rebound to show it. The
                            // opportunity change stays in memory until the form itself is saved.
                            bfEnvironment.SaveLookupExternal(null, lookupExternal);

                            opport.ReferralMethodId = lookupExternal.LookupExternalId;
                            this.opportunityBasics.Bind(opport);
                        }
                    }
                }
                else if (e.Command == LocalizableText.Command_Create_ClosedReason ||
                  e.Command == LocalizableText.Command_EditClosedReason)
                {
                    // The lookup collection is chosen from the command:
                    // Command_Create_ClosedReason maps to OpportunityReasonsWon and
                    // Command_EditClosedReason to OpportunityReasonsLost. The value stays None
                    // only if neither matches, and the guard below turns that case into a no-op.
                    LookupExternalCollection lookupType = LookupExternalCollection.None;
                    if (e.Command == LocalizableText.Command_Create_ClosedReason)
                    {
                        lookupType = LookupExternalCollection.OpportunityReasonsWon;
                    }
                    else if (e.Command == LocalizableText.Command_EditClosedReason)
                    {
                        lookupType = LookupExternalCollection.OpportunityReasonsLost;
                    }
                    if (lookupType != LookupExternalCollection.None)
                    {
                        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                        DOLookupExternal lookupData = bfEnvironment.CreateLookupExternal(
                          VehicleClass.None,
                          lookupType);

                        using (EditLookupExternalDialog externalEditForm = new EditLookupExternalDialog(CurrentUserContext, lookupData))
                        {
                            // Show the lookup edit form
                            if (externalEditForm.ShowDialog(this) == DialogResult.OK)
                            {
                                bfEnvironment.SaveLookupExternal(null, lookupData);

                                // Both the Id and the lookup object are set on the opportunity. A
                                // later Persist then sees a non-empty ClosedReasonId, which the
                                // closing validation requires for any status other than Open.
                                opport.ClosedReasonId = lookupData.LookupExternalId;
                                opport.ClosedReason = lookupData;

                                // Bind the data to the progress control so user can see results immediately.
                                this.opportunityProgress.BindClosedReason(opport);
                            }
                        }
                    }
                }
                else if (e.Command == LocalizableText.Command_Create_CampaignMethod)
                {
                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    DOLookupExternal lookupExternal =
                        bfEnvironment.CreateLookupExternal(
                        VehicleClass.None,
                        LookupExternalCollection.OpportunityNextAction);

                    using (EditLookupExternalDialog externalEditForm = new EditLookupExternalDialog(CurrentUserContext, lookupExternal))
                    {
                        // Show the lookup edit form
                        if (externalEditForm.ShowDialog(this) == DialogResult.OK)
                        {
                            bfEnvironment.SaveLookupExternal(null, lookupExternal);

                            // Same create, edit, save pattern as the referral method, but in the
                            // OpportunityNextAction collection. The saved Id becomes NextActId and
                            // the basics panel is rebound.
                            opport.NextActId = lookupExternal.LookupExternalId;
                            this.opportunityBasics.Bind(opport);
                        }
                    }
                }
                else if (e.Command == LocalizableText.Command_Contact_View)
                {
                    // Loads the contact by the Id carried in the command arguments. The result is
                    // tested as DOContact first and then as DOCompany; if it is neither, or null,
                    // no form opens.
                    DOContactBase contact = GetBFCompany(CurrentUserContext).SelectContactBase(e.Id, true);
                    DOContact person = contact as DOContact;
                    DOCompany company = contact as DOCompany;

                    // Launch the appropriate form type
                    if (person != null)
                    {
                        ContactForm contactForm = new ContactForm(CurrentUserContext, person);
                        // Subscribing before the modal ShowDialog means an ObjectChanged raised by
                        // the contact form reloads this opportunity's customer. The company branch
                        // below does the same.
                        contactForm.ObjectChanged += CallbackForm_ContactObjectChanged;
                        contactForm.ShowDialog(this);
                    }
                    else if (company != null)
                    {
                        CompanyForm contactForm = new CompanyForm(CurrentUserContext, company);
                        contactForm.ObjectChanged += CallbackForm_ContactObjectChanged;
                        contactForm.ShowDialog(this);
                    }
                }
                else if (e.Command == LocalizableText.Command_AddFinCalc ||
                  e.Command == LocalizableText.Command_AddSale ||
                  e.Command == LocalizableText.Command_AddQuote ||
                  e.Command == LocalizableText.Command_AddFinanceApp ||
                  e.Command == LocalizableText.Command_AddDrive ||
                  e.Command == LocalizableText.Command_AddPriceMyTrade ||
                  e.Command == LocalizableText.Command_AddEnquiry ||
                  e.Command == LocalizableText.Command_AddFeedback ||
                  e.Command == LocalizableText.Command_AddFollowUp ||
                  e.Command == LocalizableText.Command_AddNote ||
                  e.Command == LocalizableText.Command_AddEmailOut ||
                  e.Command == LocalizableText.Command_AddEmailIn ||
                  e.Command == LocalizableText.Command_AddSmsOut ||
                  e.Command == LocalizableText.Command_AddSmsIn ||
                  e.Command == LocalizableText.Command_AddVehicleWanted
                )
                {
                    // Add commands need no selection. Each one creates a new sale, quote, finance
                    // application, finance calculation or activity tied to this opportunity.
                    StartActivity(e.Command, opport);
                }
                else if (e.Command == LocalizableText.Command_ResultFinanceCalc ||
                    e.Command == LocalizableText.Command_ResultSale ||
                    e.Command == LocalizableText.Command_ResultQuote ||
                    e.Command == LocalizableText.Command_ResultFinanceApp ||
                    e.Command == LocalizableText.Command_ResultTestDrive ||
                    e.Command == LocalizableText.Command_ResultPriceMyTrade ||
                    e.Command == LocalizableText.Command_ResultEnquiry ||
                    e.Command == LocalizableText.Command_ResultFeedback ||
                    e.Command == LocalizableText.Command_ResultFollowUp ||
                    e.Command == LocalizableText.Command_ResultNote ||
                    e.Command == LocalizableText.Command_ResultEmailOut ||
                    e.Command == LocalizableText.Command_ResultEmailIn ||
                    e.Command == LocalizableText.Command_ResultSmsOut ||
                    e.Command == LocalizableText.Command_ResultSmsIn ||
                    e.Command == LocalizableText.Command_ResultVehicleWanted)
                {
                    // Result commands act on the row selected in the activity list; with no
                    // selection the command does nothing. The edit, delete and print branches
                    // below use the same guard.
                    DOOpportunityActivityResult opportActivityResult = opportunityActivities.SelectedActivityResult;
                    if (opportActivityResult != null)
                    {
                        StartActivity(e.Command, opport, opportActivityResult);
                    }
                }
                else if (e.Command == LocalizableText.Command_ActivityResultEdit)
                {
                    DOOpportunityActivityResult opportActivityResult = opportunityActivities.SelectedActivityResult;
                    if (opportActivityResult != null)
                    {
                        EditActivityResult(opportActivityResult);
                    }
                }
                else if (e.Command == LocalizableText.Command_ActivityResultDelete)
                {
                    DOOpportunityActivityResult opportActivityResult = opportunityActivities.SelectedActivityResult;
                    if (opportActivityResult != null)
                    {
                        DeleteActivityResult(opport, opportActivityResult);
                    }
                }
                else if (e.Command == LocalizableText.Command_ActivityResultPrint)
                {
                    DOOpportunityActivityResult opportActivityResult = opportunityActivities.SelectedActivityResult;
                    if (opportActivityResult != null)
                    {
                        PrintActivityResult(opportActivityResult);
                    }
                }
            }
        }

        /// <summary>
        /// Respond to the callback invoked by final update after contact reassignment.
        /// </summary>
        private void CallbackForm_ContactObjectChanged(object sender, DataObjectEventArgs e)
        {
            // Reloads the customer by CustomerId, passing false as the second argument (viewing
            // passes true). Only the customer part of the basics panel is rebound, so other
            // in-memory edits are left alone.
            DOOpportunity opport = this.CurrentDataObject as DOOpportunity;

            if (opport != null)
            {
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                opport.Customer = bfCompany.SelectContactBase(opport.CustomerId, false);
                this.opportunityBasics.BindCustomer(opport.Customer);
            }
        }

        /// <summary>
        /// Respond to the callback invoked by activity result update after editing in a popup form.
        /// </summary>
        private void CallbackForm_ActivityResultUpdate(object sender, DataObjectEventArgs e)
        {
            DOOpportunity opport = this.CurrentDataObject as DOOpportunity;

            if (opport != null)
            {
                // LaunchForm attaches this handler to every form it shows. Any ObjectChanged from
                // a child therefore redraws the activity list from the current opportunity.
                this.opportunityActivities.Bind(opport);
            }
        }

        /// <summary>
        /// Handle a sale that was newly created for the opportunity.
        /// </summary>
        private void AddActivity(DOOpportunity opport, DOSale sale, DOOpportunityActivity opportActivity)
        {
            //If the opportunity has been saved by a sale
            if (sale != null &&
                sale.RecordType == SaleRecordType.Sale &&
                sale.CreatedDate == sale.ModifiedDate)
            {
                // A sale counts as just created when its CreatedDate equals its ModifiedDate.
                // Quotes and finance applications never reach this block because RecordType must
                // be Sale, and a null sale is skipped.
                BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);
                if (bfEnv.SelectConfigContainer().OpportAutoWonOnSaleCreated)
                {
                    // Asked only when the configuration turns on OpportAutoWonOnSaleCreated. Yes
                    // sets Won and a ClosedDate from bfEnv.GetCurrentDateTime and redraws the
                    // progress panel, but only in memory. Because Persist rejects a non-Open
                    // status with an empty ClosedReasonId, saving afterwards needs a closed reason
                    // set.
                    if (this.ShowMessage(LocalizableText.Msg_CaptionQuestionMsg, LocalizableText.Msg_OpportWinActv, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        opport.StatusEnum = OpportunityStatus.Won;
                        opport.ClosedDate = bfEnv.GetCurrentDateTime();
                        this.opportunityProgress.Bind(this.CurrentDataObject);
                    }
                }

                //Update the external system status of the existing sale behind the activity.
                if (sale.ExternalSystemProviderType == ExtenSpecKey.Dms_302000 &&
                    opportActivity != null)
                {
                    // Runs only when the sale's ExternalSystemProviderType is Dms_302000 and an
                    // activity is supplied. StartActivity(string, DOOpportunity) passes null, so
                    // only the result path reaches here. The sale behind the activity is reloaded
                    // and copied before it changes, so SaveSale gets the untouched copy as
                    // original and the modified object as current.
                    BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                    DOSale existingSale = bfTrade.SelectSale(opportActivity.Id, true);
                    if (existingSale != null)
                    {
                        DOSale copiedSale = (DOSale)existingSale.Copy();
                        // Takes, from the SaleExternalSystemStatus collection, the first item
                        // whose Code equals the text form of 2. Both the item and its Id are then
                        // assigned to the sale.
                        DOLookupExternal lookupData = GetBFEnvironment(CurrentUserContext).SelectLookupExternalCollection(
                            VehicleClass.None, LookupExternalCollection.SaleExternalSystemStatus, Guid.Empty, false).GetFirstItem<DOLookupExternal>((lookupExternal) => lookupExternal.Code == 2.ToString());
                        existingSale.ExternalSystemStatus = lookupData;
                        existingSale.ExternalSystemStatusId = lookupData.Id;
                        bfTrade.SaveSale(copiedSale, existingSale);

                    }
                }
            }
        }

        /// <summary>
        /// Launch a new form to add an activity to an opportunity.
        /// </summary>
        private void StartActivity(string who, DOOpportunity opport)
        {
            // Sale-type commands build a DOSale; every other add command falls through to the
            // activity branches below.
            if (who == LocalizableText.Command_AddSale || who == LocalizableText.Command_AddQuote || who == LocalizableText.Command_AddFinanceApp)
            {
                // Get the opportunity activity type to create
                SaleRecordType recordType = SaleRecordType.Sale;
                // recordType starts as Sale and the matching command overwrites it, so here it can
                // only be Sale, Quote or FinanceApp.
                if (who == LocalizableText.Command_AddSale)
                {
                    recordType = SaleRecordType.Sale;
                }
                else if (who == LocalizableText.Command_AddQuote)
                {
                    recordType = SaleRecordType.Quote;
                }
                else if (who == LocalizableText.Command_AddFinanceApp)
                {
                    recordType = SaleRecordType.FinanceApp;
                }

                BFTrade bfTrade = GetBFTrade(CurrentUserContext);

                DOSale sale = bfTrade.CreateSale(recordType);

                //Associate the new sale with the Opportunity ID.
                sale.OpportId = opport.OpportId;
                // The new sale takes the opportunity's Id and referral method. It also gets a sale
                // customer built from the opportunity's customer, added to SaleCustomers before
                // any form sees it.
                sale.ReferralMethodId = opport.ReferralMethodId;

                DOSaleCustomer customer = bfTrade.CreateSaleCustomer(sale, opport.Customer);
                sale.SaleCustomers.Add(customer);

                // Sale
                if (sale.RecordType == SaleRecordType.Sale)
                {
                    PassengerSaleForm passengerForm = new PassengerSaleForm(CurrentUserContext, sale);
                    LaunchForm(passengerForm);

                    // Runs after LaunchForm has shown and disposed the sale form, so the sale's
                    // dates reflect what that form did. The activity is passed as null, which
                    // keeps the external status step in AddActivity from running.
                    AddActivity(opport, sale, null);
                }
                // Quote
                else if (sale.RecordType == SaleRecordType.Quote)
                {
                    PassengerQuoteForm passengerForm = new PassengerQuoteForm(CurrentUserContext, sale);
                    LaunchForm(passengerForm);
                }
                // Finance application
                else if (sale.RecordType == SaleRecordType.FinanceApp)
                {
                    PassengerFinanceAppForm passengerForm = new PassengerFinanceAppForm(CurrentUserContext, sale);
                    LaunchForm(passengerForm);
                }
            }
            // Other activities
            else
            {
                // Finance calculations and activities are created with the opportunity's customer.
                // Each is then tied to the opportunity's Id and referral method and flagged
                // IsChildActivity before its form opens.
                if (who == LocalizableText.Command_AddFinCalc)
                {
                    BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                    DOOpportunityActivityFinanceCalc finCalc = bfTrade.CreateFinanceCalc(opport.Customer, null);

                    finCalc.OpportId = opport.OpportId;
                    finCalc.ReferralMethodId = opport.ReferralMethodId;
                    finCalc.IsChildActivity = true;

                    FinanceCalculatorForm finCalcForm = new FinanceCalculatorForm(CurrentUserContext, finCalc);
                    LaunchForm(finCalcForm);
                }
                else if (
                    who == LocalizableText.Command_AddEnquiry ||
                    who == LocalizableText.Command_AddDrive ||
                    who == LocalizableText.Command_AddPriceMyTrade ||
                    who == LocalizableText.Command_AddFeedback ||
                    who == LocalizableText.Command_AddFollowUp ||
                    who == LocalizableText.Command_AddNote ||
                    who == LocalizableText.Command_AddEmailOut ||
                    who == LocalizableText.Command_AddEmailIn ||
                    who == LocalizableText.Command_AddSmsOut ||
                    who == LocalizableText.Command_AddSmsIn ||
                    who == LocalizableText.Command_AddVehicleWanted
                )
                {
                    // activType starts as Enquiry and each command overrides it. For example,
                    // Command_AddEmailOut gives OutgoingEmail and Command_AddSmsIn gives SmsIn.
                    OpportunityActivityType activType = OpportunityActivityType.Enquiry;
                    if (who == LocalizableText.Command_AddDrive)
                    {
                        activType = OpportunityActivityType.TestDrive;
                    }
                    else if (who == LocalizableText.Command_AddPriceMyTrade)
                    {
                        activType = OpportunityActivityType.PriceMyTrade;
                    }
                    else if (who == LocalizableText.Command_AddEnquiry)
                    {
                        activType = OpportunityActivityType.Enquiry;
                    }
                    else if (who == LocalizableText.Command_AddFeedback)
                    {
                        activType = OpportunityActivityType.Feedback;
                    }
                    else if (who == LocalizableText.Command_AddFollowUp)
                    {
                        activType = OpportunityActivityType.FollowUp;
                    }
                    else if (who == LocalizableText.Command_AddNote)
                    {
                        activType = OpportunityActivityType.Note;
                    }
                    else if (who == LocalizableText.Command_AddEmailOut)
                    {
                        activType = OpportunityActivityType.OutgoingEmail;
                    }
                    else if (who == LocalizableText.Command_AddEmailIn)
                    {
                        activType = OpportunityActivityType.EmailIn;
                    }
                    else if (who == LocalizableText.Command_AddSmsOut)
                    {
                        activType = OpportunityActivityType.OutgoingSMS;
                    }
                    else if (who == LocalizableText.Command_AddSmsIn)
                    {
                        activType = OpportunityActivityType.SmsIn;
                    }
                    else if (who == LocalizableText.Command_AddVehicleWanted)
                    {
                        activType = OpportunityActivityType.VehicleWanted;
                    }
                    BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                    DOOpportunityActivity activ = bfTrade.CreateOpportunityActivity(activType, opport.Customer, null);

                    activ.OpportId = opport.OpportId;
                    activ.ReferralMethodId = opport.ReferralMethodId;
                    activ.IsChildActivity = true;

                    // CreateOpportunityActivityForm picks the concrete form for the activity;
                    // LaunchForm then shows it modally and disposes it.
                    OpportunityActivityFormBase actForm = OpportunityActivityFormBase.CreateOpportunityActivityForm(CurrentUserContext, activ);
                    this.LaunchForm(actForm);
                }
            }
        }

        /// <summary>
        /// Launch a new form to add an activity result.
        /// </summary>
        private void StartActivity(string who, DOOpportunity opport, DOOpportunityActivity opportActivity)
        {
            // Maps each result command to the activity type of the record to create; unmatched
            // commands fall back to Enquiry. Example: Command_ResultTestDrive gives TestDrive.
            // LaunchForm also calls this overload when a child form returns Retry.
            OpportunityActivityType activityType = OpportunityActivityType.Enquiry;
            if (who == LocalizableText.Command_ResultSale)
            {
                activityType = OpportunityActivityType.Sale;
            }
            else if (who == LocalizableText.Command_ResultQuote)
            {
                activityType = OpportunityActivityType.Quote;
            }
            else if (who == LocalizableText.Command_ResultFinanceCalc)
            {
                activityType = OpportunityActivityType.FinanceCalc;
            }
            else if (who == LocalizableText.Command_ResultFinanceApp)
            {
                activityType = OpportunityActivityType.FinanceApp;
            }
            else if (who == LocalizableText.Command_ResultTestDrive)
            {
                activityType = OpportunityActivityType.TestDrive;
            }
            else if (who == LocalizableText.Command_ResultPriceMyTrade)
            {
                activityType = OpportunityActivityType.PriceMyTrade;
            }
            else if (who == LocalizableText.Command_ResultEnquiry)
            {
                activityType = OpportunityActivityType.Enquiry;
            }
            else if (who == LocalizableText.Command_ResultFeedback)
            {
                activityType = OpportunityActivityType.Feedback;
            }
            else if (who == LocalizableText.Command_ResultFollowUp)
            {
                activityType = OpportunityActivityType.FollowUp;
            }
            else if (who == LocalizableText.Command_ResultNote)
            {
                activityType = OpportunityActivityType.Note;
            }
            else if (who == LocalizableText.Command_ResultEmailOut)
            {
                activityType = OpportunityActivityType.OutgoingEmail;
            }
            else if (who == LocalizableText.Command_ResultEmailIn)
            {
                activityType = OpportunityActivityType.EmailIn;
            }
            else if (who == LocalizableText.Command_ResultSmsOut)
            {
                activityType = OpportunityActivityType.OutgoingSMS;
            }
            else if (who == LocalizableText.Command_ResultSmsIn)
            {
                activityType = OpportunityActivityType.SmsIn;
            }
            else if (who == LocalizableText.Command_ResultVehicleWanted)
            {
                activityType = OpportunityActivityType.VehicleWanted;
            }

            // The service builds the result record from the selected activity. A null result ends
            // the method without showing anything.
            DOOpportunityActivityResult activResult = GetBFTrade(CurrentUserContext).CreateOpportunityActivityResult(activityType, opportActivity);
            if (activResult != null)
            {
                // SourceEntity is cast three ways, and the checks below run in that order, so the
                // first non-null match decides the form. A sale whose RecordType is none of Sale,
                // Quote or FinanceApp opens nothing.
                DOOpportunityActivityFinanceCalc finCalc = activResult.SourceEntity as DOOpportunityActivityFinanceCalc;
                DOOpportunityActivity activity = activResult.SourceEntity as DOOpportunityActivity;
                DOSale sale = activResult.SourceEntity as DOSale;

                if (finCalc != null)
                {
                    // Records created from a result get the same opportunity Id and referral
                    // method as those from the add commands. Finance calculations and activities
                    // also get the child flag; sales do not.
                    finCalc.OpportId = opport.OpportId;
                    finCalc.ReferralMethodId = opport.ReferralMethodId;
                    finCalc.IsChildActivity = true;

                    FinanceCalculatorForm finCalcForm = new FinanceCalculatorForm(CurrentUserContext, finCalc);
                    this.LaunchForm(finCalcForm);
                }
                else if (activity != null)
                {
                    activity.OpportId = opport.OpportId;
                    activity.ReferralMethodId = opport.ReferralMethodId;
                    activity.IsChildActivity = true;

                    OpportunityActivityFormBase activityForm = OpportunityActivityFormBase.CreateOpportunityActivityForm(CurrentUserContext, activity);
                    this.LaunchForm(activityForm);
                }
                else if (sale != null && sale.RecordType == SaleRecordType.Sale)
                {
                    sale.OpportId = opport.OpportId;
                    sale.ReferralMethodId = opport.ReferralMethodId;

                    PassengerSaleForm passengerForm = new PassengerSaleForm(CurrentUserContext, sale);
                    this.LaunchForm(passengerForm);

                    // After the form closes, only a sale whose PersistenceStatus is no longer
                    // Clean goes to AddActivity. The originating activity is passed along too, so
                    // a Dms_302000 sale can update the record behind it.
                    if (sale.PersistenceStatus != ObjectPersistenceStatus.Clean)
                    {
                        AddActivity(opport, sale, opportActivity);
                    }
                }
                else if (sale != null && sale.RecordType == SaleRecordType.Quote)
                {
                    sale.OpportId = opport.OpportId;
                    sale.ReferralMethodId = opport.ReferralMethodId;

                    PassengerQuoteForm passengerForm = new PassengerQuoteForm(CurrentUserContext, sale);
                    this.LaunchForm(passengerForm);
                }
                else if (sale != null && sale.RecordType == SaleRecordType.FinanceApp)
                {
                    sale.OpportId = opport.OpportId;
                    sale.ReferralMethodId = opport.ReferralMethodId;

                    PassengerFinanceAppForm passengerForm = new PassengerFinanceAppForm(CurrentUserContext, sale);
                    this.LaunchForm(passengerForm);
                }
            }

        }

        /// <summary>
        /// Save the form, delete the sale and bind the latest version of the opportunity.
        /// </summary>
        private void DeleteSaleWithReason(BFTrade bfTrade, DOSale sale, string reason)
        {
            // Save any pending changes first so they are not persisted again after the sale is deleted.
            this.Save();

            // Delete the sale
            bfTrade.DeleteSale(sale, reason);

            // Retrieve the latest version, including the activities
            DOOpportunity checkOpportunity = bfTrade.SelectOpportunity(this.CurrentDataObject.Id, true);

            // Bind new data and set as current
            this.Rebind(checkOpportunity);
            // Rebind shows the reloaded opportunity. It then becomes CurrentDataObject and its
            // copy becomes OriginalDataObject. Without the new copy, the next Persist would pass
            // the pre-delete object as the original.
            this.CurrentDataObject = checkOpportunity;
            this.OriginalDataObject = checkOpportunity.Copy();

            // Ensure that the form doesn't get flagged as having a change
            this.ResetFormChangedStatus();
        }

        /// <summary>
        /// Delete an activity result after confirmation.
        /// </summary>
        private void DeleteActivityResult(DOOpportunity opport, DOOpportunityActivity opportActivity)
        {
            // Each activity type has its own right and path: reload the record by the activity Id,
            // confirm, delete. Sales, quotes and finance applications go through
            // DeleteSaleWithReason, which saves and reloads the whole opportunity; other types
            // only rebind the activity list. A missing right shows an access-denied message, and
            // unlisted types do nothing.
            BFTrade bfTrade = GetBFTrade(CurrentUserContext);

            if (opportActivity.ActivityType == OpportunityActivityType.Sale)
            {
                if (HasSecurityRight(SecurityRight.AppOpportunityActivitySaleDelete))
                {
                    DOSale sale = bfTrade.SelectSale(opportActivity.Id, true);

                    // A sale needs two steps: CommandDeleteSale must return Yes, then the reason
                    // dialog must return OK. Cancelling the reason dialog deletes nothing. Its
                    // TextValue, which may be empty, becomes the deletion reason.
                    if (this.CommandDeleteSale(sale) == DialogResult.Yes)
                    {
                        CustomTextDialog reasonForm = new CustomTextDialog(LocalizableText.CustomTextDialog_CaptionSaleDeleteReason, LocalizableText.CustomTextDialog_LabelSaleDeleteReason, string.Empty);
                        if (reasonForm.ShowDialog(this) == DialogResult.OK)
                        {
                            DeleteSaleWithReason(bfTrade, sale, reasonForm.TextValue);
                        }
                    }
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_CaptionNotSecure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.FinanceCalc)
            {
                // Finance calculations share the general AppOpportunityActivityDelete right with
                // the plain activity types at the end. Sales, quotes, finance applications, test
                // drives and trade pricing each check a separate right.
                if (HasSecurityRight(SecurityRight.AppOpportunityActivityDelete))
                {
                    DOOpportunityActivityFinanceCalc finCalc = bfTrade.SelectFinanceCalc(opportActivity.Id, true);
                    if (this.ShowMessageDeleteConfirm(finCalc) == DialogResult.Yes)
                    {
                        bfTrade.DeleteFinanceCalc(finCalc);
                        this.opportunityActivities.Bind(opport);
                    }
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_CaptionNotSecure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.Quote)
            {
                if (HasSecurityRight(SecurityRight.AppOpportunityActivityQuoteDelete))
                {
                    DOSale sale = bfTrade.SelectSale(opportActivity.Id, true);
                    if (this.ShowMessageDeleteConfirm(sale) == DialogResult.Yes)
                    {
                        // Quotes take the same save, delete and reload path as sales, but with one
                        // confirmation and a null reason.
                        DeleteSaleWithReason(bfTrade, sale, null);
                    }
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_CaptionNotSecure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.FinanceApp)
            {
                if (HasSecurityRight(SecurityRight.AppOpportunityActivityFinanceAppDelete))
                {
                    DOSale sale = bfTrade.SelectSale(opportActivity.Id, true);
                    if (this.ShowMessageDeleteConfirm(sale) == DialogResult.Yes)
                    {
                        DeleteSaleWithReason(bfTrade, sale, null);
                    }
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_CaptionNotSecure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.TestDrive)
            {
                // Test drives and trade pricing check their own delete rights but otherwise delete
                // exactly like the general activity types below.
                if (HasSecurityRight(SecurityRight.AppOpportunityActivityDriveDelete))
                {
                    DOOpportunityActivity drive = bfTrade.SelectOpportunityActivity(opportActivity.Id, true);
                    if (this.ShowMessageDeleteConfirm(drive) == DialogResult.Yes)
                    {
                        bfTrade.DeleteOpportunityActivity(drive);
                        this.opportunityActivities.Bind(opport);
                    }
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_CaptionNotSecure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                if (HasSecurityRight(SecurityRight.AppOpportunityActivityPriceMyTradeDelete))
                {
                    DOOpportunityActivity priceMyTrade = bfTrade.SelectOpportunityActivity(opportActivity.Id, true);
                    if (this.ShowMessageDeleteConfirm(priceMyTrade) == DialogResult.Yes)
                    {
                        bfTrade.DeleteOpportunityActivity(priceMyTrade);
                        this.opportunityActivities.Bind(opport);
                    }
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_CaptionNotSecure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (
                opportActivity.ActivityType == OpportunityActivityType.Enquiry ||
                opportActivity.ActivityType == OpportunityActivityType.Feedback ||
                opportActivity.ActivityType == OpportunityActivityType.FollowUp ||
                opportActivity.ActivityType == OpportunityActivityType.Note ||
                opportActivity.ActivityType == OpportunityActivityType.OutgoingEmail ||
                opportActivity.ActivityType == OpportunityActivityType.EmailIn ||
                opportActivity.ActivityType == OpportunityActivityType.OutgoingSMS ||
                opportActivity.ActivityType == OpportunityActivityType.SmsIn ||
                opportActivity.ActivityType == OpportunityActivityType.VehicleWanted
                )
            {
                if (HasSecurityRight(SecurityRight.AppOpportunityActivityDelete))
                {
                    DOOpportunityActivity enquiry = bfTrade.SelectOpportunityActivity(opportActivity.Id, true);
                    if (this.ShowMessageDeleteConfirm(enquiry) == DialogResult.Yes)
                    {
                        bfTrade.DeleteOpportunityActivity(enquiry);
                        this.opportunityActivities.Bind(opport);
                    }
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_CaptionNotSecure, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Launch a new form to edit a result
        /// </summary>
        private void EditActivityResult(DOOpportunityActivity opportActivity)
        {
            // Every type is reloaded from the service by the activity Id, so the form edits
            // current data rather than the list row. Types not listed do nothing.
            BFTrade bfTrade = GetBFTrade(CurrentUserContext);

            if (opportActivity.ActivityType == OpportunityActivityType.Sale)
            {
                DOSale sale = bfTrade.SelectSale(opportActivity.Id, true);
                PassengerSaleForm passengerForm = new PassengerSaleForm(CurrentUserContext, sale);
                LaunchForm(passengerForm);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.FinanceCalc)
            {
                DOOpportunityActivityFinanceCalc finCalc = bfTrade.SelectFinanceCalc(opportActivity.Id, true);
                // Flagged as a child activity before the form opens, as on creation. The sale,
                // quote and finance application forms are not given this flag.
                finCalc.IsChildActivity = true;

                FinanceCalculatorForm finCalcForm = new FinanceCalculatorForm(CurrentUserContext, finCalc);
                LaunchForm(finCalcForm);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.Quote)
            {
                DOSale sale = bfTrade.SelectSale(opportActivity.Id, true);
                PassengerQuoteForm passengerForm = new PassengerQuoteForm(CurrentUserContext, sale);
                LaunchForm(passengerForm);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.FinanceApp)
            {
                DOSale sale = bfTrade.SelectSale(opportActivity.Id, true);
                PassengerFinanceAppForm passengerForm = new PassengerFinanceAppForm(CurrentUserContext, sale);
                LaunchForm(passengerForm);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.Enquiry ||
                opportActivity.ActivityType == OpportunityActivityType.VehicleWanted ||
                opportActivity.ActivityType == OpportunityActivityType.TestDrive ||
                opportActivity.ActivityType == OpportunityActivityType.Feedback ||
                opportActivity.ActivityType == OpportunityActivityType.FollowUp ||
                opportActivity.ActivityType == OpportunityActivityType.Note ||
                opportActivity.ActivityType == OpportunityActivityType.OutgoingEmail ||
                opportActivity.ActivityType == OpportunityActivityType.EmailIn ||
                opportActivity.ActivityType == OpportunityActivityType.OutgoingSMS ||
                opportActivity.ActivityType == OpportunityActivityType.SmsIn ||
                opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                DOOpportunityActivity opportActiv = bfTrade.SelectOpportunityActivity(opportActivity.Id, true);
                opportActiv.IsChildActivity = true;

                // When a vehicle is linked (VehicleId is not Guid.Empty), the full vehicle is
                // loaded and attached before the form opens. An empty Id leaves Vehicle as it was
                // loaded.
                if (opportActiv.VehicleId != Guid.Empty)
                {
                    // Retrieve using the database Id into the vehicle.
                    BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                    opportActiv.Vehicle = bfVehicle.SelectVehicle(opportActiv.VehicleId, true);
                }

                OpportunityActivityFormBase actForm = OpportunityActivityFormBase.CreateOpportunityActivityForm(CurrentUserContext, opportActiv);
                this.LaunchForm(actForm);
            }
        }

        /// <summary>
        /// Launch the report for a result
        /// </summary>
        private void PrintActivityResult(DOOpportunityActivity opportActivity)
        {
            // Chooses a report spec for the activity type and checks the user right keyed by that
            // spec's Guid. If the right is held, it loads the record and launches the report;
            // otherwise it shows an access-denied message. Types in none of the three groups do
            // nothing.
            BFTrade bfTrade = GetBFTrade(CurrentUserContext);

            if (opportActivity.ActivityType == OpportunityActivityType.Sale
                || opportActivity.ActivityType == OpportunityActivityType.Quote
                || opportActivity.ActivityType == OpportunityActivityType.FinanceApp)
            {
                // Every type admitted by this branch has a mapping below, so reportSpecId always
                // ends up as one of the three listed constants.
                Guid reportSpecId = Guid.Empty;
                if (opportActivity.ActivityType == OpportunityActivityType.Sale)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_VOSA;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.Quote)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityQuote;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.FinanceApp)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_FinanceApplication;
                }

                // The security check takes the report spec Id itself, so rights are granted report
                // by report. The reloaded sale, not the list row, goes to CommandReportLaunch.
                if (this.HasSecurityRight(reportSpecId))
                {
                    DOSale sale = bfTrade.SelectSale(opportActivity.Id, true);
                    DOReportSpec reportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(reportSpecId);
                    this.CommandReportLaunch(reportSpec, sale);
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_AccessDenied_ReportOppActivities, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.FinanceCalc)
            {
                // Send a finance quotation
                Guid reportSpecId = ExternalConstants.ReportSpecId_FinanceQuote;
                if (this.HasSecurityRight(reportSpecId))
                {
                    DOOpportunityActivityFinanceCalc quote = bfTrade.SelectFinanceCalc(opportActivity.Id, true);
                    DOReportSpec reportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(reportSpecId);
                    this.CommandReportLaunch(reportSpec, quote);
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_AccessDenied_ReportOppActivities, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.TestDrive
                || opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade
                || opportActivity.ActivityType == OpportunityActivityType.Enquiry
                || opportActivity.ActivityType == OpportunityActivityType.Feedback
                || opportActivity.ActivityType == OpportunityActivityType.FollowUp
                || opportActivity.ActivityType == OpportunityActivityType.Note
                || opportActivity.ActivityType == OpportunityActivityType.OutgoingEmail
                || opportActivity.ActivityType == OpportunityActivityType.EmailIn
                || opportActivity.ActivityType == OpportunityActivityType.OutgoingSMS
                || opportActivity.ActivityType == OpportunityActivityType.SmsIn
                || opportActivity.ActivityType == OpportunityActivityType.VehicleWanted
                )
            {
                Guid reportSpecId = Guid.Empty;
                if (opportActivity.ActivityType == OpportunityActivityType.TestDrive)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityTestDrive;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityPriceMyTrade;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.Enquiry)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityEnquiry;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.Feedback)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityFeedback;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.FollowUp)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityFollowUp;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.Note)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityNote;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.OutgoingEmail)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityOutgoingEmail;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.EmailIn)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityIncomingEmail;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.OutgoingSMS)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityOutgoingSMS;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.SmsIn)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityIncomingSMS;
                }
                else if (opportActivity.ActivityType == OpportunityActivityType.VehicleWanted)
                {
                    reportSpecId = ExternalConstants.ReportSpecId_OpportunityVehicleWanted;
                }

                // The branch condition lists exactly the eleven types mapped above, so
                // reportSpecId always holds one of those constants by this point.
                if (this.HasSecurityRight(reportSpecId))
                {
                    DOOpportunityActivity enquiry = bfTrade.SelectOpportunityActivity(opportActivity.Id, true);

                    // As in EditActivityResult, a linked vehicle is loaded first so the report has
                    // it.
                    if (enquiry.VehicleId != Guid.Empty)
                    {
                        // Retrieve using the database Id into the vehicle.
                        BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                        enquiry.Vehicle = bfVehicle.SelectVehicle(enquiry.VehicleId, true);
                    }

                    DOReportSpec reportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(reportSpecId);
                    this.CommandReportLaunch(reportSpec, enquiry);
                }
                else
                {
                    this.ShowMessage(LocalizableText.Msg_CaptionAccessDenied, LocalizableText.Msg_AccessDenied_ReportOppActivities, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Launch a form and handle a request for a follow-on activity result.
        /// </summary>
        private void LaunchForm(AppFormBase form)
        {
            // Register for any results updates
            form.ObjectChanged += CallbackForm_ActivityResultUpdate;

            // The handler is attached before the try so the finally block can always detach it.
            // The dialog is modal, so the follow-on logic runs only after the child has closed.
            try
            {
                // Launch the form
                if (form.ShowDialog(this) == DialogResult.Retry)
                {
                    // Handle creating a follow-on activity result
                    if ((form.CurrentCommand == LocalizableText.Command_ResultQuote) ||
                        (form.CurrentCommand == LocalizableText.Command_ResultSale) ||
                        (form.CurrentCommand == LocalizableText.Command_ResultFinanceApp))
                    {
                        // Retry combined with a ResultQuote, ResultSale or ResultFinanceApp
                        // command asks for a follow-on record. The child's data object Id is
                        // looked up in the activity list; if that result and the opportunity both
                        // exist, StartActivity opens the next form through LaunchForm again.
                        // Chains therefore nest until a form closes without Retry.
                        DOOpportunity opport = this.CurrentDataObject as DOOpportunity;
                        DOOpportunityActivityResult opportActivityResult = this.opportunityActivities.GetActivityResult(form.CurrentDataObject.Id);

                        if (opport != null && opportActivityResult != null)
                        {
                            this.StartActivity(form.CurrentCommand, opport, opportActivityResult);
                        }
                    }
                }
            }
            finally
            {
                form.ObjectChanged -= CallbackForm_ActivityResultUpdate;
                // The child is disposed on every path, so no caller may use the form after
                // LaunchForm returns. Its data object is still read afterwards, as StartActivity
                // does with the sale.
                form.Dispose();
            }
        }

        #endregion

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components is non-null only when container-tracked components exist. The base class
            // then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeForm()
        {
            // Every control is created first, then each container's layout is suspended so the
            // property settings below trigger no intermediate layouts. Layout resumes at the end
            // with a single PerformLayout.
            this.pnlDisplay = new Panel();
            this.tabControlForm = new TabControl();
            this.tabOverview = new TabPage();
            this.panelLeftInner = new Panel();
            this.opportunityActivities = new OpportunityActivities();
            this.opportunityProgress = new OpportunityProgress();
            this.panelSeparator = new Panel();
            this.panelRightInner = new Panel();
            this.opportunityBasics = new OpportunityBasics();
            this.tabCustomFields = new TabPage();
            this.customFieldGroup = new CustomFieldGroup();
            this.pnlDisplay.SuspendLayout();
            this.tabControlForm.SuspendLayout();
            this.tabOverview.SuspendLayout();
            this.panelLeftInner.SuspendLayout();
            this.panelRightInner.SuspendLayout();
            this.tabCustomFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 708);
            // pnlBottom comes from the base form; only its position, size and tab index are set
            // here. Its top at y 708 matches pnlDisplay's bottom edge: 49 + 659 = 708.
            this.pnlBottom.Size = new System.Drawing.Size(1084, 31);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.Controls.Add(this.tabControlForm);
            this.pnlDisplay.Dock = DockStyle.Fill;
            this.pnlDisplay.Location = new System.Drawing.Point(0, 49);
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Padding = new Padding(3);
            this.pnlDisplay.Size = new Size(1084, 659);
            this.pnlDisplay.TabIndex = 2;
            // 
            // tabControlForm
            // 
            this.tabControlForm.Controls.Add(this.tabOverview);
            // The tab pages sit at (4, 24) with size 1070 x 625 inside the 1078 x 653 tab control.
            // Across: 4 + 1070 + 4 = 1078. Down: 24 + 625 + 4 = 653.
            this.tabControlForm.Controls.Add(this.tabCustomFields);
            this.tabControlForm.Dock = DockStyle.Fill;
            this.tabControlForm.Location = new System.Drawing.Point(3, 3);
            this.tabControlForm.Name = "tabControlForm";
            this.tabControlForm.SelectedIndex = 0;
            this.tabControlForm.Size = new System.Drawing.Size(1078, 653);
            this.tabControlForm.TabIndex = 0;
            // 
            // tabOverview
            // 
            this.tabOverview.Controls.Add(this.panelLeftInner);
            this.tabOverview.Controls.Add(this.panelSeparator);
            // Docking runs from the last-added control to the first. panelRightInner, added last,
            // docks to the left edge at x 3 with width 348. The one-pixel panelSeparator follows
            // at 3 + 348 = 351. panelLeftInner fills the rest from 352, giving width 1070 - 3 -
            // 352 = 715.
            this.tabOverview.Controls.Add(this.panelRightInner);
            this.tabOverview.Location = new System.Drawing.Point(4, 24);
            this.tabOverview.Name = "tabOverview";
            this.tabOverview.Padding = new Padding(3);
            this.tabOverview.Size = new Size(1070, 625);
            this.tabOverview.TabIndex = 0;
            this.tabOverview.Text = "Overview";
            this.tabOverview.UseVisualStyleBackColor = true;
            // 
            // panelLeftInner
            // 
            this.panelLeftInner.Controls.Add(this.opportunityActivities);
            // opportunityProgress is added after the activity list, so it docks first and takes
            // the top 220 pixels. opportunityActivities then fills below from y 220, with height
            // 619 - 220 = 399.
            this.panelLeftInner.Controls.Add(this.opportunityProgress);
            this.panelLeftInner.Dock = DockStyle.Fill;
            this.panelLeftInner.Location = new System.Drawing.Point(352, 3);
            this.panelLeftInner.Name = "panelLeftInner";
            this.panelLeftInner.Padding = new Padding(4, 0, 0, 0);
            this.panelLeftInner.Size = new Size(715, 619);
            this.panelLeftInner.TabIndex = 1;
            // 
            // opportunityActivities
            // 
            this.opportunityActivities.Dock = DockStyle.Fill;
            this.opportunityActivities.Location = new System.Drawing.Point(4, 220);
            this.opportunityActivities.Name = "opportunityActivities";
            this.opportunityActivities.Size = new System.Drawing.Size(711, 399);
            this.opportunityActivities.TabIndex = 1;
            // Each child panel's CommandInvoked is wired to its own handler here, and every one of
            // those handlers forwards to InvokeCommand.
            this.opportunityActivities.CommandInvoked += opportunityActivities_CommandInvoked;
            // 
            // opportunityProgress
            // 
            this.opportunityProgress.Dock = DockStyle.Top;
            this.opportunityProgress.Location = new System.Drawing.Point(4, 0);
            this.opportunityProgress.Name = "opportunityProgress";
            this.opportunityProgress.Size = new System.Drawing.Size(711, 220);
            this.opportunityProgress.TabIndex = 0;
            this.opportunityProgress.CommandInvoked += opportunityProgress_CommandInvoked;
            // 
            // panelSeparator
            // 
            this.panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSeparator.Dock = DockStyle.Left;
            this.panelSeparator.ForeColor = Color.Black;
            this.panelSeparator.Location = new System.Drawing.Point(351, 3);
            this.panelSeparator.Margin = new Padding(8);
            this.panelSeparator.Name = "panelSeparator";
            // A width of 1 with a single border turns this panel into a vertical divider between
            // the two halves.
            this.panelSeparator.Size = new System.Drawing.Size(1, 619);
            this.panelSeparator.TabIndex = 4;
            // 
            // panelRightInner
            // 
            this.panelRightInner.Controls.Add(this.opportunityBasics);
            this.panelRightInner.Dock = DockStyle.Left;
            this.panelRightInner.Location = new System.Drawing.Point(3, 3);
            this.panelRightInner.Name = "panelRightInner";
            this.panelRightInner.Padding = new Padding(0, 0, 4, 0);
            this.panelRightInner.Size = new System.Drawing.Size(348, 619);
            this.panelRightInner.TabIndex = 0;
            // 
            // opportunityBasics
            // 
            this.opportunityBasics.Dock = DockStyle.Fill;
            this.opportunityBasics.Location = new System.Drawing.Point(0, 0);
            this.opportunityBasics.Name = "opportunityBasics";
            this.opportunityBasics.Size = new System.Drawing.Size(344, 619);
            this.opportunityBasics.TabIndex = 0;
            this.opportunityBasics.CommandInvoked += opportunityBasics_CommandInvoked;
            // 
            // tabCustomFields
            // 
            this.tabCustomFields.Controls.Add(this.customFieldGroup);
            this.tabCustomFields.Location = new System.Drawing.Point(4, 24);
            this.tabCustomFields.Name = "tabCustomFields";
            this.tabCustomFields.Size = new System.Drawing.Size(1070, 625);
            this.tabCustomFields.TabIndex = 1;
            this.tabCustomFields.Text = "Custom Fields";
            this.tabCustomFields.UseVisualStyleBackColor = true;
            // 
            // customFieldGroup
            // 
            this.customFieldGroup.Dock = DockStyle.Fill;
            this.customFieldGroup.Location = new System.Drawing.Point(0, 0);
            this.customFieldGroup.Name = "customFieldGroup";
            this.customFieldGroup.Size = new System.Drawing.Size(1070, 625);
            this.customFieldGroup.TabIndex = 7;
            // 
            // OpportunityForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(1084, 761);
            this.Controls.Add(this.pnlDisplay);
            // The form cannot be resized below 960 x 640.
            this.MinimumSize = new Size(960, 640);
            this.Name = "OpportunityForm";
            this.Text = "OpportunityForm";
            this.CommandInvoked += CallbackCommand_CommandInvoked;
            // Moving pnlBottom to index 0 and then pnlDisplay to index 0 leaves pnlDisplay at 0
            // and pnlBottom at 1. WinForms docks index 0 last, so the Fill panel gets only the
            // space the other docked controls leave.
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlDisplay, 0);
            this.pnlDisplay.ResumeLayout(false);
            this.tabControlForm.ResumeLayout(false);
            this.tabOverview.ResumeLayout(false);
            this.panelLeftInner.ResumeLayout(false);
            this.panelRightInner.ResumeLayout(false);
            this.tabCustomFields.ResumeLayout(false);
            this.ResumeLayout(false);
            // Each container resumed with ResumeLayout(false) skips its own layout pass, so this
            // single PerformLayout lays out the whole tree once.
            this.PerformLayout();
        }
        #endregion
    }
}
