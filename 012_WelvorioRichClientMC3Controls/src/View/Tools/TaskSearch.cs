/*
 * Shows a task grid and lets the user open the record linked to the highlighted task. The first
 * call to PopulateForm sets up the user context and the grid's view definition, and
 * viewInitialized makes that setup happen only once. Every call then reads the hosting form's
 * current data object, runs a new search and refreshes the grid. With no hosting AppFormBase, it
 * falls back to this view's own context and the user's tasks. Button clicks go through OpenLinked,
 * and commands raised by the grid are passed on unchanged.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// The task list of the task viewer: the tasks of the hosting form's record (a vehicle, a sale
    /// or a customer), or the user's own tasks, through BFWorkflow.SearchTasks. Its buttons raise
    /// the commands that open the highlighted task's contact, vehicle or sale, with that id.
    /// </summary>
    public class TaskSearch : AppViewBase
    {
        /// <summary>
        /// The command names raised by the three buttons; each one carries the linked record's id
        /// as its argument.
        /// </summary>
        public const string CommandContactView = "CMD_CONTACT_VIEW";
        public const string CommandVehicleView = "CMD_VEHICLE_VIEW";
        public const string CommandSaleView = "CMD_SALE_VIEW";

        private ViewContainer vcrTasks;
        private Panel pnlButtons;
        private AppButton btnContact;
        private AppButton btnVehicle;
        private AppButton btnSale;
        public AppButton btnCancel;
        /// <summary>
        /// Set after the first PopulateForm, so Initialize and InitializeView never run twice on
        /// the same control.
        /// </summary>
        private bool viewInitialized;

        public TaskSearch()
        {
            InitializeComponent();
            btnCancel.Visible = false;
        }

        /// <summary>Shows the Cancel button, which closes the hosting form.</summary>
        public bool ShowCancel
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; }
        }

        /// <summary>Searches the tasks of the hosting form's record, or the user's own tasks.</summary>
        public void PopulateForm()
        {
            AppFormBase form = FindForm() as AppFormBase;
            if (!viewInitialized)
            {
                // A hosting AppFormBase supplies the user context; otherwise the context this view
                // already holds is reused.
                Initialize(form != null ? form.CurrentUserContext : CurrentUserContext);
                vcrTasks.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, ViewDefinitions.TaskSearch, null);
                viewInitialized = true;
            }
            DOBase related = form != null ? form.CurrentDataObject : null;
            DOVehicle vehicle = related as DOVehicle;
            DOSale sale = related as DOSale;
            DOContactBase customer = related as DOContactBase;
            // An employee is not a customer here. A form showing an employee has no vehicle or
            // sale, so it falls through to the user's own tasks.
            if (customer != null && customer.ContactType == ContactType.Employee)
            {
                customer = null;
            }
            // The assignee filter applies only when there is no record. For example, a form on
            // sale S searches by S with an empty assignee, while no form searches by the user's
            // OwnerId alone.
            Guid assigneeId = (vehicle == null && sale == null && customer == null) ? CurrentUserContext.OwnerId : Guid.Empty;
            DOBaseCollection tasks = GetBFWorkflow(CurrentUserContext).SearchTasks(Guid.Empty, Guid.Empty, string.Empty,
                GeneralConstants.MinimumDate, GeneralConstants.MaximumDate,
                vehicle != null ? vehicle.Id : Guid.Empty, sale != null ? sale.Id : Guid.Empty, customer != null ? customer.Id : Guid.Empty,
                assigneeId, TaskReminderPeriod.SearchAll);
            vcrTasks.RefreshView(tasks);
        }

        /// <summary>
        /// Raises nothing when no row is highlighted, the row is not a DOTask, or the chosen link
        /// is Guid.Empty; for example, a task with no sale makes the Sale button do nothing.
        /// </summary>
        private void OpenLinked(string command, Func<DOTask, Guid> linkedId)
        {
            DOTask task = vcrTasks.GetHighlightedObject() as DOTask;
            if (task != null && linkedId(task) != Guid.Empty)
            {
                OnCommandInvoked(this, new CommandEventArgs(command, linkedId(task)));
            }
        }

        private void btnContact_Click(object sender, EventArgs e)
        {
            OpenLinked(CommandContactView, task => task.Contact1Id);
        }

        private void btnVehicle_Click(object sender, EventArgs e)
        {
            OpenLinked(CommandVehicleView, task => task.Vehicle1Id);
        }

        private void btnSale_Click(object sender, EventArgs e)
        {
            OpenLinked(CommandSaleView, task => task.Sale1Id);
        }

        private void vcrTasks_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void InitializeComponent()
        {
            this.vcrTasks = new ViewContainer();
            this.pnlButtons = new Panel();
            this.btnContact = new AppButton();
            this.btnVehicle = new AppButton();
            this.btnSale = new AppButton();
            this.btnCancel = new AppButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.vcrTasks.BorderStyle = BorderStyle.FixedSingle;
            this.vcrTasks.Dock = DockStyle.Fill;
            this.vcrTasks.Name = "vcrTasks";
            this.vcrTasks.CommandInvoked += new CommandInvokedEventHandler(this.vcrTasks_CommandInvoked);
            this.btnContact.Caption = "Contact";
            this.btnContact.Location = new System.Drawing.Point(3, 3);
            this.btnContact.Size = new System.Drawing.Size(80, 24);
            this.btnContact.Click += new EventHandler(this.btnContact_Click);
            this.btnVehicle.Caption = "Vehicle";
            this.btnVehicle.Location = new System.Drawing.Point(89, 3);
            this.btnVehicle.Size = new System.Drawing.Size(80, 24);
            this.btnVehicle.Click += new EventHandler(this.btnVehicle_Click);
            this.btnSale.Caption = "Sale";
            this.btnSale.Location = new System.Drawing.Point(175, 3);
            this.btnSale.Size = new System.Drawing.Size(80, 24);
            this.btnSale.Click += new EventHandler(this.btnSale_Click);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Caption = "&Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(790, 3);
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.pnlButtons.Controls.Add(this.btnContact);
            this.pnlButtons.Controls.Add(this.btnVehicle);
            this.pnlButtons.Controls.Add(this.btnSale);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Size = new System.Drawing.Size(878, 31);
            this.Controls.Add(this.vcrTasks);
            this.Controls.Add(this.pnlButtons);
            this.Name = "TaskSearch";
            this.Size = new System.Drawing.Size(878, 516);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
