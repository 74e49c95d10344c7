/*
 * Shows due task reminders in a view container and turns button, menu and view commands into
 * workflow business calls. UpdateForm takes the due reminders and, if needed, moves itself onto
 * the form's thread. It shows the window when the due set has ids the view lacks. It refreshes the
 * list while keeping the highlighted row, and hides the window when nothing is due unless
 * ForceOpen is set. Every command handler builds CommandEventArgs and goes through RouteCommand
 * into ExecuteCommand. After a task is dismissed, completed, deleted or snoozed, UpdateDialog
 * reloads the due reminders and passes them back to UpdateForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Tools;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    public class ReminderDialog : AppFormBase
    {
        private AppButton _buttonExit;
        private Panel _panelSouth;
        /// <summary>
        /// Filled in Initialize with DOLookupInternal snooze periods; the Snooze command reads
        /// SelectedValue as a DOLookupInternal and does nothing when it is not one.
        /// </summary>
        private AppComboBox _comboBoxSnoozeFor;
        /// <summary>
        /// Lists the reminder rows and supplies the ids and the highlighted object that every
        /// command acts on.
        /// </summary>
        private ViewContainer _viewContainerU1;
        private Panel _panelDisplay;
        private Panel _panelButtons;
        private AppButton _view1Button;
        private AppButton _editButton;
        private AppButton _snoozeButton;
        /// <summary>
        /// Its main click sends Complete, and its context menu offers Complete or the Task
        /// Workwindow variant.
        /// </summary>
        private AppSplitButton _completeButton;
        private ContextMenuStrip _completeContextMenu;
        private ToolStripMenuItem _completeToolStripMenuItem;
        private ToolStripMenuItem _taskWorkwindowToolStripMenuItem;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Public access query to get the user context that is active in this form when performing
        /// unit of works against the host at the time of a user button command invocation.
        /// </summary>
        public ApplicationUserContext DialogUserContext
        {
            get
            {
                return base.CurrentUserContext;
            }
        }

        /// <summary>
        /// Default constructor used by the designer.
        /// </summary>
        public ReminderDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used to instantiate the form.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="contact">The contact.</param>
        public ReminderDialog(ApplicationUserContext userContext, DOContact contact)
            : base(userContext, contact)
        {
            InitializeComponent();
            // Only this constructor calls InitializeComponentApp; the parameterless one builds the
            // layout alone.
            InitializeComponentApp();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, which was created with it, so disposing components
            // also releases the menu.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a filled panel holding the view container above a 74-pixel bottom button panel:
        /// Exit, View... and Complete/Edit on the first row, the snooze combo and Snooze on the
        /// second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._buttonExit = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._panelSouth = new System.Windows.Forms.Panel();
            this._panelDisplay = new System.Windows.Forms.Panel();
            this._viewContainerU1 = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this._panelButtons = new System.Windows.Forms.Panel();
            this._completeButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this._completeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._completeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._taskWorkwindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._snoozeButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._editButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._view1Button = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._comboBoxSnoozeFor = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._panelSouth.SuspendLayout();
            this._panelDisplay.SuspendLayout();
            this._panelButtons.SuspendLayout();
            this._completeContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _buttonExit
            // 
            this._buttonExit.Caption = "Exit";
            this._buttonExit.Location = new System.Drawing.Point(0, 6);
            this._buttonExit.Name = "_buttonExit";
            this._buttonExit.Size = new System.Drawing.Size(80, 24);
            this._buttonExit.TabIndex = 0;
            this._buttonExit.Click += new System.EventHandler(this._buttonExit_Click);
            // 
            // _panelSouth
            // 
            this._panelSouth.Controls.Add(this._panelDisplay);
            this._panelSouth.Controls.Add(this._panelButtons);
            this._panelSouth.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSouth.Location = new System.Drawing.Point(0, 0);
            this._panelSouth.Name = "_panelSouth";
            this._panelSouth.Padding = new System.Windows.Forms.Padding(6);
            this._panelSouth.Size = new System.Drawing.Size(514, 372);
            this._panelSouth.TabIndex = 0;
            // 
            // _panelDisplay
            // 
            this._panelDisplay.Controls.Add(this._viewContainerU1);
            this._panelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelDisplay.Location = new System.Drawing.Point(6, 6);
            this._panelDisplay.Name = "_panelDisplay";
            this._panelDisplay.Size = new System.Drawing.Size(502, 286);
            this._panelDisplay.TabIndex = 0;
            // 
            // _viewContainerU1
            // 
            this._viewContainerU1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._viewContainerU1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._viewContainerU1.Location = new System.Drawing.Point(0, 0);
            this._viewContainerU1.Name = "_viewContainerU1";
            this._viewContainerU1.Size = new System.Drawing.Size(502, 286);
            this._viewContainerU1.TabIndex = 0;
            this._viewContainerU1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ViewContainerU1_CommandInvoked);
            // 
            // _panelButtons
            // 
            this._panelButtons.Controls.Add(this._completeButton);
            this._panelButtons.Controls.Add(this._snoozeButton);
            this._panelButtons.Controls.Add(this._editButton);
            this._panelButtons.Controls.Add(this._view1Button);
            this._panelButtons.Controls.Add(this._comboBoxSnoozeFor);
            this._panelButtons.Controls.Add(this._buttonExit);
            this._panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelButtons.Location = new System.Drawing.Point(6, 292);
            this._panelButtons.Name = "_panelButtons";
            this._panelButtons.Size = new System.Drawing.Size(502, 74);
            this._panelButtons.TabIndex = 0;
            // 
            // _completeButton
            // 
            this._completeButton.ClickedImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.icon_complete;
            this._completeButton.ContextMenuStrip = this._completeContextMenu;
            this._completeButton.DisabledImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.icon_complete;
            this._completeButton.FocusedImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.icon_complete;
            this._completeButton.HoverImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.icon_complete;
            this._completeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._completeButton.ImageKey = "icon_complete.png";
            this._completeButton.Location = new System.Drawing.Point(316, 6);
            this._completeButton.Name = "_completeButton";
            this._completeButton.NormalImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.icon_complete;
            this._completeButton.Size = new System.Drawing.Size(100, 24);
            this._completeButton.TabIndex = 2;
            this._completeButton.Text = "Complete  ";
            this._completeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._completeButton.UseVisualStyleBackColor = true;
            this._completeButton.ButtonClick += new System.EventHandler(this._completeButton_ButtonClick);
            // 
            // _completeContextMenu
            // 
            this._completeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._completeToolStripMenuItem,
            this._taskWorkwindowToolStripMenuItem});
            this._completeContextMenu.Name = "_completeContextMenu";
            this._completeContextMenu.Size = new System.Drawing.Size(166, 48);
            // 
            // _completeToolStripMenuItem
            // 
            this._completeToolStripMenuItem.Name = "_completeToolStripMenuItem";
            this._completeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this._completeToolStripMenuItem.Text = "Complete";
            this._completeToolStripMenuItem.Click += new System.EventHandler(this._completeToolStripMenuItem_Click);
            // 
            // _taskWorkwindowToolStripMenuItem
            // 
            this._taskWorkwindowToolStripMenuItem.Name = "_taskWorkwindowToolStripMenuItem";
            this._taskWorkwindowToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this._taskWorkwindowToolStripMenuItem.Text = "Task Workwindow...";
            this._taskWorkwindowToolStripMenuItem.Click += new System.EventHandler(this._taskWorkwindowToolStripMenuItem_Click);
            // 
            // _snoozeButton
            // 
            this._snoozeButton.Caption = "Snooze";
            this._snoozeButton.Location = new System.Drawing.Point(422, 46);
            this._snoozeButton.Name = "_snoozeButton";
            this._snoozeButton.Size = new System.Drawing.Size(80, 24);
            this._snoozeButton.TabIndex = 5;
            this._snoozeButton.Click += new System.EventHandler(this._noozeButton_Click);
            // 
            // _editButton
            // 
            this._editButton.Caption = "Edit";
            this._editButton.Location = new System.Drawing.Point(422, 6);
            this._editButton.Name = "_editButton";
            this._editButton.Size = new System.Drawing.Size(80, 24);
            this._editButton.TabIndex = 3;
            this._editButton.Click += new System.EventHandler(this._editButton_Click);
            // 
            // _view1Button
            // 
            this._view1Button.Caption = "View...";
            this._view1Button.Location = new System.Drawing.Point(86, 6);
            this._view1Button.Name = "_view1Button";
            this._view1Button.Size = new System.Drawing.Size(80, 24);
            this._view1Button.TabIndex = 1;
            this._view1Button.Click += new System.EventHandler(this._view1Button_Click);
            // 
            // _comboBoxSnoozeFor
            // 
            this._comboBoxSnoozeFor.Caption = "Snooze For...";
            this._comboBoxSnoozeFor.CaptionWidth = 120;
            this._comboBoxSnoozeFor.Location = new System.Drawing.Point(0, 46);
            this._comboBoxSnoozeFor.Name = "_comboBoxSnoozeFor";
            this._comboBoxSnoozeFor.Size = new System.Drawing.Size(416, 24);
            this._comboBoxSnoozeFor.TabIndex = 4;
            // 
            // ReminderDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(514, 372);
            this.Controls.Add(this._panelSouth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReminderDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reminder";
            this._panelSouth.ResumeLayout(false);
            this._panelDisplay.ResumeLayout(false);
            this._panelButtons.ResumeLayout(false);
            this._completeContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A close by the user is cancelled and the form is only hidden, so the same instance can
        /// be shown again; other close reasons are not cancelled here.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // Clearing ForceOpen lets a later UpdateForm with no due reminders keep the form
                // hidden.
                ForceOpen = false;
                Hide();
            }
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return "Reminder";
        }

        protected override Icon GetFormIcon(DOBase dataObject)
        {
            return ClientImages.IconReminder;
        }

        protected override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            var BFEnvironment = GetBFEnvironment(base.CurrentUserContext);
            // Loads the "Workflow.Reminder" view definition into the container before any rows are
            // shown.
            this._viewContainerU1.InitializeView(userContext, ViewDefinitionSource.View, "Workflow.Reminder", null);

            // initialize combobox
            // The snooze periods are the task reminder periods (Member in seconds, as SnoozeReminderTask reads it).
            DOBaseCollection collectionSnoozeFor = BFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TaskReminder, Guid.Empty, true);
            // Clearing first keeps repeated Initialize calls from duplicating entries.
            this._comboBoxSnoozeFor.ClearItems();
            foreach (DOLookupInternal r in collectionSnoozeFor)
            {
                // Entries whose LookupInternalId is Guid.Empty are kept whatever their Member is;
                // any other entry needs Member above zero. For example, Member 300 is kept and
                // Member 0 is dropped.
                if (r.LookupInternalId == Guid.Empty || r.Member > 0)
                {
                    this._comboBoxSnoozeFor.AddItem(r);
                }
            }
        }

        #region ReminderDialog

        private bool _forceOpen = false;

        /// <summary>
        /// Indicates that the dialog has been forced open.
        /// </summary>
        public bool ForceOpen { get { return _forceOpen; } set { _forceOpen = value; } }

        /// <summary>
        /// Pushes a due-reminder collection into the view and decides whether the window is shown,
        /// refreshed or hidden; refreshColumns forces a refresh even when the ids are unchanged.
        /// </summary>
        public void UpdateForm(DOBaseCollection taskRemindersDue, bool refreshColumns)
        {
            if (this.InvokeRequired)
            {
                // When called from a thread other than the form's, Invoke runs this same method on
                // the form's thread and blocks until it finishes.
                this.Invoke(new UpdateFormDelegate(this.UpdateForm), new object[] { taskRemindersDue, refreshColumns });
                return;
            }

            if ((taskRemindersDue != null) && (taskRemindersDue.Count > 0))
            {
                // Show and Activate run only when Subtract against the displayed ids returns a
                // non-empty array, so an unchanged set does not pull the window forward again.
                if (taskRemindersDue.Subtract(this._viewContainerU1.GetIds()).Length != 0)
                {
                    Show();
                    Activate();
                }
                if (refreshColumns || taskRemindersDue.Difference(this._viewContainerU1.GetIds()).Length != 0)
                {
                    // The highlighted id is read before RefreshView and set again afterwards, so
                    // the user's row stays selected across reloads.
                    Guid taskId = this._viewContainerU1.GetHighlightedId();
                    this._viewContainerU1.RefreshView(taskRemindersDue);
                    this._viewContainerU1.SetHighlightedItem(taskId);
                }
            }
            else
            {
                // If the form is forced open then refresh to blank content.
                this._viewContainerU1.RefreshView(taskRemindersDue);

                // A null or empty collection still clears the view, but the window stays visible
                // while ForceOpen is true.
                if (ForceOpen == false)
                {
                    Hide();
                }
            }
        }

        /// <summary>
        /// Matches UpdateForm's signature so Invoke can call it.
        /// </summary>
        delegate void UpdateFormDelegate(DOBaseCollection taskRemindersDue, bool refreshColumns);

        /// <summary>
        /// Sends ExitButtonClick for the highlighted row; ExecuteCommand sets that task's
        /// ReminderSecs to -1 and saves it.
        /// </summary>
        private void _buttonExit_Click(object sender, EventArgs e)
        {
            CommandEventArgs a = new CommandEventArgs(GlobalCommands.ExitButtonClick, this._viewContainerU1.GetHighlightedId());
            this.ViewContainerU1_CommandInvoked(sender, a);
        }

        /// <summary>
        /// Sends Dismiss with every displayed id, so each listed task gets ReminderSecs -1.
        /// </summary>
        private void _view1Button_Click(object sender, EventArgs e)
        {
            CommandEventArgs a = new CommandEventArgs(GlobalCommands.Dismiss, this._viewContainerU1.GetIds());
            this.ViewContainerU1_CommandInvoked(sender, a);
        }

        /// <summary>
        /// Properties opens the highlighted task in a modal TaskForm.
        /// </summary>
        private void _editButton_Click(object sender, EventArgs e)
        {
            CommandEventArgs a = new CommandEventArgs(GlobalCommands.Properties, this._viewContainerU1.GetHighlightedId());
            this.ViewContainerU1_CommandInvoked(sender, a);
        }

        private void _noozeButton_Click(object sender, EventArgs e)
        {
            CommandEventArgs a = new CommandEventArgs(GlobalCommands.Snooze, this._viewContainerU1.GetHighlightedId());
            this.ViewContainerU1_CommandInvoked(sender, a);
        }

        /// <summary>
        /// Complete carries no id; ExecuteCommand takes the task from the view's highlighted
        /// object.
        /// </summary>
        private void _completeButton_ButtonClick(object sender, EventArgs e)
        {
            CommandEventArgs a = new CommandEventArgs(TaskResultCommands.Complete);
            this.ViewContainerU1_CommandInvoked(sender, a);
        }

        /// <summary>
        /// CompleteWindow reaches CommandCompleteTask in the same branch as Complete, with the
        /// command passed through.
        /// </summary>
        private void _taskWorkwindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs a = new CommandEventArgs(TaskResultCommands.CompleteWindow);
            this.ViewContainerU1_CommandInvoked(sender, a);
        }

        private void _completeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs a = new CommandEventArgs(TaskResultCommands.Complete);
            this.ViewContainerU1_CommandInvoked(sender, a);
        }

        private void ViewContainerU1_CommandInvoked(object sender, CommandEventArgs e)
        {
            RouteCommand(sender, e);
        }

        /// <summary>
        /// Commands raised inside the modal TaskForm re-enter the same routing while that form is
        /// open.
        /// </summary>
        private void TaskForm_CommandInvoked(object sender, CommandEventArgs e)
        {
            RouteCommand(sender, e);
        }

        /// <summary>
        /// The finally block restores the default cursor even when ExecuteCommand throws; the
        /// exception still propagates.
        /// </summary>
        private void RouteCommand(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ExecuteCommand(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The three edit commands use e.Id, Dismiss uses e.Ids, and every other command acts on
        /// the task behind the highlighted DOTaskResult; when no DOTaskResult is highlighted, those
        /// commands do nothing.
        /// </summary>
        private void ExecuteCommand(object sender, CommandEventArgs e)
        {
            var bfEnvironment = GetBFEnvironment(base.CurrentUserContext);
            var bfCompany = GetBFCompany(base.CurrentUserContext);
            var bfWorkflow = GetBFWorkflow(base.CurrentUserContext);

            if (e.Command == GlobalCommands.EditContactButtonClick)
            {
                // The result may be a contact or a company, and each gets its own form; any other
                // result opens nothing.
                var contactBase = bfCompany.SelectContactBase(e.Id, true);
                var contact = contactBase as DOContact;
                var company = contactBase as DOCompany;
                if (contact != null)
                {
                    var form = new Welvorio.RichClient.MC3Desktop.Contact.ContactForm(base.CurrentUserContext, contact);
                    base.LaunchForm(form, contact);
                }
                else if (company != null)
                {
                    var form = new Welvorio.RichClient.MC3Desktop.Contact.CompanyForm(base.CurrentUserContext, company);
                    base.LaunchForm(form, company);
                }
            }
            else if (e.Command == GlobalCommands.EditVehicleButtonClick)
            {
                var bfVehicle = GetBFVehicle(base.CurrentUserContext);
                DOVehicle vehicle = bfVehicle.SelectVehicle(e.Id, true);
                // The factory picks the vehicle form type for the loaded vehicle.
                Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase form = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(base.CurrentUserContext, vehicle);
                base.LaunchForm(form, vehicle);
            }
            else if (e.Command == GlobalCommands.EditSaleButtonClick)
            {
                var bfTrade = GetBFTrade(base.CurrentUserContext);
                DOSale sale = bfTrade.SelectSale(e.Id, true);
                var form = new Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleForm(base.CurrentUserContext, sale);
                base.LaunchForm(form, sale);
            }
            else if (e.Command == GlobalCommands.Dismiss)
            {
                // Tasks are saved one at a time; if a save throws, earlier saves stay and
                // UpdateDialog is not reached.
                foreach (Guid taskId in e.Ids)
                {
                    var task = bfWorkflow.SelectTask(taskId, false);
                    task.ReminderSecs = -1;
                    bfWorkflow.SaveTask(null, task);
                }
                this.UpdateDialog(false);
            }
            else
            {
                var taskResult = this._viewContainerU1.GetHighlightedObject() as DOTaskResult;
                if (taskResult != null)
                {
                    // The task is loaded from the highlighted row's TaskId, not from e.Id.
                    DOTask task = bfWorkflow.SelectTask(taskResult.TaskId, true);
                    if (e.Command == GlobalCommands.Properties)
                    {
                        var form = new TaskForm(base.CurrentUserContext, task);
                        // Subscribing routes commands from the TaskForm back here; the handler is
                        // removed and the form disposed once ShowDialog returns.
                        form.CommandInvoked += new CommandInvokedEventHandler(TaskForm_CommandInvoked);
                        var result = form.ShowDialog(this);
                        form.CommandInvoked -= new CommandInvokedEventHandler(TaskForm_CommandInvoked);
                        form.Dispose();
                        // OK refreshes with columns. Yes re-runs as Complete and No re-runs as
                        // Open; both recursive calls again act on the highlighted row.
                        if (result == DialogResult.OK)
                        {
                            this.UpdateDialog(true);
                        }
                        else if (result == DialogResult.Yes)
                        {
                            CommandEventArgs command = new CommandEventArgs(TaskResultCommands.Complete, e.Id);
                            ExecuteCommand(sender, command);
                        }
                        else if (result == DialogResult.No)
                        {
                            CommandEventArgs command = new CommandEventArgs(GlobalCommands.Open, e.Id);
                            ExecuteCommand(sender, command);
                        }
                    }
                    else if (e.Command == TaskResultCommands.Complete || e.Command == TaskResultCommands.CompleteWindow)
                    {
                        if (base.CommandCompleteTask(task, e.Command) == DialogResult.OK)
                        {
                            this.UpdateDialog(false);
                        }
                    }
                    else if (e.Command == GlobalCommands.Open)
                    {
                        // Open calls CommandDeleteTask and refreshes only when it returns Yes.
                        if (base.CommandDeleteTask(task, false) == DialogResult.Yes)
                        {
                            this.UpdateDialog(false);
                        }
                    }
                    else if (e.Command == GlobalCommands.ExitButtonClick)
                    {
                        // Same as Dismiss, but only for the highlighted task.
                        task.ReminderSecs = -1;
                        bfWorkflow.SaveTask(null, task);
                        this.UpdateDialog(false);
                    }
                    else if (e.Command == GlobalCommands.Snooze)
                    {
                        var snoozeFor = this._comboBoxSnoozeFor.SelectedValue as DOLookupInternal;
                        if (snoozeFor != null)
                        {
                            // The chosen lookup entry is handed to SnoozeReminderTask, then the
                            // list is reloaded.
                            bfWorkflow.SnoozeReminderTask(task, snoozeFor);
                            this.UpdateDialog(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the due reminders. An empty result clears ForceOpen so UpdateForm hides the
        /// window; a null result leaves ForceOpen unchanged.
        /// </summary>
        private void UpdateDialog(bool refreshColumns)
        {
            var bfWorkflow = GetBFWorkflow(base.CurrentUserContext);
            var taskRemindersDue = bfWorkflow.SelectReminderTasksDue(true);
            if (taskRemindersDue != null && taskRemindersDue.Count == 0)
            {
                ForceOpen = false;
            }
            UpdateForm(taskRemindersDue, refreshColumns);
        }

        #endregion

    }
}
