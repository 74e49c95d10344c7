/*
 * Hosts the editor shared by every opportunity activity type, such as test drives, enquiries,
 * emails, SMS and price-my-trade valuations. A static factory picks the concrete form by activity
 * type, and InitializeForm builds the toolbar, File menu, report button and, for test drives, the
 * digital signing dropdown. InvokeCommandBase routes toolbar and menu commands by comparing
 * command strings; most of them fill the form's data into the activity, open a dialog, and rebind
 * the two detail views only when the dialog is accepted. Persist sends any requested outgoing
 * email or SMS, creates a new opportunity for an unlinked new activity, saves through the trade
 * facade, then offers to move a test-drive vehicle's status. Signing-request commands save the
 * activity first, then create, resend, cancel or view requests and redraw the signing menu state.
 */
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
    /// <summary>
    /// Base editor for one DOOpportunityActivity; the current activity is shared by the form,
    /// ViewBasicDetails and ViewActivityDetails, and is moved between them with Fill, BindView and
    /// Rebind.
    /// </summary>
    public class OpportunityActivityFormBase : AppEditibleFormBase
    {
        /// <summary>
        /// Assigned only when InitializeForm runs for a TestDrive activity;
        /// SetupOpportunitySigningRequestMenus reaches it only after finding the open-signing menu
        /// item, which is added inside this dropdown.
        /// </summary>
        private ToolStripDropDownButton digitalSigningDropDown;

        /// <summary>
        /// Created on the first InitializeForm call and reused on later ones; its being non-null
        /// also tells InitializeForm that the File menu already exists, so re-initialising after
        /// signing actions adds neither a second button nor a second menu.
        /// </summary>
        private AppButton viewReportButton;

        /// <summary>
        /// Performs no setup of its own; no activity is handed to the base form through this path.
        /// </summary>
        public OpportunityActivityFormBase()
            : base()
        {
        }
        /// <summary>
        /// Hands the activity to the base editor unchanged.
        /// </summary>
        public OpportunityActivityFormBase(ApplicationUserContext userContext, DOOpportunityActivity opportActivity)
            : base(userContext, opportActivity)
        {
        }
        /// <summary>
        /// The vehicle must not be null; its Id and CompanyId overwrite the activity's VehicleId
        /// and CompanyId after the base constructor has run.
        /// </summary>
        public OpportunityActivityFormBase(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOVehicle vehicle)
            : base(userContext, opportActivity)
        {
            opportActivity.Vehicle = vehicle;
            opportActivity.VehicleId = vehicle.Id;
            opportActivity.CompanyId = vehicle.CompanyId;
        }
        /// <summary>
        /// Links the customer object and its Id to the activity; CompanyId is left as it was.
        /// </summary>
        public OpportunityActivityFormBase(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOContactBase customer)
            : base(userContext, opportActivity)
        {
            opportActivity.Customer = customer;
            opportActivity.CustomerId = customer.Id;
        }
        /// <summary>
        /// Maps the activity type to its concrete form. Sale and Quote have icons in
        /// GetVehicleBitmap but no branch here, so they, like any unlisted type, end in the
        /// ValidationException.
        /// </summary>
        public static OpportunityActivityFormBase CreateOpportunityActivityForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity)
        {
            if (opportActivity.ActivityType == OpportunityActivityType.TestDrive)
            {
                return new OpportunityTestDriveForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                return new OpportunityPriceMyTradeForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.Enquiry)
            {
                return new OpportunityEnquiryForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.Feedback)
            {
                return new OpportunityFeedbackForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.FollowUp)
            {
                return new OpportunityFollowUpForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.Note)
            {
                return new OpportunityNoteForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.OutgoingEmail)
            {
                return new OpportunityOutgoingEmailForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.IncomingEmail)
            {
                return new OpportunityIncomingEmailForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.OutgoingSMS)
            {
                return new OpportunityOutgoingSMSForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.IncomingSMS)
            {
                return new OpportunityIncomingSMSForm(userContext, opportActivity);
            }
            else if (opportActivity.ActivityType == OpportunityActivityType.VehicleWanted)
            {
                return new OpportunityVehicleWantedForm(userContext, opportActivity);
            }
            else
            {
                // Reached for any type not listed above, so callers must be ready to handle a
                // ValidationException rather than a null form.
                throw new ValidationException(StringTable.CachedString1611());
            }
        }

        /// <summary>
        /// The data object must be a DOOpportunityActivity; any other type makes the cast throw
        /// here, outside the fallback in GetIconDataObject.
        /// </summary>
        protected override Icon GetFormIcon(DOBase dataObject)
        {
            return GetIconDataObject((DOOpportunityActivity)dataObject);
        }

        /// <summary>
        /// Gives each listed activity type its image, with both SMS directions sharing one; every
        /// unlisted type returns null, which GetIconDataObject turns into the default icon.
        /// </summary>
        protected Bitmap GetVehicleBitmap(OpportunityActivityType activityType)
        {
            if (activityType == OpportunityActivityType.Sale)
                return ClientImages.IconSale;
            if (activityType == OpportunityActivityType.Quote)
                return ClientImages.IconQuote;
            if (activityType == OpportunityActivityType.TestDrive)
                return ClientImages.IconTestDrive;
            if (activityType == OpportunityActivityType.PriceMyTrade)
                return ClientImages.IconPriceMyTrade;
            if (activityType == OpportunityActivityType.Enquiry)
                return ClientImages.IconEnquiry;
            if (activityType == OpportunityActivityType.Feedback)
                return ClientImages.IconFeedback;
            if (activityType == OpportunityActivityType.FollowUp)
                return ClientImages.IconFollowUp;
            if (activityType == OpportunityActivityType.Note)
                return ClientImages.IconNote;
            if (activityType == OpportunityActivityType.OutgoingEmail)
                return ClientImages.IconOutgoingEmail;
            if (activityType == OpportunityActivityType.IncomingEmail)
                return ClientImages.IconIncomingEmail;
            if (activityType == OpportunityActivityType.VehicleWanted)
                return ClientImages.IconVehicleWanted;
            if (activityType == OpportunityActivityType.IncomingSMS)
                return ClientImages.IconOpportunitySMS;
            if (activityType == OpportunityActivityType.OutgoingSMS)
                return ClientImages.IconOpportunitySMS;

            return null;
        }

        /// <summary>
        /// Builds an Icon from the type's bitmap through an unmanaged icon handle. Icon.FromHandle
        /// does not own the handle, so the icon is cloned before the handle is destroyed; any
        /// failure, including a null bitmap, returns the default application icon.
        /// </summary>
        private Icon GetIconDataObject(DOOpportunityActivity opportunityActivity)
        {
            try
            {
                // GetHicon allocates an unmanaged icon handle that has to be freed with
                // DestroyIcon; a null bitmap throws here and reaches the outer catch.
                IntPtr hIcon = GetVehicleBitmap(opportunityActivity.ActivityType).GetHicon();
                try
                {
                    using (Icon icon = Icon.FromHandle(hIcon))
                    {
                        // The clone is a separate Icon, so the finally block can destroy the
                        // handle without affecting the returned icon.
                        return (Icon)icon.Clone();
                    }
                }
                finally
                {
                    // Mono off Windows has no user32 DestroyIcon; the icon made above still stands.
                    try
                    {
                        // Runs after the clone has been taken, so it frees only the temporary
                        // handle.
                        DestroyIcon(hIcon);
                    }
                    catch (TypeLoadException)
                    {
                    }
                }
            }
            catch
            {
                // Catches every failure in building the icon, so the form always gets an icon.
                return ClientImages.IconMC3;
            }
        }

        /// <summary>
        /// Views bound to the current activity. BindView skips them when they are null, but the
        /// customer commands in InvokeCommandBase call ViewActivityDetails.Fill directly, so that
        /// view must be set before those commands run.
        /// </summary>
        protected AppViewBase ViewBasicDetails { get; set; }
        protected AppViewBase ViewActivityDetails { get; set; }

        /// <summary>
        /// Frees the handle made by Bitmap.GetHicon in GetIconDataObject.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Rebuilds the toolbar for the activity's type. It runs again after signing requests are
        /// sent, resent or cancelled, so toolbar items are cleared each time, while the File menu
        /// and report button are created only once. The signing dropdown must exist before
        /// SetupOpportunitySigningRequestMenus runs at the end.
        /// </summary>
        protected void InitializeForm(DOOpportunityActivity opportActivity)
        {
            // Clearing first stops repeated calls from stacking duplicate toolbar items.
            mainTool.Items.Clear();
            // The last argument is the command string that InvokeCommandBase compares against to
            // call Save; the File menu item below uses the same string.
            AddToolItem(mainTool.Items, ClientImages.IconSave, null, CommonUIStrings.OpportunityForm_MenuSave, StringTable.CachedString1612());
            // mainMenu is never cleared, so the File menu is added only while the report button
            // has not yet been created, which is on the first call.
            if (viewReportButton == null)
            {
                ToolStripMenuItem menuFile = AddMenuItem(mainMenu.Items, CommonUIStrings.OpportunityForm_MenuFile);
                AddMenuItem(menuFile.DropDownItems, ClientImages.IconSave, CommonUIStrings.OpportunityForm_MenuSave, Keys.S | Keys.Control, StringTable.CachedString1612());
            }
            mainTool.Items.Add(new ToolStripSeparator());
            // Uses the same command string that InvokeCommandBase routes to CommandReport_Handler.
            AddToolItem(mainTool.Items, ClientImages.IconReport, StringTable.CachedString1243(), StringTable.CachedString1243(), StringTable.CachedString1244());
            mainTool.Items.Add(new ToolStripSeparator());
            // Only test drives get the digital signing dropdown; for other types
            // digitalSigningDropDown stays unset, and the signing menu setup finds no open item.
            if (opportActivity.ActivityType == OpportunityActivityType.TestDrive)
            {
                var bfTrade = GetBFTrade(CurrentUserContext);
                ToolStripDropDownButton toolDropDownDigSign = AddToolDropDown(mainTool.Items, ClientImages.IconDigSign, CommonUIStrings.OpportunityForm_MenuDigSign);
                digitalSigningDropDown = toolDropDownDigSign;
                bfTrade.GetCurrentActiveSigningRequest(opportActivity, true);
                // This command string is both the one SetupOpportunitySigningRequestMenus searches
                // for and the one InvokeCommandBase answers by opening DocumentSigningForm.
                AddMenuItem(toolDropDownDigSign.DropDownItems, null, CommonUIStrings.OpportunityForm_MenuDigSignOpen, Keys.None, StringTable.CachedString1613());
                toolDropDownDigSign.DropDownItems.Add(new ToolStripSeparator());
                // Routed to CommandOpportunitySigningRequestNew without the resend flag.
                AddMenuItem(toolDropDownDigSign.DropDownItems, ClientImages.IconDigSignNew, StringTable.CachedString1614(), Keys.None, Commands.OpportunitySigningRequestNew);
                mainTool.Items.Add(new ToolStripSeparator());
            }
            if (opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
            {
                // The command string is handled in InvokeCommandBase by opening an SMS dialog
                // pre-addressed to the customer.
                AddToolItem(mainTool.Items, ClientImages.IconMobilePhone, StringTable.CachedString1615(), StringTable.CachedString1615(), StringTable.CachedString1616());
                mainTool.Items.Add(new ToolStripSeparator());
            }

            // Reuses the existing button on later calls so its position, tab order and click
            // handler are not set up again.
            AppButton btnViewReport = viewReportButton ?? new AppButton();
            if (viewReportButton == null)
            {
                btnViewReport.Caption = StringTable.CachedString1243();
                // Placed at the left of the bottom panel with a fixed 80 by 24 size.
                btnViewReport.Location = new System.Drawing.Point(12, 4);
                btnViewReport.Size = new System.Drawing.Size(80, 24);
                btnViewReport.TabIndex = 10;
                // Subscribed only once, because this block runs only for a new button; a second
                // subscription would launch the report twice per click.
                btnViewReport.Click += CommandReport_Handler;
                this.pnlBottom.Controls.Add(btnViewReport);
                viewReportButton = btnViewReport;
            }

            // Stays Guid.Empty for types without a report, such as Sale or Quote; the same mapping
            // is repeated in CommandReport_Handler and has to be kept in step with it.
            var reportGuid = Guid.Empty;
            if (opportActivity.ActivityType == OpportunityActivityType.TestDrive)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityTestDrive;
            else if (opportActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityPriceMyTrade;
            else if (opportActivity.ActivityType == OpportunityActivityType.Enquiry)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityEnquiry;
            else if (opportActivity.ActivityType == OpportunityActivityType.Feedback)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityFeedback;
            else if (opportActivity.ActivityType == OpportunityActivityType.FollowUp)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityFollowUp;
            else if (opportActivity.ActivityType == OpportunityActivityType.Note)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityNote;
            else if (opportActivity.ActivityType == OpportunityActivityType.OutgoingEmail)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityOutgoingEmail;
            else if (opportActivity.ActivityType == OpportunityActivityType.IncomingEmail)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityIncomingEmail;
            else if (opportActivity.ActivityType == OpportunityActivityType.OutgoingSMS)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityOutgoingSMS;
            else if (opportActivity.ActivityType == OpportunityActivityType.IncomingSMS)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityIncomingSMS;
            else if (opportActivity.ActivityType == OpportunityActivityType.VehicleWanted)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityVehicleWanted;

            // The button is enabled only when the user holds the right tied to this type's report
            // spec.
            btnViewReport.Enabled = HasSecurityRight(reportGuid);

            // Must follow the dropdown creation above, because the signing menu setup writes to
            // digitalSigningDropDown.
            SetupOpportunitySigningRequestMenus(opportActivity);
        }

        /// <summary>
        /// Launches the report for the activity's type. The form's values are filled into the data
        /// object first, so the report shows unsaved edits.
        /// </summary>
        private void CommandReport_Handler(object sender, System.EventArgs e)
        {
            // Runs before the cast so the activity handed to the report includes what is currently
            // on screen.
            Fill(this.CurrentDataObject);
            var doOpportunityActivity = (DOOpportunityActivity)this.CurrentDataObject;

            var reportGuid = Guid.Empty;
            if (doOpportunityActivity.ActivityType == OpportunityActivityType.TestDrive)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityTestDrive;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.PriceMyTrade)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityPriceMyTrade;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.Enquiry)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityEnquiry;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.Feedback)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityFeedback;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.FollowUp)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityFollowUp;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.Note)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityNote;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.OutgoingEmail)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityOutgoingEmail;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.IncomingEmail)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityIncomingEmail;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.OutgoingSMS)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityOutgoingSMS;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.IncomingSMS)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityIncomingSMS;
            else if (doOpportunityActivity.ActivityType == OpportunityActivityType.VehicleWanted)
                reportGuid = ExternalConstants.ReportSpecId_OpportunityVehicleWanted;

            var bfEnv = GetBFEnvironment(CurrentUserContext);
            var bfTrade = GetBFTrade(CurrentUserContext);
            // Looks up the report spec for the type's id; for an unmapped type the lookup is made
            // with Guid.Empty.
            var reportSpec = bfEnv.SelectReportSpec(reportGuid);
            CommandReportLaunch(reportSpec, doOpportunityActivity);
        }

        /// <summary>
        /// Runs in this order: send the requested email or SMS, save the activity (creating an
        /// opportunity for a new unlinked one), offer test-drive vehicle status changes, then
        /// rebind. Any exception resets DialogResult so the dialog stays open, and is then
        /// rethrown; the cursor is always restored.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            // Saved so the finally block can restore it whatever path the save takes.
            var oldCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                var origActivity = (DOOpportunityActivity)OriginalDataObject;
                var activity = (DOOpportunityActivity)CurrentDataObject;

                if (activity.ActivityType == OpportunityActivityType.OutgoingEmail)
                {
                    // Send email if required from Outgoing email
                    var basicsView = ViewActivityDetails as OutgoingEmailBasics;
                    // Sends only when the view is an OutgoingEmailBasics that asks for sending and
                    // the EmailSent flag is not yet set, so later saves of the same activity do
                    // not resend.
                    if (basicsView != null && basicsView.SendEmail && !activity.OutgoingEmailOpportunityEmailFlags.HasFlag(OpportunityEmailFlags.EmailSent))
                    {
                        var errorMessage = string.Empty;
                        // Errors are joined into one message, so a missing subject and a missing
                        // customer email are reported together in a single ValidationException.
                        if (string.IsNullOrWhiteSpace(activity.Name) || string.IsNullOrWhiteSpace(activity.Description))
                        {
                            errorMessage += StringTable.CachedString1617();
                        }
                        if (activity.Customer == null || string.IsNullOrWhiteSpace(activity.Customer.PrimaryEmail))
                        {
                            errorMessage += StringTable.CachedString1618();
                        }

                        if (errorMessage.Length > 0)
                        {
                            throw new ValidationException(errorMessage);
                        }

                        var bfEnv = GetBFEnvironment(CurrentUserContext);
                        // Name and Description, checked above, are passed as the last two
                        // arguments; the customer's primary email is the recipient.
                        bfEnv.SendEmail(basicsView.MailReplyTo, activity.Customer.PrimaryEmail, string.Empty, string.Empty, activity.Name, activity.Description);

                        // The start date and EmailSent flag are set before the activity is saved
                        // below, so the stored record carries both.
                        activity.StartDate = bfEnv.GetCurrentDateTime();
                        activity.OutgoingEmailOpportunityEmailFlags |= OpportunityEmailFlags.EmailSent;

                        // Shows the new start date and flag in the view before the save.
                        basicsView.Bind(activity);
                    }
                }

                if (activity.ActivityType == OpportunityActivityType.OutgoingSMS)
                {
                    // Send sms if required
                    var basicsView = this.ViewActivityDetails as OutgoingSMSBasics;
                    // SMS keeps no sent flag on the activity; instead the view's SendSMS is
                    // cleared after sending, so a further save from the same view does not send
                    // again.
                    if (basicsView != null && basicsView.SendSMS)
                    {
                        var errorMessage = string.Empty;
                        // Only the Description is required as the SMS text; the Name is not
                        // checked.
                        if (string.IsNullOrWhiteSpace(activity.Description))
                        {
                            errorMessage += StringTable.CachedString1619();
                        }
                        if (activity.Customer == null || string.IsNullOrWhiteSpace(activity.Customer.Mobile))
                        {
                            errorMessage += StringTable.CachedString1620();
                        }
                        if (errorMessage.Length > 0)
                        {
                            throw new ValidationException(errorMessage);
                        }

                        var bfEnv = this.GetBFEnvironment(CurrentUserContext);
                        // The customer's ContactId and Mobile are both passed with the message
                        // text.
                        bfEnv.SendSMS(basicsView.SmsReplyTo, activity.Customer.ContactId, activity.Customer.Mobile, activity.Description);
                        basicsView.SendSMS = false;
                    }
                }

                DOOpportunity returnOpportunity = null;
                // An opportunity is built only for a new activity with no OpportId; otherwise null
                // goes to SaveOpportunityActivity.
                if (activity.PersistenceStatus == ObjectPersistenceStatus.New && activity.OpportId == Guid.Empty)
                {
                    returnOpportunity = new DOOpportunity();

                    // Only one of the two basics view types supplies origin, next action and
                    // next-action date; if neither cast succeeds, the new opportunity keeps its
                    // defaults.
                    var basicsView = this.ViewBasicDetails as ActivityBasics;
                    DOLookupInternal originLookup = null;
                    DOLookupExternal nextActionLookup = null;
                    if (basicsView != null)
                    {
                        originLookup = (DOLookupInternal) basicsView.GetSelectedOrigin();
                        nextActionLookup = (DOLookupExternal) basicsView.GetSelectedNextAction();
                        returnOpportunity.NextActDate = basicsView.GetNextActionDate();
                    }

                    var basicsNoVehicleView = this.ViewBasicDetails as ActivityBasicsNoVehicle;
                    if (basicsNoVehicleView != null)
                    {
                        originLookup = (DOLookupInternal)basicsNoVehicleView.GetSelectedOrigin();
                        nextActionLookup = (DOLookupExternal)basicsNoVehicleView.GetSelectedNextAction();
                        returnOpportunity.NextActDate = basicsNoVehicleView.GetNextActionDate();
                    }

                    if (originLookup != null)
                    {
                        // The lookup's Member value is cast directly to OpportunityOrigin, so the
                        // two value sets must line up.
                        returnOpportunity.OriginEnum = (OpportunityOrigin)originLookup.Member;
                    }
                    if (nextActionLookup != null)
                    {
                        returnOpportunity.NextActId = nextActionLookup.Id;
                    }
                }

                var bf = this.GetBFTrade(CurrentUserContext);
                // The original and current activities are passed together with the optional new
                // opportunity.
                bf.SaveOpportunityActivity(origActivity, activity, returnOpportunity);

                // Shown only after the save returns; any exception above skips it.
                SetStatusSummary(CommonUIStrings.SaveSuccessfulStatus);

                // Mark vehicle as consignment out if required
                if (activity.ActivityType == OpportunityActivityType.TestDrive)
                {
                    // After a save of an unfinished test drive with a vehicle, the user is offered
                    // to mark that vehicle OnTestDrive unless it already is.
                    if ((activity.TestDriveComplete == false) && (activity.Vehicle != null))
                    {
                        if (activity.Vehicle.VehicleStatus.Member != (int)VehicleStatus.OnTestDrive)
                        {
                            if (ShowMessage(StringTable.CachedString1621(), StringTable.CachedString1622(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                var environment = GetBFEnvironment(CurrentUserContext);
                                // The status lookup and its id are both updated, so the object and
                                // the foreign key agree before the vehicle is saved.
                                activity.Vehicle.VehicleStatus = environment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.OnTestDrive);
                                activity.Vehicle.VehicleStatusId = activity.Vehicle.VehicleStatus.LookupInternalId;
                                // The vehicle is saved on its own with no original object;
                                // answering No leaves the activity saved and the vehicle
                                // untouched.
                                GetBFVehicle(CurrentUserContext).SaveVehicle(null, activity.Vehicle);
                            }
                        }
                    }
                }

                // Close consignment out if required
                if (activity.ActivityType == OpportunityActivityType.TestDrive)
                {
                    // Once the test drive is complete, a vehicle still marked OnTestDrive is
                    // offered back to Available.
                    if ((activity.TestDriveComplete == true) && (activity.Vehicle != null))
                    {
                        if (activity.Vehicle.VehicleStatus.Member == (int)VehicleStatus.OnTestDrive)
                        {
                            if (ShowMessage(StringTable.CachedString1621(), StringTable.CachedString1623(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                var environment = GetBFEnvironment(CurrentUserContext);
                                activity.Vehicle.VehicleStatus = environment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Available);
                                activity.Vehicle.VehicleStatusId = activity.Vehicle.VehicleStatus.LookupInternalId;
                                GetBFVehicle(CurrentUserContext).SaveVehicle(null, activity.Vehicle);
                            }
                        }
                    }
                }

                // Rebinds with the saved object so the views show values changed during the save,
                // the email start date, and any vehicle status change.
                Rebind(currentDataObject);
            }
            catch
            {
                // Keeps the modal form open after a failed save; the bare throw keeps the original
                // exception and stack.
                this.DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                // Restores the cursor on both the success and failure paths.
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Routes a command string to its action; nothing happens when the current data object is
        /// not an activity. Customer commands fill ViewActivityDetails into the activity before
        /// opening a dialog and rebind both views only on OK or Yes, so a cancelled dialog leaves
        /// the screen as it was.
        /// </summary>
        protected void InvokeCommandBase(object sender, CommandEventArgs e)
        {
            var activity = this.CurrentDataObject as DOOpportunityActivity;
            if (activity != null)
            {
                if (e.Command == StringTable.CachedString1612())
                {
                    // Uses the base editor's save, which leads to Persist for this form.
                    Save();
                }
                // Reports
                else if (e.Command == StringTable.CachedString1244())
                {
                    CommandReport_Handler(sender, e);
                }
                else if (e.Command == StringTable.CachedString1377())
                {
                    // Only the basic view shows the vehicle, so only that view is rebound.
                    if (CommandVehicleSearch(activity) == DialogResult.OK)
                    {
                        BindView(this.ViewBasicDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1385())
                {
                    if (CommandVehicleRemove(activity) == DialogResult.Yes)
                    {
                        BindView(this.ViewBasicDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1386())
                {
                    // The detail view's edits are copied into the activity first, because the
                    // rebinds after the dialog refresh the views from the activity.
                    this.ViewActivityDetails.Fill(activity);
                    if (CommandOpportunityCustomerSearch(activity) == DialogResult.OK)
                    {
                        BindView(this.ViewBasicDetails, activity);
                        BindView(this.ViewActivityDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1387())
                {
                    this.ViewActivityDetails.Fill(activity);
                    if (CommandOpportunityNewPersonUser(activity) == DialogResult.OK)
                    {
                        BindView(this.ViewBasicDetails, activity);
                        BindView(this.ViewActivityDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1388())
                {
                    this.ViewActivityDetails.Fill(activity);
                    if (CommandOpportunityNewBusinessUser(activity) == DialogResult.OK)
                    {
                        BindView(this.ViewBasicDetails, activity);
                        BindView(this.ViewActivityDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1389())
                {
                    this.ViewActivityDetails.Fill(activity);
                    if (CommandOpportunityRemoveUser(activity) == DialogResult.Yes)
                    {
                        BindView(this.ViewBasicDetails, activity);
                        BindView(this.ViewActivityDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1390())
                {
                    this.ViewActivityDetails.Fill(activity);
                    if (CommandOpportunityEditUser(activity) == DialogResult.OK)
                    {
                        BindView(this.ViewBasicDetails, activity);
                        BindView(this.ViewActivityDetails, activity);
                    }
                }
                else if (e.Command == Commands.OpportunityVehicleEdit)
                {
                    if (CommandOpportunityVehicleEdit(activity) == DialogResult.OK)
                    {
                        BindView(this.ViewBasicDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1394())
                {
                    var bfEnv = GetBFEnvironment(CurrentUserContext);
                    // Creates a new referral-method lookup, lets the user edit it, saves it on OK,
                    // and links its id to the activity.
                    var newLookup = bfEnv.CreateLookupExternal(0, LookupExternalCollection.ReferralMethod);
                    var dialog = new EditLookupExternalDialog(CurrentUserContext, newLookup);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnv.SaveLookupExternal(null, newLookup);
                        activity.ReferralMethodId = newLookup.LookupExternalId;
                        BindView(this.ViewBasicDetails, activity);
                    }
                }
                else if (e.Command == StringTable.CachedString1624())
                {
                    var bfEnv = GetBFEnvironment(CurrentUserContext);
                    var newLookup = bfEnv.CreateLookupExternal(0, LookupExternalCollection.OpportunityNextAction);
                    var dialog = new EditLookupExternalDialog(CurrentUserContext, newLookup);
                    if (DialogResult.OK == dialog.ShowDialog(this))
                    {
                        bfEnv.SaveLookupExternal(null, newLookup);
                        // The new next action goes to whichever basics view is present rather than
                        // onto the activity; Persist later reads the selection back from that
                        // view.
                        var basicsView = this.ViewBasicDetails as ActivityBasics;
                        if (basicsView != null)
                        {
                            basicsView.SetNewNextAction(newLookup);
                        }

                        var basicsNoVehicleView = this.ViewBasicDetails as ActivityBasicsNoVehicle;
                        if (basicsNoVehicleView != null)
                        {
                            basicsNoVehicleView.SetNewNextAction(newLookup);
                        }
                        BindView(this.ViewBasicDetails, activity);
                    }
                }
                else if (e.Command == Commands.OpportunityPriceMyTradeDealerzoneCheck)
                {
                    // Does nothing unless the registration check passes. Fill then copies the
                    // form's registration number and class into the activity before the check
                    // vehicle is built.
                    if (CheckDealerzoneRegistration())
                    {
                        Fill(activity);

                        if (activity.ActivityType == OpportunityActivityType.PriceMyTrade)
                        {
                            // A temporary vehicle carries only the registration number and class
                            // into the check dialog; the fields read below come from this vehicle
                            // after the download.
                            var vehicle = new DOVehicle() { RegNo = activity.PriceMyTradeRegNo, VehicleClass = activity.PriceMyTradeVehicleClass };
                            var reportDialog = new DealerzoneVehicleCheckForm(CurrentUserContext, vehicle, false, true, true);
                            if (reportDialog.ShowDialog(this) == DialogResult.OK)
                            {
                                var bfDealerzone = GetBFDealerzone(CurrentUserContext);
                                // Fills the temporary vehicle with the downloaded check, which
                                // supplies the trade fields copied below.
                                bfDealerzone.DownloadCheck(reportDialog.ReportReference, vehicle, true);

                                activity.PriceMyTradeYear = vehicle.ManuYear;
                                // Each text field uses the lookup's caption when the lookup object
                                // is present, and otherwise the matching temporary string field.
                                activity.PriceMyTradeMake = vehicle.VehicleManufacturer != null ? vehicle.VehicleManufacturer.Caption : vehicle.TemporaryFieldString1;
                                activity.PriceMyTradeModel = vehicle.VehicleModel != null ? vehicle.VehicleModel.Caption : vehicle.TemporaryFieldString2;
                                activity.PriceMyTradeVariant = vehicle.VehicleVariant != null ? vehicle.VehicleVariant.Caption : vehicle.TemporaryFieldString3;
                                activity.PriceMyTradeOdometer = vehicle.OdoReading;
                                activity.PriceMyTradeFuelType = vehicle.FuelType1 != null ? vehicle.FuelType1.Caption : vehicle.TemporaryFieldString5;
                                activity.PriceMyTradeTransmission = vehicle.Transmission != null ? vehicle.Transmission.Caption : vehicle.TemporaryFieldString6;
                                activity.PriceMyTradeEngineSize = vehicle.EngineSize;
                                activity.PriceMyTradeExtColor = vehicle.ExtColorCaption;
                                activity.PriceMyTradeRegNo = vehicle.RegNo;
                                activity.PriceMyTradeWofExpiryDate = vehicle.COFExpiryDate;
                                activity.PriceMyTradeLicenceExpiryDate = vehicle.RegExpiryDate;
                                activity.PriceMyTradeVin = vehicle.VIN;
                                activity.PriceMyTradeRUCApply = vehicle.AdminFlagsRoadUserChargesApply;
                                activity.PriceMyTradeRUCEndKm = vehicle.RoadUserEnd;
                                activity.PriceMyTradeYear = vehicle.ManuYear;
                                
                                // Make reg check a little more user friendly
                                var comments = new List<string>();
                                // Each warning becomes one comment line; money owing also sets the
                                // finance-owing flag, even if the user later declines to add the
                                // comments.
                                if (vehicle.PurchaseFlagsCarCheckStolen)
                                    comments.Add(StringTable.CachedString1625());
                                if (vehicle.PurchaseFlagsCarCheckMoneyOwing)
                                {
                                    activity.PriceMyTradeFinanceIsOwing = true;
                                    comments.Add(StringTable.CachedString1626());
                                }
                                if (vehicle.AdminFlagsRoadUserChargesOutstanding)
                                    comments.Add(StringTable.CachedString1627());
                                if (vehicle.TemporaryFieldBoolean1)
                                    comments.Add(StringTable.CachedString1628());
                                if (vehicle.TemporaryFieldBoolean2)
                                    comments.Add(StringTable.CachedString1629());

                                var lineNewLine = StringTable.CachedString1630();
                                // Non-empty seller and valuer comments get the separator appended
                                // on every completed check, whether or not any warnings were
                                // found.
                                if (!string.IsNullOrEmpty(activity.PriceMyTradeSellerComment))
                                    activity.PriceMyTradeSellerComment = activity.PriceMyTradeSellerComment + lineNewLine;
                                if (!string.IsNullOrEmpty(activity.PriceMyTradeValuerComment))
                                    activity.PriceMyTradeValuerComment = activity.PriceMyTradeValuerComment + lineNewLine;

                                if (comments.Count > 0)
                                {
                                    // The prompt is formatted with the warning count; for example,
                                    // a stolen flag plus money owing gives a count of 2.
                                    if (ShowMessage(CommonUIStrings.ConfirmationTitle, string.Format(StringTable.CachedString1631(), comments.Count), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Existing non-blank internal comments are followed by the
                                        // separator, while blank ones start with a plain line
                                        // ending; a header with the report name and then the
                                        // joined warnings come next.
                                        activity.PriceMyTradeInternalComments += !string.IsNullOrWhiteSpace(activity.PriceMyTradeInternalComments) ? lineNewLine : CommonConstants.LineEnding;
                                        activity.PriceMyTradeInternalComments += string.Format(StringTable.CachedString1632(), reportDialog.ReportName);
                                        activity.PriceMyTradeInternalComments += String.Join(StringTable.CachedString1633(), comments.ToArray());
                                    }
                                }

                                // Rebinds so the copied trade details and comments appear on the
                                // form.
                                Rebind(activity);
                            }
                        }
                    }
                }
                // Sign page
                else if (e.Command == Commands.OpportunitySigningRequestNew)
                {
                    // Creates and sends a new request without the resend branch, then refreshes
                    // the form and the signing menu state.
                    CommandOpportunitySigningRequestNew(activity);
                    Rebind(activity);
                    RefreshSigningRequestMenus();
                }
                // Sign page
                else if (e.Command == Commands.OpportunitySigningRequestResend)
                {
                    // Passing true lets CommandOpportunitySigningRequestNew resend an existing
                    // active incomplete request instead of creating a new one.
                    CommandOpportunitySigningRequestNew(activity, true);
                    Rebind(activity);
                    RefreshSigningRequestMenus();
                }
                // Sign page
                else if (e.Command == Commands.OpportunitySigningRequestCancel)
                {
                    CommandOpportunitySigningRequestCancel(activity);
                }
                // Sign page
                else if (e.Command == StringTable.CachedString1634())
                {
                    CommandOpportunitySigningRequestView(activity);
                }
                // Sign page
                else if (e.Command == StringTable.CachedString1613())
                {
                    // After the modal signing form closes, the activity is rebound and the menu
                    // icon recomputed, since the request state may have changed.
                    DocumentSigningForm form = new DocumentSigningForm(this.CurrentUserContext, activity);
                    form.ShowDialog(this);
                    Rebind(activity);
                    RefreshSigningRequestMenus();
                }
                // SMS message
                else if (e.Command == StringTable.CachedString1616())
                {
                    // Fill runs first so the dialog gets the customer and vehicle currently on
                    // screen.
                    Fill(activity);
                    var smsDialog = new SMSDialog(this.CurrentUserContext);
                    smsDialog.AddOutgoingActivity = true;
                    // The customer is added as recipient and related contact only when a mobile
                    // number is present; the vehicle and activity are always added.
                    if (!string.IsNullOrWhiteSpace(activity.Customer?.Mobile))
                    {
                        smsDialog.AddMessageTo(activity.Customer.Mobile);
                        smsDialog.RelatedContacts.Add(activity.Customer);
                    }
                    smsDialog.RelatedVehicles.Add(activity.Vehicle);
                    smsDialog.RelatedActivities.Add(activity);

                    if (smsDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Confirms only an accepted dialog; a cancelled dialog shows nothing.
                        MessageBox.Show(StringTable.CachedString1635(), StringTable.CachedString1636(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Only the first selected vehicle is linked and then reloaded from the store. An OK result
        /// with no selection still returns OK, so the caller rebinds with nothing changed.
        /// </summary>
        private DialogResult CommandVehicleSearch(DOOpportunityActivity opportunityActivity)
        {
            var bfVehicle = GetBFVehicle(CurrentUserContext);
            var bfTrade = GetBFTrade(CurrentUserContext);

            var dialog = new VehicleSearchDialog(this.CurrentUserContext);
            var returnCode = dialog.ShowDialog(this);
            if (returnCode == DialogResult.OK && (dialog.SelectedVehicleIds.Length > 0))
            {
                opportunityActivity.VehicleId = dialog.SelectedVehicleIds[0];
                opportunityActivity.Vehicle = bfVehicle.SelectVehicle(opportunityActivity.VehicleId, true);
            }
            return returnCode;
        }
        /// <summary>
        /// Returns Cancel when no vehicle is linked, so the caller skips the rebind; otherwise the
        /// link is cleared only on a Yes confirmation.
        /// </summary>
        private DialogResult CommandVehicleRemove(DOOpportunityActivity opportunityActivity)
        {
            var returnCode = DialogResult.Cancel;

            if (opportunityActivity.Vehicle != null)
            {
                returnCode = ShowMessageRemoveConfirm(opportunityActivity.Vehicle);
                if (returnCode == DialogResult.Yes)
                {
                    opportunityActivity.VehicleId = Guid.Empty;
                    opportunityActivity.Vehicle = null;
                }
            }
            return returnCode;
        }

        /// <summary>
        /// The first selected contact is linked and reloaded. The dialog may add only Business
        /// contacts, and its form-creation requests go through
        /// dialog_FormCommandInvokedFindReference.
        /// </summary>
        private DialogResult CommandOpportunityCustomerSearch(DOOpportunityActivity opportunityActivity)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);
            var bfTrade = GetBFTrade(CurrentUserContext);

            var dialog = new ContactSearchDialog(this.CurrentUserContext, ContactType.Both, ContactType.Both);
            dialog.CanAddContact = true;
            dialog.CanAddContactType = ContactType.Business;

            dialog.CreateFormCommandInvoked += dialog_FormCommandInvokedFindReference;

            var returnCode = dialog.ShowDialog(this);
            if (returnCode == DialogResult.OK && (dialog.SelectedCustomerIds.Length > 0))
            {
                opportunityActivity.CustomerId = dialog.SelectedCustomerIds[0];
                opportunityActivity.Customer = bfCompany.SelectContactBase(opportunityActivity.CustomerId, true);
            }
            return returnCode;
        }
        /// <summary>
        /// Creates a contact of ContactType.Business, pre-filled with the activity's referral
        /// method and its salesperson as account owner. On OK it is linked, and its referral method
        /// is copied back only when the activity had none; for example, an empty activity referral
        /// plus a referral chosen in the contact form gives the activity that referral.
        /// </summary>
        private DialogResult CommandOpportunityNewPersonUser(DOOpportunityActivity opportunityActivity)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);

            var newContact = bfCompany.CreateContact(ContactType.Business);
            newContact.ReferralMethodId = opportunityActivity.ReferralMethodId;
            newContact.AccountOwnerId = opportunityActivity.SalesPersonId;

            var dialog = new ContactForm(this.CurrentUserContext, newContact);
            var returnCode = dialog.ShowDialog(this);
            if (returnCode == DialogResult.OK)
            {
                opportunityActivity.CustomerId = newContact.Id;
                opportunityActivity.Customer = newContact;

                if ((opportunityActivity.ReferralMethodId == Guid.Empty) && (newContact.ReferralMethodId != Guid.Empty))
                {
                    opportunityActivity.ReferralMethodId = newContact.ReferralMethodId;
                }
            }

            return returnCode;
        }
        /// <summary>
        /// Same flow as for a new contact, using a company object and CompanyForm.
        /// </summary>
        private DialogResult CommandOpportunityNewBusinessUser(DOOpportunityActivity opportunityActivity)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);

            var newCompany = bfCompany.CreateCompany(ContactType.Business);
            newCompany.ReferralMethodId = opportunityActivity.ReferralMethodId;
            newCompany.AccountOwnerId = opportunityActivity.SalesPersonId;

            var dialog = new CompanyForm(this.CurrentUserContext, newCompany);
            var returnCode = dialog.ShowDialog(this);
            if (returnCode == DialogResult.OK)
            {
                opportunityActivity.CustomerId = newCompany.Id;
                opportunityActivity.Customer = newCompany;

                if ((opportunityActivity.ReferralMethodId == Guid.Empty) && (newCompany.ReferralMethodId != Guid.Empty))
                {
                    opportunityActivity.ReferralMethodId = newCompany.ReferralMethodId;
                }
            }

            return returnCode;
        }
        /// <summary>
        /// Returns Cancel when no customer is linked; otherwise customer and CustomerId are cleared
        /// only on Yes.
        /// </summary>
        private DialogResult CommandOpportunityRemoveUser(DOOpportunityActivity opportunityActivity)
        {
            var returnCode = DialogResult.Cancel;
            if (opportunityActivity.Customer != null)
            {
                returnCode = ShowMessageRemoveConfirm(opportunityActivity.Customer);
                if (returnCode == DialogResult.Yes)
                {
                    opportunityActivity.CustomerId = Guid.Empty;
                    opportunityActivity.Customer = null;
                }
            }

            return returnCode;
        }
        /// <summary>
        /// Reloads the customer from the store before editing and replaces the activity's copy even
        /// if the dialog is cancelled. The editor is chosen by runtime type, and a customer of
        /// neither type returns Cancel.
        /// </summary>
        private DialogResult CommandOpportunityEditUser(DOOpportunityActivity opportunityActivity)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);

            var returnCode = DialogResult.Cancel;
            if (opportunityActivity.Customer != null)
            {
                opportunityActivity.Customer = bfCompany.SelectContactBase(opportunityActivity.CustomerId, true);

                var contact = opportunityActivity.Customer as DOContact;
                var company = opportunityActivity.Customer as DOCompany;

                if (contact != null)
                {
                    var dialog = new ContactForm(this.CurrentUserContext, contact);
                    returnCode = dialog.ShowDialog(this);
                }
                else if (company != null)
                {
                    var dialog = new CompanyForm(this.CurrentUserContext, company);
                    returnCode = dialog.ShowDialog(this);
                }
            }

            return returnCode;
        }
        /// <summary>
        /// Opens the type-specific vehicle form from VehicleFormBase for the linked vehicle; with
        /// no vehicle it returns Cancel.
        /// </summary>
        private DialogResult CommandOpportunityVehicleEdit(DOOpportunityActivity opportunityActivity)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);
            var returnCode = DialogResult.Cancel;
            if (opportunityActivity.Vehicle != null)
            {
                var form = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, opportunityActivity.Vehicle);
                returnCode = form.ShowDialog(this);
            }

            return returnCode;
        }

        /// <summary>
        /// Skips views that are null or not placed on a form, since FindForm returns null for
        /// those; the wait cursor covers possibly slow binds and is restored even if Bind throws.
        /// </summary>
        protected void BindView(AppViewBase view, DOBase doBase)
        {
            if ((view != null) && (view.FindForm() != null))
            {
                var oldCursor = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    view.Bind(doBase);
                }
                finally
                {
                    Cursor.Current = oldCursor;
                }
            }
        }

        /// <summary>
        /// Lets the contact search dialog open forms through Home.CreateForm with the current user
        /// context.
        /// </summary>
        private AppFormBase dialog_FormCommandInvokedFindReference(object sender, CommandEventArgs e)
        {
            return Home.CreateForm(CurrentUserContext, e);
        }

        /// <summary>
        /// Saves the activity first so the request refers to a stored record, then requires
        /// company, vehicle, customer and salesperson ids. Only test drives go further: a resend of
        /// an active incomplete request, a confirmation over a completed one, otherwise a new
        /// request is created, edited and sent.
        /// </summary>
        private void CommandOpportunitySigningRequestNew(DOOpportunityActivity doOpportunityActivity, bool initialSending = false)
        {
            var bfTrade = GetBFTrade(CurrentUserContext);
            bfTrade.SaveOpportunityActivity(null, doOpportunityActivity);
            Rebind(doOpportunityActivity);

            // Any of the four ids being empty stops the flow with a plain Exception after the
            // activity has already been saved.
            if (doOpportunityActivity.CompanyId == Guid.Empty || doOpportunityActivity.VehicleId == Guid.Empty || doOpportunityActivity.CustomerId == Guid.Empty || doOpportunityActivity.SalesPersonId == Guid.Empty)
                throw new Exception(StringTable.CachedString1637());

            if (doOpportunityActivity.ActivityType == OpportunityActivityType.TestDrive)
            {
                var existingActiveSignatureRequest = bfTrade.GetCurrentActiveSigningRequest(doOpportunityActivity, false);

                // Reached only through the resend command, and only when the active request is
                // still incomplete; the existing request is resent and no new one is created.
                if (initialSending && existingActiveSignatureRequest != null
                    && existingActiveSignatureRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Incomplete
                    && existingActiveSignatureRequest.Active)
                {
                    if (ShowMessage(CommonUIStrings.ConfirmationTitle, CommonUIStrings.OpportunityForm_DigSignResendIncomplete, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return;
                    var doSigningRequest = bfTrade.GetCurrentIncompleteSigningRequest(doOpportunityActivity);
                    bfTrade.ResendSigningRequest(doSigningRequest);
                    ShowMessage(CommonUIStrings.ConfirmationTitle, CommonUIStrings.OpportunityForm_MenuDigSignResent, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Re-running InitializeForm rebuilds the toolbar and recomputes the signing
                    // icon for the new state.
                    this.InitializeForm(doOpportunityActivity);
                    return;
                }

                // A completed request needs an OK before a fresh request replaces it; Cancel
                // returns before anything is created.
                if (existingActiveSignatureRequest != null
                   && existingActiveSignatureRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Complete)
                {
                    if (ShowMessage(CommonUIStrings.ConfirmationTitle, CommonUIStrings.OpportunityForm_DigSignResendConfirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                        return;
                }

                // The new request is sent only if the dialog returns OK; otherwise nothing is
                // sent.
                var doSigningRequestNew = bfTrade.CreateSigningRequest(doOpportunityActivity);

                var dialog = new DocumentSigningDialog(this.CurrentUserContext, doSigningRequestNew);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    var oldCursor = Cursor.Current;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        bfTrade.SendSigningRequest(doSigningRequestNew);
                        this.InitializeForm(doOpportunityActivity);
                        // Restored before the message box so the confirmation is not shown under a
                        // wait cursor; the finally block covers a failing send.
                        Cursor.Current = oldCursor;
                        ShowMessage(CommonUIStrings.ConfirmationTitle, CommonUIStrings.OpportunityForm_MenuDigSignConfirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    finally
                    {
                        Cursor.Current = oldCursor;
                    }
                }
            }
        }
        /// <summary>
        /// Saves the activity, then targets only the current incomplete request. It asks to
        /// confirm, then requires a non-blank reason of at most 1024 characters before cancelling.
        /// </summary>
        private void CommandOpportunitySigningRequestCancel(DOOpportunityActivity doOpportunityActivity)
        {
            var bfTrade = GetBFTrade(CurrentUserContext);
            bfTrade.SaveOpportunityActivity(null, doOpportunityActivity);
            Rebind(doOpportunityActivity);

            var existingIncompleteSigningRequest = bfTrade.GetCurrentIncompleteSigningRequest(doOpportunityActivity);
            if (existingIncompleteSigningRequest != null
                && ShowMessage(CommonUIStrings.ConfirmationTitle, string.Format(CommonUIStrings.OpportunityForm_DigSignResendActiveConfirm, existingIncompleteSigningRequest), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                var dialog = new CustomTextDialog(CommonUIStrings.OpportunityForm_DigSignCancel, CommonUIStrings.OpportunityForm_DigSignReason, string.Empty);
                dialog.DisableBlankValues = true;
                dialog.MaxCharCount = 1024;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Set to the wait cursor and afterwards reset to Default, not to a saved
                    // previous cursor.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // The entered reason is passed with the request to be cancelled.
                    bfTrade.CancelSigningRequest(existingIncompleteSigningRequest, dialog.TextValue, false);
                    this.ShowMessage(CommonUIStrings.ConfirmationTitle, CommonUIStrings.OpportunityForm_MenuDigSignCancelSend, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.InitializeForm(doOpportunityActivity);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Opens the current active request in a document browser through LaunchForm; nothing
        /// happens when there is none.
        /// </summary>
        private void CommandOpportunitySigningRequestView(DOBase dataObject)
        {
            var existingSigningRequest = GetBFTrade(CurrentUserContext).GetCurrentActiveSigningRequest(dataObject, true);
            if (existingSigningRequest != null)
            {
                var form = new DocumentBrowserForm(this.CurrentUserContext, existingSigningRequest);
                LaunchForm(form, existingSigningRequest);
            }
        }

        /// <summary>
        /// Reads the activity from CurrentDataObject, so it reflects the object as rebound after a
        /// command.
        /// </summary>
        private void RefreshSigningRequestMenus()
        {
            var activity = (DOOpportunityActivity)CurrentDataObject;
            SetupOpportunitySigningRequestMenus(activity);
        }

        /// <summary>
        /// Does nothing for the LimitedWebServices edition or when the open-signing item is absent,
        /// for example on non-test-drive forms. Each call first resets the item and dropdown to
        /// their defaults, so a state from an earlier call never lingers.
        /// </summary>
        private void SetupOpportunitySigningRequestMenus(DOOpportunityActivity doOpportunityActivity)
        {
            if (base.CachedLicense.ElbelioEdition != ElbelioEdition.LimitedWebServices)
            {
                // Locate the sign menu item, if not then it does not exist
                ToolStripItem menuDigSign = base.FindMenuItem(mainTool.Items, StringTable.CachedString1613());
                if (menuDigSign != null)
                {
                    var bfTrade = base.GetBFTrade(base.CurrentUserContext);
                    // The first request from the list decides the display; with none, the open
                    // item stays disabled and the default icon remains.
                    var doSigningRequest = (DOSigningRequest)bfTrade.GetSigningRequests(doOpportunityActivity, false).FirstOrDefault();

                    // The open item is shown but disabled until a request is found.
                    menuDigSign.Visible = true;
                    menuDigSign.Enabled = false;
                    digitalSigningDropDown.Image = ClientImages.IconDigSign;
                    digitalSigningDropDown.ForeColor = Color.Black;

                    if (doSigningRequest != null)
                    {
                        // Any existing request enables the open item, even when its status keeps
                        // the default icon.
                        menuDigSign.Enabled = true;
                        // Incomplete or Draft (not yet sent) shows the error icon in red. Complete and
                        // Active shows the complete icon. Any other state keeps the default icon.
                        if (doSigningRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Incomplete
                            || doSigningRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Draft)
                        {
                            digitalSigningDropDown.Image = ClientImages.IconDigSignError;
                            digitalSigningDropDown.ForeColor = Color.Red;
                        }
                        else if (doSigningRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Complete
                           && doSigningRequest.Active)
                        {
                            digitalSigningDropDown.Image = ClientImages.IconDigSignComplete;
                        }
                    }
                }
            }
        }
    }
}
