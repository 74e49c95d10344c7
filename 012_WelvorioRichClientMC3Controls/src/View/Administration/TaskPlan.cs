/*
 * Edits a DOTaskPlan: its name, description, action, calendar color and priority. Bind fills the
 * combo lists from lookup collections and selects the plan's values, keeping IsBinding raised
 * while it does so. Fill reads the controls back into the plan. The action list is filtered by the
 * licensed edition, so which actions can be chosen differs between Standard and other editions.
 */
using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class TaskPlan : AppViewBase
    {
        private AppComboBox cbcContactMth;
        private AppTextBox txtDesc;
        private AppTextBox txtName;
        private AppComboBox cboTaskColor;
        private AppComboBox cboTaskPriority;
        private System.ComponentModel.IContainer components;

        public TaskPlan()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbcContactMth = new AppComboBox();
            this.txtDesc = new AppTextBox();
            this.txtName = new AppTextBox();
            this.cboTaskColor = new AppComboBox();
            this.cboTaskPriority = new AppComboBox();
            this.SuspendLayout();
            // 
            // cbcContactMth
            // 
            this.cbcContactMth.Caption = "Action";
            this.cbcContactMth.Location = new System.Drawing.Point(3, 3);
            this.cbcContactMth.Name = "cbcContactMth";
            this.cbcContactMth.Size = new System.Drawing.Size(420, 24);
            this.cbcContactMth.TabIndex = 0;
            // 
            // txtDesc
            // 
            this.txtDesc.Caption = "Description";
            this.txtDesc.Location = new System.Drawing.Point(3, 63);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(420, 144);
            this.txtDesc.TabIndex = 2;
            this.txtDesc.TextBoxHeight = 142;
            // 
            // txtName
            // 
            this.txtName.Caption = "Name";
            this.txtName.Location = new System.Drawing.Point(3, 33);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(420, 24);
            this.txtName.TabIndex = 1;
            this.txtName.TextBoxHeight = 24;
            // 
            // cboTaskColor
            // 
            this.cboTaskColor.Caption = "Task Color";
            this.cboTaskColor.Location = new System.Drawing.Point(3, 213);
            this.cboTaskColor.Name = "cboTaskColor";
            this.cboTaskColor.Size = new System.Drawing.Size(420, 24);
            this.cboTaskColor.TabIndex = 3;
            // 
            // cboTaskPriority
            // 
            this.cboTaskPriority.Caption = "Task Priority";
            this.cboTaskPriority.Location = new System.Drawing.Point(3, 243);
            this.cboTaskPriority.Name = "cboTaskPriority";
            this.cboTaskPriority.Size = new System.Drawing.Size(420, 24);
            this.cboTaskPriority.TabIndex = 4;
            // 
            // TaskPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.cboTaskColor);
            this.Controls.Add(this.cboTaskPriority);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cbcContactMth);
            this.Name = "TaskPlan";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.cbcContactMth, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtDesc, 0);
            this.Controls.SetChildIndex(this.cboTaskPriority, 0);
            this.Controls.SetChildIndex(this.cboTaskColor, 0);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Binds data into the typed control.
        /// </summary>
        /// <param name="doBase">The DOBase.</param>
        public override void Bind(DOBase doBase)
        {
            // Input that is not a DOTaskPlan is ignored, and IsBinding is not touched.
            DOTaskPlan taskPlan = doBase as DOTaskPlan;
            if (taskPlan != null)
            {
                try
                {
                    // IsBinding stays true while the controls are set, and the finally block
                    // clears it even if a lookup call throws.
                    IsBinding = true;

                    BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

                    txtName.Value = taskPlan.TaskName;
                    txtDesc.Value = taskPlan.TaskDesc;

                    // The filtered lookup items are gathered into a new collection so the combo
                    // shows only the allowed actions.
                    DOBaseCollection plan = new DOBaseCollection();
                    // The Standard edition offers only the work order and financing actions; other
                    // editions the actions the wizard's steps take (general task, e-mail, letter,
                    // export, script).
                    if (CachedLicense.ElbelioEdition == ElbelioEdition.Standard)
                    {
                        plan.Add(bfEnv.SelectLookupInternalCollection(LookupInternalCollection.TaskPlanAction, Guid.Empty, false).GetItems<DOLookupInternal>(c => c.Member == (int)TaskPlanAction.CreateWorkOrder || c.Member == (int)TaskPlanAction.ApplyForFinancing));
                    }
                    else
                    {
                        plan.Add(bfEnv.SelectLookupInternalCollection(LookupInternalCollection.TaskPlanAction, Guid.Empty, false).GetItems<DOLookupInternal>(c => c.Member == (int)TaskPlanAction.CreateGeneralTask || c.Member == (int)TaskPlanAction.SendEmail || c.Member == (int)TaskPlanAction.PrintLetter || c.Member == (int)TaskPlanAction.RunExport || c.Member == (int)TaskPlanAction.ExecuteScript));
                    }
                    cbcContactMth.SetItems(plan);
                    // The action is selected by its enum member number, which matches the Member
                    // values of the lookup entries.
                    cbcContactMth.SelectedMember = (int)taskPlan.Action;

                    // The lists are set before the selections below, since SelectedGuid chooses
                    // among loaded items. The plan's current ids are also passed to the collection
                    // calls.
                    cboTaskColor.SetItems(bfEnv.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.CalendarColor, taskPlan.TaskColorId, true));
                    cboTaskPriority.SetItems(bfEnv.SelectLookupInternalCollection(LookupInternalCollection.Priority, taskPlan.TaskPriorityId, false));

                    cboTaskColor.SelectedGuid = taskPlan.TaskColorId;
                    cboTaskPriority.SelectedGuid = taskPlan.TaskPriorityId;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Fills the DOBase with data from the control.
        /// </summary>
        /// <param name="doBase">The DOBase.</param>
        public override void Fill(DOBase doBase)
        {
            DOTaskPlan taskPlan = doBase as DOTaskPlan;
            if (taskPlan != null)
            {
                // The single name box feeds both Name and TaskName.
                taskPlan.Name = txtName.Value;
                taskPlan.TaskName = txtName.Value;
                taskPlan.TaskDesc = txtDesc.Value;
                // Requires an action to be selected, since the selected lookup entry's Member is
                // cast back to TaskPlanAction.
                DOLookupInternal lkAction = (DOLookupInternal)cbcContactMth.SelectedValue;
                taskPlan.Action = (TaskPlanAction)lkAction.Member;
                // Color and priority are stored as the Guids of the selected entries, the same ids
                // that Bind selects.
                taskPlan.TaskColorId = cboTaskColor.SelectedGuid;
                taskPlan.TaskPriorityId = cboTaskPriority.SelectedGuid;
            }
        }
    }
}
