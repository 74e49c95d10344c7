/*
 * Shows the task plans in a list control and turns its buttons and commands into wizard actions.
 * Add and edit set the shared current entity, keep a copy as the original, and jump to the edit
 * step. Delete asks for confirmation first, activate flips the Active flag and saves, and one
 * further command runs a retrospective task generation in a progress dialog. The list is read
 * fresh from the workflow facade after its cache is invalidated. The wizard's Back and Next
 * buttons are hidden, so this step is left through the list actions or the relabelled Cancel
 * button.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Dialog;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class WizardStepTaskPlanList : AppWizardStepBase<DOTaskPlan>
    {
        /// <summary>
        /// List control. All user actions on this step arrive through the events wired to it in
        /// InitializeComponent.
        /// </summary>
        private ListAction listAction = null;
        private IContainer components = null;

        public WizardStepTaskPlanList()
        {
            this.InitializeComponent();
        }

        public WizardStepTaskPlanList(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan) : base(userContext, wizContextTaskPlan)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listAction = new ListAction();
            base.SuspendLayout();
            this.listAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAction.Location = new System.Drawing.Point(0, 0);
            this.listAction.Name = "listAction";
            this.listAction.Size = new System.Drawing.Size(400, 0xd0);
            this.listAction.TabIndex = 0;
            this.listAction.ClickDelete += this.listAction_ClickDelete;
            this.listAction.ClickEdit += this.listAction_ClickEdit;
            this.listAction.LoadList += this.listAction_LoadList;
            this.listAction.ClickActivate += this.listAction_ClickActivate;
            this.listAction.ClickAdd += this.listAction_ClickAdd;
            this.listAction.CommandInvoked += this.listAction_CommandInvoked;
            base.Controls.Add(this.listAction);
            base.Name = "WizardStepTaskPlanList";
            base.Size = new System.Drawing.Size(400, 0xd0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Returns -1 here, where the editing steps return 0.
        /// </summary>
        public override int Close(CancelEventArgs e)
        {
            return -1;
        }

        /// <summary>
        /// Creates a new plan through the facade and stores a copy as OriginalEntity, which the
        /// schedule step later compares against. It sets operation 0 (Add) and navigates to step 1,
        /// the edit step.
        /// </summary>
        private void HandleListActionClickAdd()
        {
            BFWorkflow bFWorkflow = base.GetBFWorkflow(base.CurrentUserContext);
            base.WizContext.CurrentEntity = bFWorkflow.CreateTaskPlan();
            base.WizContext.OriginalEntity = (DOTaskPlan) base.WizContext.CurrentEntity.Copy();
            base.WizContext.CurrentOperationId = 0;
            base.WizContext.OnNavigateWizardStep(1);
        }

        /// <summary>
        /// Same sequence as add, but with the chosen plan and operation 1 (Edit). The copy is taken
        /// before any editing, so OriginalEntity holds the values as they were on entry.
        /// </summary>
        private void HandleListActionClickEdit(DOTaskPlan dataObject)
        {
            base.WizContext.CurrentEntity = dataObject;
            base.WizContext.OriginalEntity = (DOTaskPlan) base.WizContext.CurrentEntity.Copy();
            base.WizContext.CurrentOperationId = 1;
            base.WizContext.OnNavigateWizardStep(1);
        }

        /// <summary>
        /// The confirmation text is formatted with the plan's name, and only a Yes answer deletes.
        /// This method does not reload the list itself.
        /// </summary>
        private void HandleListActionClickDelete(DOTaskPlan dataObject)
        {
            string message = string.Format(dc45.a(0x7bd8), dataObject.Name);
            if (base.ShowMessage(dc45.a(0x3577), message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                BFWorkflow workflow = base.GetBFWorkflow(base.CurrentUserContext);
                workflow.DeleteTaskPlan(dataObject);
            }
        }

        /// <summary>
        /// Inverts Active in place on the passed object and saves it at once, so an active plan
        /// becomes inactive and the reverse. The first argument passed to SaveTaskPlan is null.
        /// </summary>
        private void HandleListActionClickActivate(DOTaskPlan dataObject)
        {
            BFWorkflow bFWorkflow = base.GetBFWorkflow(base.CurrentUserContext);
            dataObject.Active = !dataObject.Active;
            bFWorkflow.SaveTaskPlan(null, dataObject);
        }

        /// <summary>
        /// Invalidating the cache first makes SelectTaskPlansAdmin return current data rather than
        /// an earlier cached set.
        /// </summary>
        private void LoadList()
        {
            BFWorkflow bFWorkflow = base.GetBFWorkflow(base.CurrentUserContext);
            bFWorkflow.InvalidateTaskPlanCache();
            this.listAction.RefreshView(bFWorkflow.SelectTaskPlansAdmin());
        }

        private void listAction_ClickAdd(object sender, EventArgs e)
        {
            this.HandleListActionClickAdd();
        }

        private void listAction_ClickDelete(object sender, DataObjectEventArgs e)
        {
            DOTaskPlan dataObject = e.DataObject as DOTaskPlan;
            if (dataObject != null)
            {
                this.HandleListActionClickDelete(dataObject);
            }
        }

        private void listAction_ClickEdit(object sender, DataObjectEventArgs e)
        {
            DOTaskPlan dataObject = e.DataObject as DOTaskPlan;
            if (dataObject != null)
            {
                this.HandleListActionClickEdit(dataObject);
            }
        }

        private void listAction_ClickActivate(object sender, DataObjectEventArgs e)
        {
            DOTaskPlan dataObject = e.DataObject as DOTaskPlan;
            if (dataObject != null)
            {
                this.HandleListActionClickActivate(dataObject);
            }
        }

        private void listAction_LoadList(object sender, DataObjectEventArgs e)
        {
            this.LoadList();
        }

        /// <summary>
        /// Dispatches on the command text. The add command needs no id. Every other command
        /// requires a non-empty Id, which is used to load the plan again from the facade. A command
        /// other than add that arrives with an empty Id does nothing.
        /// </summary>
        private void listAction_CommandInvoked(object sender, CommandEventArgs e)
        {
            if (e.Command.Equals(dc45.a(0xef0)))
            {
                this.HandleListActionClickAdd();
            }
            else if (e.Id != Guid.Empty)
            {
                BFWorkflow bFWorkflow = base.GetBFWorkflow(base.CurrentUserContext);
                DOTaskPlan existingDataObject = bFWorkflow.SelectTaskPlan(e.Id);
                if (e.Command.Equals(dc45.a(0x1c32)))
                {
                    this.HandleListActionClickEdit(existingDataObject);
                }
                else if (e.Command.Equals(dc45.a(0x5005)))
                {
                    // On this path the list is reloaded after the delete handler returns, whether
                    // or not the user confirmed.
                    this.HandleListActionClickDelete(existingDataObject);
                    this.LoadList();
                }
                else if (e.Command.Equals(dc45.a(0xfbcb)))
                {
                    // The progress dialog gets the freshly loaded plan and
                    // GenerateTasksRetrospectively as the work to run. The using block disposes
                    // the dialog once ShowDialog returns.
                    DOProgressMetaData data2 = new DOProgressMetaData {
                        Name = dc45.a(0xfbfe),
                        Description = string.Format(dc45.a(0xfbe4), existingDataObject.Name),
                        DataObject = existingDataObject,
                        ProcessMonitorDelegate = new ProcessMonitorDelegate(bFWorkflow.GenerateTasksRetrospectively)
                    };
                    using (ProcessMonitorDialog dialog = new ProcessMonitorDialog(base.CurrentUserContext, data2))
                    {
                        dialog.ShowDialog(this);
                    }
                }
            }
        }

        public override string StepTitle
        {
            get
            {
                return dc45.a(0xfc59);
            }
        }

        /// <summary>
        /// Hides Back and Next and changes the Cancel caption, leaving the list actions as the way
        /// forward.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            base.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            base.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            base.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, dc45.a(0x24cf));
        }

        /// <summary>
        /// Sets up the view and loads the data before the step is shown. It then selects the
        /// current entity, so the plan last made current, for example one just edited, is selected
        /// again when the list comes back.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            this.listAction.InitializeView(base.CurrentUserContext, ViewDefinitionSource.VehicleClass, dc45.a(0xfb87), null);
            this.LoadList();
            this.listAction.SelectedObject = base.WizContext.CurrentEntity;
        }
    }
}
