/*
 * Builds the user role wizard from a form, a context that creates steps by id, and an edit step,
 * plus the command ids and texts used by the list step. The form passes a new
 * WizardContextUserRole to its base. The context starts on the list step and builds a new step
 * object for each id. The edit step saves the role and returns the list step's id. StepId values
 * double as the integers that CreateStep, FirstStepId, Next and Close exchange.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Desktop.Administration.UserRole
{
    /// <summary>
    /// The user role wizard that the contact lookups form opens: the list of user roles
    /// (WizardStepUserRoleList), then the edit step for one role.
    /// </summary>
    public class WizardUserRole : AppWizardBase<DOLookupExternal>
    {
        public WizardUserRole()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each wizard gets its own context for the given user and vehicle class.
        /// </summary>
        public WizardUserRole(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextUserRole(userContext, vehicleClass))
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = "Manage User Roles";
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardUserRole";
        }
    }

    /// <summary>The user role wizard's steps: the list, then the edit step it navigates to.</summary>
    public class WizardContextUserRole : AppWizardContextBase<DOLookupExternal>
    {
        public WizardContextUserRole(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass)
        {
        }

        /// <summary>
        /// Ids outside StepId return null.
        /// </summary>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepUserRoleList(CurrentUserContext, this);
                case (int)StepId.EntityEdit:
                    return new WizardStepUserRoleEdit(CurrentUserContext, this);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The wizard opens on EntityList, which is 0.
        /// </summary>
        protected override int FirstStepId
        {
            get { return (int)StepId.EntityList; }
        }

        /// <summary>
        /// EntityList is 0 and EntityEdit is 1. Reordering these members changes the ids that the
        /// steps return.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit
        }

        public enum OperationId
        {
            Add,
            Edit
        }
    }

    /// <summary>Edit step: binds the current role to the user role view and saves it on Done.</summary>
    public class WizardStepUserRoleEdit : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// The role editor, docked to fill the step.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.UserRole viewUserRole;

        public WizardStepUserRoleEdit()
        {
            InitializeComponent();
        }

        public WizardStepUserRoleEdit(ApplicationUserContext userContext, WizardContextUserRole wizContextUserRole)
            : base(userContext, wizContextUserRole)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.viewUserRole = new Welvorio.RichClient.MC3Controls.View.Administration.UserRole();
            this.SuspendLayout();
            this.viewUserRole.Dock = DockStyle.Fill;
            this.viewUserRole.Name = "viewUserRole";
            this.viewUserRole.TabIndex = 0;
            this.Controls.Add(this.viewUserRole);
            this.Name = "WizardStepUserRoleEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);
        }

        public override string StepTitle
        {
            get { return "User Role"; }
        }

        /// <summary>
        /// Back is disabled and Next shows the Done text, so Next acts as the save button. The view
        /// is initialized before the current role is bound to it.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, GlobalTextsAdmin.Done());
            this.viewUserRole.Initialize(this.CurrentUserContext);
            this.viewUserRole.Bind(this.WizContext.CurrentEntity);
        }

        /// <summary>
        /// The view's edits are copied into the current role before it is saved. The list step's id
        /// is then returned.
        /// </summary>
        public override int Next()
        {
            this.viewUserRole.Fill(this.WizContext.CurrentEntity);
            // Null is passed as the original entity, so the save receives only the current role.
            this.GetBFEnvironment(this.CurrentUserContext).SaveLookupExternal(null, this.WizContext.CurrentEntity);
            return (int)WizardContextUserRole.StepId.EntityList;
        }

        /// <summary>
        /// Closing returns the list step's id without filling or saving the view.
        /// </summary>
        public override int Close(CancelEventArgs e)
        {
            return (int)WizardContextUserRole.StepId.EntityList;
        }
    }

    /// <summary>
    /// Commands of the user role list: Add, and the commands its grid raises when a row is opened
    /// (edit) or deleted.
    /// </summary>
    internal static class CommandId
    {
        public const string Add = "Add";
        /// <summary>
        /// Built from the LookupExternal target with no context, so it names the row-select command
        /// for lookup rows.
        /// </summary>
        public static readonly string Edit = ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.LookupExternal, NavigationContainerTargetObjectContext.None);
        public static readonly string Delete = ViewCommandHelper.TargetObjectRowDeleteCommand(NavigationContainerTargetObject.LookupExternal, NavigationContainerTargetObjectContext.None);
    }

    /// <summary>Texts of the user role list, whose resource file is not in the source: each text holds what its callers show.</summary>
    internal static class DisplayText
    {
        public static string Management_UserRoleList_EditCaption => "User roles";
        /// <summary>
        /// A format text in which {0} takes the value supplied by the caller.
        /// </summary>
        public static string Management_UserRoleList_DeleteConfirmationText => "Delete {0}?";
        public static string Management_UserRoleList_DeleteConfirmationCaption => "Confirm delete";
        public static string WA_Close => "Close";
        public static string WA_Save => "Save";
        public static string WT_ConstructionTypes_Edit => "Construction types";
        public static string Administration_EditSaleProduct => "Edit sale product";
    }
}
