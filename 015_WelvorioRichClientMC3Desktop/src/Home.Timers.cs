/*
 * Runs the main window's background work on three self-rearming System.Threading.Timer loops: one
 * for workflow tasks, reminders and notifications, one for the advert picture box, and one that
 * checks the signed-in user's session. Each Start method creates its timer once, and the timer
 * fires immediately on a pool thread. Each callback then sets its own next due time in a finally
 * block. Anything that touches controls is marshalled to the UI thread with Invoke or BeginInvoke.
 * The notification cache is shared by several methods under a lock on adx, and each change is
 * pushed to the header panel, the taskbar overlay and, when it is shown, the TabHome view. The
 * static CreateForm factories map "new" commands to prepared contact, company, vehicle and product
 * forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Web;

using Microsoft.WindowsAPICodePack.Taskbar;

using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Administration.Product;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop
{
    public partial class Home :
        AppFormBase
    {
        #region Properties

        /// <summary>
        /// Millisecond interval the schedule timer is re-armed with after each run; it returns the
        /// value of mInitialNotifyInterval.
        /// </summary>
        private int MinuteTimerInterval
        {
            get { return this.mInitialNotifyInterval; }
        }

        /// <summary>
        /// Backing timer for the schedule loop; it stays null until StartScheduleTimer runs, and
        /// the callback uses the null check to decide whether to pause or re-arm.
        /// </summary>
        private System.Threading.Timer TimerMinute
        {
            get { return this.mTimer; }
            set { this.mTimer = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Underlines the label's font and shows the hand cursor on the whole form while hovering,
        /// and restores the regular font and default cursor otherwise; each call builds a new Font
        /// from the label's current one.
        /// </summary>
        private void SetLabelHover(Label label, bool hover)
        {
            if (hover)
            {
                label.Font = new Font(label.Font, FontStyle.Underline);
                this.Cursor = Cursors.Hand;
            }
            else
            {
                label.Font = new Font(label.Font, FontStyle.Regular);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creating the timer with due time 0 and period 0 runs the callback once straight away on
        /// a pool thread, with no period; repeats come only from the callback's finally block, and
        /// the null check makes repeated calls a no-op.
        /// </summary>
        public void StartScheduleTimer()
        {
            if (this.TimerMinute == null)
            {
                this.TimerMinute = new System.Threading.Timer(new TimerCallback(this.TimerMinuteCallback), null, 0, 0);
            }
        }

        /// <summary>
        /// One pass of the schedule loop: it completes due automatic tasks, surfaces due reminders,
        /// refreshes any open reminder dialog and rebinds notifications. SQL errors are swallowed,
        /// other errors are shown on the UI thread, and the timer is always re-armed.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502: Avoid excessive complexity")]
        private void TimerMinuteCallback(object state)
        {
            try
            {
                if (this.TimerMinute != null)
                {
                    // Stops the timer first so a slow pass (database calls, dialogs) cannot
                    // overlap with the next tick.
                    this.TimerMinute.Change(Timeout.Infinite, Timeout.Infinite);
                }

                BFWorkflow bfWorkflow = base.GetBFWorkflow(base.CurrentUserContext);

                DOBaseCollection autoTasks = bfWorkflow.SelectAutoTasksDue();

                if (autoTasks.Count > 0)
                {
                    // Each task is completed in its own try, so one failure does not stop the
                    // remaining due tasks from being completed.
                    foreach (DOTask task in autoTasks)
                    {
                        try
                        {
                            base.CommandCompleteTask(task, MachineName.Value);
                        }
                        catch
                        {
                            // eat it, it's a background task
                        }
                    }
                }

                // These are the reminder tasks due now; the same collection is handed to an open
                // reminder dialog below, even when it is empty.
                DOBaseCollection tasks = bfWorkflow.SelectReminderTasksDue(false);

                if (tasks.Count > 0)
                {
                    // Passing false opens the dialog only when none exists yet, so an open dialog
                    // is not re-launched every minute.
                    this.ShowReminderDialog(false);
                }

                // The dialog is looked up again, because ShowReminderDialog may have just created
                // it, and is refreshed with the current due list.
                ReminderDialog dialog = (ReminderDialog)base.FindForm(typeof(ReminderDialog), base.CurrentUserContext.OwnerContact);

                if (dialog != null)
                {
                    dialog.UpdateForm(tasks, false);
                }

                // The full current notification set; BindReminders decides whether anything
                // actually changed before touching the UI.
                DOBaseCollection notifications = bfWorkflow.SearchNotifications();

                this.BindReminders(notifications);
            }
            catch (SqlException)
            {
                // eat it, it's fatal after being retried to no avail :(
            }
            catch (Exception x)
            {
                // Reporting is skipped while the form is being torn down, because BeginInvoke
                // needs a live window handle.
                if (!this.Disposing && !this.IsDisposed)
                {
                    this.BeginInvoke(new ObjectEventHandler(this.NotifyExceptionHandler), new object[] { this, new ObjectEventArgs(x) });
                }
            }
            finally
            {
                if (this.TimerMinute != null)
                {
                    // Re-arming here means the next pass starts MinuteTimerInterval milliseconds
                    // after this one, and that the loop continues after any exception.
                    this.TimerMinute.Change(this.MinuteTimerInterval, this.MinuteTimerInterval);
                }
            }
        }

        /// <summary>
        /// Returns the owner's reminder dialog. With focus false, an existing dialog is left alone
        /// and a missing one is created and launched. With focus true, the dialog (new or existing)
        /// is always launched and ForceOpen is set to true.
        /// </summary>
        private ReminderDialog ShowReminderDialog(bool focus)
        {
            bool notInFocus = focus;
            ReminderDialog dialog = (ReminderDialog)base.FindForm(typeof(ReminderDialog), base.CurrentUserContext.OwnerContact);

            // A freshly created dialog must always be launched, whatever focus was requested.
            if (dialog == null)
            {
                dialog = (ReminderDialog)base.CreateForm(typeof(ReminderDialog), new object[] { base.CurrentUserContext, base.CurrentUserContext.OwnerContact });
                notInFocus = true;
            }

            if (notInFocus && dialog != null)
            {
                base.LaunchForm(dialog, base.CurrentUserContext.OwnerContact);
                // ForceOpen mirrors the caller's focus request, so timer launches set it to false
                // and explicit requests set it to true.
                dialog.ForceOpen = focus;
            }

            return dialog;
        }

        /// <summary>
        /// Lazily builds one lookup and keeps it in adv, so FindForm and LaunchForm receive the
        /// same descriptor instance on every error.
        /// </summary>
        private DOLookupExternal NotifyExceptionDescriptor()
        {
            if (this.adv == null)
            {
                this.adv = new DOLookupExternal();
                this.adv.Name = "Desktop.Exception";
                this.adv.Description = "Desktop Exception";
            }
            return this.adv;
        }
		/// <summary>
		/// Runs on the UI thread via BeginInvoke. It ignores a payload that is not an Exception.
		/// Otherwise it appends the exception to the exception message dialog found with the shared
		/// descriptor, creating that dialog when none is found, and launches it.
		/// </summary>
		private void NotifyExceptionHandler(object sender, ObjectEventArgs e)
        {
            Exception x = e.Obj as Exception;

            if (x != null)
            {
                CustomMessageDialog dialog = (CustomMessageDialog)base.FindForm(typeof(CustomMessageDialog), this.NotifyExceptionDescriptor());

                if (dialog == null)
                {
                    dialog = new CustomMessageDialog(base.CurrentUserContext, this.NotifyExceptionDescriptor());
                }

                if (dialog != null)
                {
                    // An already open dialog gets the new exception appended, so repeated timer
                    // failures gather in one window.
                    dialog.AddMessage(x);
                    base.LaunchForm(dialog, this.NotifyExceptionDescriptor());
                }
            }
        }

        /// <summary>
        /// Lazily created cache of the notifications last bound to the UI; all the reminder methods
        /// below read and change it inside lock (adx).
        /// </summary>
        private DOBaseCollection Notifications()
        {
            if (this.adw == null)
            {
                this.adw = new DOBaseCollection();
            }

            return this.adw;
        }
        /// <summary>
        /// Compares the freshly fetched notifications with the cache and rebinds the UI only when
        /// something differs, keeping the minute timer from redrawing identical data.
        /// </summary>
        private void BindReminders(DOBaseCollection newNotifications)
        {
            lock (adx)
            {
                // The two Subtract calls, taken in opposite directions, give the items leaving and
                // the items arriving.
                DOBaseCollection removeItems = this.Notifications().Subtract(newNotifications);
                DOBaseCollection addItems = newNotifications.Subtract(this.Notifications());
                int dirtyTotal = 0;

                // The per-item check runs only when membership is unchanged. Example: cache {A,B},
                // new {A,B} with B edited gives dirtyTotal 1 and a rebind, while no edits give 0
                // and no UI work.
                if (addItems.Count == 0 && removeItems.Count == 0)
                {
                    // nothing added or removed, so count the notifications that changed
                    foreach (DONotification notification in this.Notifications())
                    {
                        // The cast and the IsDifferent call expect Get to find every cached Id in
                        // the new collection, which holds when neither Subtract result has items.
                        if (((DONotification)newNotifications.Get(notification.Id)).IsDifferent(notification))
                        {
                            dirtyTotal++;
                        }
                    }
                }

                // The cache is overwritten with the new set before binding, so the next comparison
                // starts from what is on screen.
                if (addItems.Count > 0 || removeItems.Count > 0 || dirtyTotal > 0)
                {
                    this.Notifications().Set(newNotifications);
                    this.BindNotifications(this.Notifications());
                }
            }
        }
        /// <summary>
        /// Drops one notification from the cache by NotificationId and rebinds; an id not in the
        /// cache changes nothing.
        /// </summary>
        private void RemoveReminder(DONotification notification)
        {
            lock (adx)
            {
                if (this.Notifications().Contains(notification.NotificationId))
                {
                    this.Notifications().Remove(notification.NotificationId);
                    this.BindNotifications(this.Notifications());
                }
            }
        }
        /// <summary>
        /// Removes every cached notification whose ExternalUserId matches the contact's Name and
        /// rebinds only when at least one matched.
        /// </summary>
        private void RemoveNotification(DOLookupExternal contact)
        {
            lock (adx)
            {
                DOBaseCollection removeItems = this.Notifications().GetItems<DONotification>(n => n.ExternalUserId == contact.Name);

                if (removeItems.Count > 0)
                {
                    this.Notifications().Remove(removeItems);
                    this.BindNotifications(this.Notifications());
                }
            }
        }

        /// <summary>
        /// Replaces a cached notification in place. When the home tab is found, it pushes the
        /// single update with its considerationIdentity and then the whole set; unknown
        /// notifications are ignored.
        /// </summary>
        private void UpdateNotification(DONotification updatedNotification, string considerationIdentity)
        {
            lock (adx)
            {
                if (this.Notifications().Contains(updatedNotification.NotificationId))
                {
                    // The cache is updated even when no view is bound, so a later full bind shows
                    // the new state.
                    this.Notifications().Replace(updatedNotification);

                    if (this.panelContent.Controls.Count > 0) //If the work window is empty then tab home isn't active/hasnt tried to bind before
                    {
                        AppViewBase view = this.SelectTabHome();

                        if (view != null)
                        {
                            view.Bind(updatedNotification, considerationIdentity);

                            this.BindNotifications(this.Notifications());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes a notification set to the header panel, the taskbar badge and the home tab view,
        /// re-posting itself to the UI thread when called from a timer thread.
        /// </summary>
        private void BindNotifications(DOBaseCollection notifications)
        {
            if (base.InvokeRequired)
            {
                BindNotificationsEventHandler eventHandler = this.BindNotifications;
                // BeginInvoke does not wait, so callers holding lock (adx) are not blocked on the
                // UI thread.
                base.BeginInvoke(eventHandler, new object[] { notifications });
            }
            else
            {
                // The header panel is always bound, even when the work area has no view.
                this.mainTabHeaderPanel.BindNotifications(notifications);

                this.SetTaskbarIcon(notifications);

                if (this.panelContent.Controls.Count > 0) //If the work window is empty then tab home isn't active/hasnt tried to bind before
                {
                    AppViewBase view = this.SelectTabHome();

                    if (view != null)
                    {
                        view.Bind(notifications, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first control in the work area whose type is exactly TabHome (subclasses do
        /// not match), or null.
        /// </summary>
        private AppViewBase SelectTabHome()
        {
            foreach (object control in this.panelContent.Controls)
            {
                if (control.GetType() == typeof(TabHome))
                {
                    return control as AppViewBase;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Draws the count of due notifications onto the badge bitmap and sets it as the taskbar
        /// overlay, or clears the overlay when none are due; it does nothing where the taskbar API
        /// is unsupported.
        /// </summary>
        private void SetTaskbarIcon(DOBaseCollection notifications)
        {
            if (TaskbarManager.IsPlatformSupported)
            {
                DOBaseCollection remindersDue = notifications.GetItems<DONotification>(n => n.IsDue);

                if (remindersDue.Count > 0)

                {
                    string dueCount = remindersDue.Count.ToString();
                    // Counts above 99 are replaced by a fixed label; for example 150 due shows the
                    // Tag99Plus text, while 42 shows "42".
                    if (remindersDue.Count > 99)
                    {
                        dueCount = AppTextCollection.Tag99Plus();
                    }

                    Bitmap bmpBadge = Properties.Resources.TaskBarBadge;

                    // get a graphics object from the orverlay
                    using (Graphics g = Graphics.FromImage(bmpBadge))
                    {
                        // The badge text is drawn in a bold font 1.2 times the form's font size.
                        Font font = new Font(this.Font.FontFamily, this.Font.Size * 1.2f, FontStyle.Bold);
                        SizeF textSize = g.MeasureString(dueCount, font);

                        // Centres the measured text on the bitmap. For a 32-pixel badge and text
                        // measuring 14 by 16, the text box starts at (9, 8).
                        RectangleF rect = new RectangleF((bmpBadge.Width - textSize.Width) / 2, (bmpBadge.Height - textSize.Height) / 2, textSize.Width, textSize.Height);
                        // Nudges the text right by one pixel per character, so "7" moves 1 px and
                        // "42" moves 2 px.
                        rect.X += dueCount.Length;

                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                        //draw the text
                        g.DrawString(dueCount, font, Brushes.White, rect);

                        g.Flush();
                    }

                    // The drawn bitmap is converted to an icon handle, because the overlay takes
                    // an Icon.
                    TaskbarManager.Instance.SetOverlayIcon(Icon.FromHandle(bmpBadge.GetHicon()), String.Empty);
                }
                else
                {
                    // Passing null removes any badge set by an earlier bind.
                    TaskbarManager.Instance.SetOverlayIcon(null, String.Empty);
                }
            }
        }

        /// <summary>
        /// Sends the specified external application command.
        /// This fires when ExternalApplicationForm wants to send an external app link to other forms.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SendExternalApplicationCommand(object sender, CommandEventArgs e)
        {
            // Forwards the command unchanged to the form's normal command routing.
            this.InvokeCommand(sender, e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a form to launch for anything from an "Expense Supplier" (as the only difference we handle is the "Fine" Supplier)
        /// to a Supplier, a "Fine" Supplier, an Insurance Supplier, or a Supplier that is of the Bank Type.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public static AppFormBase CreateForm(ApplicationUserContext userContext, CommandEventArgs e)
        {
            // Dispatches on the command string to a prepared form; a command that matches no
            // branch returns null.
            if (e.Command == AppCommand.NewExpenseSupplierCompany || e.Command == AppCommand.NewExpenseSupplierPerson)
            {
                return Home.CreateFormExpenseSupplier(userContext, e.Command);
            }
            else if (e.Command == AppCommand.NewPurchaseSupplierCompany)
            {
                return Home.CreateFormPurchaseSupplier(userContext, e.Command);
            }
            else if (e.Command == AppCommand.NewInsuranceSupplierCompany)
            {
                return Home.CreateFormInsuranceSupplier(userContext, e.Command);
            }
            else if (e.Command == AppCommand.NewCompany || e.Command == AppCommand.NewFinanceCompany ||
                     e.Command == AppCommand.NewPerson || e.Command == AppCommand.NewBank)
            {
                return Home.CreateFormContact(userContext, e.Command);
            }
            else if (e.Command == AppCommand.NewVehicle)
            {
                // When a vehicle is supplied it is reloaded by VehicleId (with true as the second
                // argument) before the form is built; a missing or wrong-typed DataObject passes
                // null to CreateVehicleForm.
                DOVehicle dataObject = e.DataObject as DOVehicle;

                if (dataObject != null)
                {
                    dataObject = new BFVehicle(userContext).SelectVehicle(dataObject.VehicleId, true);
                }

                return VehicleFormBase.CreateVehicleForm(userContext, dataObject);
            }
            else if (e.Command == AppCommand.NewProduct || e.Command == AppCommand.NewProcess)
            {
                // A DataObject that is not a DOProduct gives null here, and the dialog is built
                // with that null.
                DOProduct product = e.DataObject as DOProduct;

                return new EditProductDialog(userContext, product);
            }

            return null;
        }

        /// <summary>
        /// Creates the form expense supplier.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public static AppFormBase CreateFormExpenseSupplier(ApplicationUserContext userContext, string command)
        {
            // Each supplier factory creates a company of ContactType.Contact, sets a single
            // sales-status flag (reconditioning here, vehicle purchase or insurance below) and
            // marks it as a child contact.
            DOCompany company = new BFCompany(userContext).CreateCompany(ContactType.Contact);
            company.SalesStatusReconditioning = true;
            company.IsChildContact = true;
            return new CompanyForm(userContext, company);
        }

        /// <summary>
        /// Creates the form purchase supplier.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public static AppFormBase CreateFormPurchaseSupplier(ApplicationUserContext userContext, string command)
        {
            DOCompany company = new BFCompany(userContext).CreateCompany(ContactType.Contact);
            company.SalesStatusVehiclePurchase = true;
            company.IsChildContact = true;
            return new CompanyForm(userContext, company);
        }

        /// <summary>
        /// Creates the form insurance supplier.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public static AppFormBase CreateFormInsuranceSupplier(ApplicationUserContext userContext, string command)
        {
            DOCompany company = new BFCompany(userContext).CreateCompany(ContactType.Contact);
            company.SalesStatusInsurance = true;
            company.IsChildContact = true;
            return new CompanyForm(userContext, company);
        }

        public static AppFormBase CreateFormContact(ApplicationUserContext userContext, string command)
        {
            // isOrg picks company against contact, and isBank picks the contact type. NewCompany
            // gives a CompanyForm over a Person-typed company, NewFinanceCompany a CompanyForm of
            // type Contact, NewBank a ContactForm of type Contact, and NewPerson (or any other
            // string) a ContactForm of type Person.
            bool isOrg = command == AppCommand.NewCompany || command == AppCommand.NewFinanceCompany;
            bool isBank = command == AppCommand.NewBank || command == AppCommand.NewFinanceCompany;

            BFCompany bfCompany = new BFCompany(userContext);

            ContactType type = isBank ? ContactType.Contact : ContactType.Person;

            DOContactBase dataObject = null;

            AppFormBase form = null;

            if (isOrg)
            {
                dataObject = bfCompany.CreateCompany(type);
                form = new CompanyForm(userContext, (DOCompany)dataObject);
            }
            else
            {
                dataObject = bfCompany.CreateContact(type);
                form = new ContactForm(userContext, (DOContact)dataObject);
            }

            // Set after the form is built; the form holds the same data object, so the flag is
            // visible to it.
            dataObject.IsChildContact = true;

            return form;
        }

        /// <summary>
        /// Scales the control.
        /// </summary>
        /// <param name="factor">The factor by which the height and width of the control will be scaled.</param>
        /// <param name="specified"></param>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // After the base scaling, the status strip and the aeg and aed controls are given the
            // form's font so they follow it; each is skipped while null.
            base.ScaleControl(factor, specified);

            if (this.mainStatusStrip != null)
            {
                this.mainStatusStrip.Font = this.Font;
            }

            if (this.aeg != null)
            {
                this.aeg.Font = this.Font;
            }

            if (this.aed != null)
            {
                this.aed.Font = this.Font;
            }
        }


        #endregion

        #region Disposal

        /// <summary>
        /// Disposes the designer components container when disposing, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Ad

        /// <summary>
        /// Backing timer for the advert refresh loop, kept in adz.
        /// </summary>
        private System.Threading.Timer AdvertTimer
        {
            get { return this.adz; }
            set { this.adz = value; }
        }
        /// <summary>
        /// Period in milliseconds between advert refreshes, stored in mMainNotifyInterval.
        /// </summary>
        private int AdvertRefreshTimeout
        {
            get { return this.mMainNotifyInterval; }
            set { this.mMainNotifyInterval = value; }
        }
        /// <summary>
        /// Same one-shot start as the schedule timer: it fires at once and is created only on the
        /// first call.
        /// </summary>
        public void StartAdvertTimer()
        {
            if (this.AdvertTimer == null)
            {
                this.AdvertTimer = new System.Threading.Timer(new TimerCallback(this.AdvertTimerCallback), null, 0, 0);
            }
        }
        /// <summary>
        /// Refreshes the advert picture box on the UI thread and re-arms itself in finally with
        /// AdvertRefreshTimeout as both due time and period.
        /// </summary>
        private void AdvertTimerCallback(object state)
        {
            try
            {
                // The tick count is read once on the timer thread, so the image location and the
                // click target are formatted with the same value.
                Int64 ticks = DateTime.UtcNow.Ticks;

                // The picture box is changed on the UI thread, as the timer runs on a pool thread.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    // ImageLocation makes the picture box load its image from the formatted
                    // location; the Tag holds the formatted address used when the advert is
                    // clicked.
                    this.akt.ImageLocation = String.Format(AppTextCollection.Advert1(), ticks);
                    this.akt.Tag = String.Format(AppTextCollection.Advert2(), ticks);
                }));
            }
            catch (SqlException)
            {
                // eat it, it's fatal after being retried to no avail :(
            }
            catch (Exception x)
            {
                if (!this.Disposing && !this.IsDisposed)
                {
                    this.BeginInvoke(new ObjectEventHandler(this.NotifyExceptionHandler), new object[] { this, new ObjectEventArgs(x) });
                }
            }
            finally
            {
                // A null timer means the loop was never started, so there is nothing to re-arm.
                if (this.AdvertTimer != null)
                {
                    this.AdvertTimer.Change(this.AdvertRefreshTimeout, this.AdvertRefreshTimeout);
                }
            }
        }

        /// <summary>
        /// Requests the address in the advert's Tag and reads the query of the response's final
        /// URI. The title, contact name, destination and message found there decide whether to
        /// route a contact command, open a web page, offer an email, or offer an email and then
        /// open a page.
        /// </summary>
        private void pbxAdvert_Click(object sender, EventArgs e)
        {
            // Tag is set by AdvertTimerCallback; this call expects that callback to have run at
            // least once.
            var request = (HttpWebRequest)WebRequest.Create(this.akt.Tag.ToString());

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                // ResponseUri is the address that finally answered the request, so the parameters
                // come from there and not from the Tag itself.
                NameValueCollection values = HttpUtility.ParseQueryString(response.ResponseUri.Query);

                var title = values[AppTextCollection.Advert3()];
                var contactName = values[AppTextCollection.Advert15()];
                var destination = values[AppTextCollection.Advert4()];
                var message = values[AppTextCollection.Advert5()];

                // A missing title falls back to a default text, because it is used as the caption
                // of every message below.
                if (String.IsNullOrEmpty(title))
                {
                    title = AppTextCollection.Advert6();
                }

                // Without a contact name there is no email to offer; only a destination, if
                // present, is acted on.
                if (String.IsNullOrEmpty(contactName))
                {
                    if (!String.IsNullOrEmpty(destination))
                    {
                        // Destinations with the Advert7 prefix go into the app's own command
                        // routing and are not opened in a browser.
                        if (destination.StartsWith(AppTextCollection.Advert7()))
                        {
                            // The destination travels in CustomField2, with CustomField1 set to
                            // "8", on a NewContact command.
                            CommandEventArgs extLink = new CommandEventArgs(AppCommand.NewContact);
                            extLink.CustomField1 = 8.ToString();
                            extLink.CustomField2 = destination;
                            this.InvokeCommand(this, extLink);
                        }
                        else
                        {
                            Home.OpenDestination(destination);
                        }
                    }
                }
                else if (String.IsNullOrEmpty(destination)) // just an email
                {
                    // Contact name but no destination: the user is asked and, on Yes, the email is
                    // sent and a confirmation is shown.
                    if (String.IsNullOrEmpty(message))
                    {
                        message = String.Format(AppTextCollection.Advert8(), title);
                    }

                    if (this.ShowMessage(title, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.SendEmail(title, contactName);
                        this.ShowMessage(title, String.Format(AppTextCollection.Advert9(), title), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else // it has email and a url
                {
                    // Contact name and destination: the email is offered, but the destination
                    // opens whatever the answer.
                    if (String.IsNullOrEmpty(message))
                    {
                        message = String.Format(AppTextCollection.Advert10(), title);
                    }

                    if (this.ShowMessage(title, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.SendEmail(title, contactName);
                    }

                    if (!String.IsNullOrEmpty(destination))
                    {
                        Home.OpenDestination(destination);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the destination in the default handler only when it parses as an absolute http or
        /// https URI; anything else is silently ignored.
        /// </summary>
        private static void OpenDestination(string destination)
        {
            Uri uri;
            if (Uri.TryCreate(destination, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Fills the Advert11 template with the title and the current owner company's legal
        /// reference and caption, plus the owner contact's caption and primary email, then sends it
        /// to toEmail through the environment facade.
        /// </summary>
        private void SendEmail(string title, string toEmail)
        {
            string message = String.Format(AppTextCollection.Advert11(), title, this.CurrentUserContext.OwnerCompany.LegalReference, this.CurrentUserContext.OwnerCompany.Caption, this.CurrentUserContext.OwnerContact.Caption, this.CurrentUserContext.OwnerContact.PrimaryEmail);
            this.GetBFEnvironment(this.CurrentUserContext).SendEmail(AppTextCollection.Advert12(), toEmail, AppTextCollection.Advert13(), String.Empty, AppTextCollection.Advert14(), message);
        }

        #endregion

        #region CheckUserSession

        /// <summary>
        /// TimeSpan interval used to re-arm the session timer.
        /// </summary>
        private TimeSpan UserTimerinterval
        {
            get { return this.mTimeout; }
        }
        private System.Threading.Timer UserSessionTimer
        {
            get { return this.mSessionTimer; }
            set { this.mSessionTimer = value; }
        }
        /// <summary>
        /// One-shot start like the other timers; the first session check runs immediately on a pool
        /// thread.
        /// </summary>
        public void StartUserSessionTimer()
        {
            if (this.UserSessionTimer == null)
            {
                this.UserSessionTimer = new System.Threading.Timer(new TimerCallback(this.UserSessionTimerCallback), null, 0, 0);
            }
        }
        private void UserSessionTimerCallback(object state)
        {
            this.CheckUserSession();
        }

        /// <summary>
        /// Pauses the session timer, reloads the signed-in contact and forces re-authentication or
        /// logout when the record changed, was deactivated or deleted, or cannot be read; the timer
        /// is re-armed in finally.
        /// </summary>
        private void CheckUserSession()
        {
            try
            {
                if (this.UserSessionTimer != null)
                {
                    this.UserSessionTimer.Change(Timeout.Infinite, Timeout.Infinite);
                }

                DOContact contact = null;
                bool logout = false;
                try
                {
                    BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);

                    // The contact is reloaded by OwnerId and compared with the copy held in the
                    // user context.
                    contact = bfCompany.SelectContact(this.CurrentUserContext.OwnerId);

                    if (contact != null)
                    {
                        // Milliseconds are trimmed on both dates before comparing. Example:
                        // 10:00:00.123 and 10:00:00.000 count as equal, so only a real edit
                        // triggers re-authentication.
                        if ((this.CurrentUserContext.OwnerContact.ModifiedDate.TrimMilliseconds() != contact.ModifiedDate.TrimMilliseconds()) ||
                             (contact.Active == false) || (contact.Deleted == true))
                        {
                            if (this.InvokeRequired)
                            {
                                // Invoke (not BeginInvoke) is used because the modal dialog's
                                // result is needed before deciding on logout.
                                this.Invoke(new MethodInvoker(delegate() { logout = !this.ValidateUser(contact); }));
                            }
                            else
                            {
                                logout = !this.ValidateUser(contact);
                            }
                        }
                    }
                    else
                    {
                        // A contact that no longer loads ends the session.
                        logout = true;
                    }
                }
                catch (Exception)
                {
                    // Any failure while checking also logs the user out.
                    logout = true;
                }

                if (logout)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate() { this.ShowLogoutMessage(); }));
                    }
                    else
                    {
                        this.ShowLogoutMessage();
                    }

                    // The message is shown first on the UI thread, and the application then exits.
                    Application.Exit();
                }
            }
            finally
            {
                if (this.UserSessionTimer != null)
                {
                    // Re-arms even after Application.Exit has been called.
                    this.UserSessionTimer.Change(this.UserTimerinterval, this.UserTimerinterval);
                }
            }
        }

        /// <summary>
        /// Shows the error caption, with the two error texts joined by a newline, as an OK-only
        /// error message box.
        /// </summary>
        private void ShowLogoutMessage()
        {
            this.ShowMessage(AppTextCollection.HomeOut_ValidateUserErrorCaption(),
                AppTextCollection.HomeOut_ValidateUserErrorMessage() +
                Environment.NewLine +
                AppTextCollection.HomeOut_ValidateUserErrorDialogMessage(),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the API sign-in dialog modally over this form. On OK it resyncs the refresh token
        /// from the cache and stores the freshly loaded contact in the user context, so the next
        /// check compares against its ModifiedDate. Any other result returns false, which triggers
        /// logout.
        /// </summary>
        private bool ValidateUser(DOContact user)
        {
            bool isValid = false;

            using (APIAuthDialog apiAuthDialog = new APIAuthDialog(this.CurrentUserContext, (DOContact)this.CurrentUserContext.OwnerContact))
            {
                if (apiAuthDialog.ShowDialog(this) == DialogResult.OK)
                {
                    //sync token cache with current user info
                    this.GetBFElbelioAPI(CurrentUserContext).SetupRefreshTokenFromCache();
                    //preserve incoming user state information
                    this.CurrentUserContext.OwnerContact = user;
                    isValid = true;
                }
            }

            return isValid;
        }

        #endregion
    }
}
