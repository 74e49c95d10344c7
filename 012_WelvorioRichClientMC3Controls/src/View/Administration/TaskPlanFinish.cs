/*
 * Edits the finishing settings of a task plan: who it is assigned to, its reminder, and whether it
 * completes automatically. Bind loads the combos from company users and environment lookups, picks
 * selections from the DOTaskPlan, then calls UpdateControlStates. Fill copies the selections back.
 * The IsBinding flag is held true for the whole of Bind so the ValueChanged handlers do not
 * recompute control states while items are being loaded. The role combo can hold either users or
 * role lookups, and the type of its selected value decides whether the assignee combo is used at
 * all.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Welvorio.Utilities.Common.Constants;
using GarveRo.Core.Common;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class TaskPlanFinish : AppViewBase
	{
		private AppCheckBox autoCompleteCheckBox;
		/// <summary>
		/// Holds user items and, for service reference dates, two role lookup items; whether its
		/// selected value is a DOContact or a DOLookupInternal decides how Fill stores the
		/// assignment.
		/// </summary>
		private AppComboBox assigneeRoleComboBox;
		/// <summary>
		/// Only meaningful when the role combo selects a role lookup; in every other case
		/// UpdateControlStates disables it and clears its selection.
		/// </summary>
		private AppComboBox assigneeComboBox;
		private AppComboBox reminderComboBox;

		//Required by the Visual Designer
		private IContainer components;

		public TaskPlanFinish()
		{
			//This call is required by the Visual Designer.
			this.Initialize();
		}

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void Initialize() 
		{
			this.autoCompleteCheckBox = new AppCheckBox();
			this.assigneeRoleComboBox = new AppComboBox();
			this.assigneeComboBox = new AppComboBox();
			this.reminderComboBox = new AppComboBox();
			// Layout is suspended while the children are positioned and resumed once at the end,
			// so the control is not relaid out after every property set.
			this.SuspendLayout();
			
			this.autoCompleteCheckBox.Caption = StringId.TaskPlanPageDefinitionAutoComplete;
			this.autoCompleteCheckBox.Location = new System.Drawing.Point(143, 93);
			this.autoCompleteCheckBox.Name = StringId.TaskPlanPageDefinitionAutoCompleteControlName;
			this.autoCompleteCheckBox.Size = new System.Drawing.Size(288, 32);
			this.autoCompleteCheckBox.TabIndex = 4;
			this.assigneeRoleComboBox.Caption = StringId.TaskPlanPageDefinitionAssigneeRole;
			this.assigneeRoleComboBox.Location = new System.Drawing.Point(3, 3);
			this.assigneeRoleComboBox.Name = StringId.TaskPlanPageDefinitionAssigneeRoleControlName;
			this.assigneeRoleComboBox.Size = new System.Drawing.Size(420, 24);
			this.assigneeRoleComboBox.TabIndex = 5;
			this.assigneeRoleComboBox.ValueChanged += new EventHandler(this.AssigneeRoleComboBox_ValueChanged);
			this.assigneeComboBox.Caption = StringId.TaskPlanPageDefinitionAssignee;
			this.assigneeComboBox.Location = new System.Drawing.Point(3, 33);
			this.assigneeComboBox.Name = StringId.TaskPlanPageDefinitionAssigneeControlName;
			this.assigneeComboBox.Size = new System.Drawing.Size(420, 24);
			this.assigneeComboBox.TabIndex = 6;
			this.assigneeComboBox.ValueChanged += new EventHandler(AssigneeComboBox_ValueChanged);
			this.reminderComboBox.Caption = StringId.TaskPlanPageDefinitionReminder;
			this.reminderComboBox.Location = new System.Drawing.Point(3, 63);
			this.reminderComboBox.Name = StringId.TaskPlanPageDefinitionReminderControlName;
			this.reminderComboBox.Size = new System.Drawing.Size(420, 24);
			this.reminderComboBox.TabIndex = 16;
			
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.Controls.Add(this.reminderComboBox);
			this.Controls.Add(this.assigneeComboBox);
			this.Controls.Add(this.autoCompleteCheckBox);
			this.Controls.Add(this.assigneeRoleComboBox);
			this.Name = StringId.TaskPlanPageDefinitionFinish;
			this.Size = new System.Drawing.Size(560, 313);
			// Each call moves its control to index 0, so after the four calls the order is
			// reminder, assignee, auto-complete, role, with the reminder combo frontmost.
			this.Controls.SetChildIndex(this.assigneeRoleComboBox, 0);
			this.Controls.SetChildIndex(this.autoCompleteCheckBox, 0);
			this.Controls.SetChildIndex(this.assigneeComboBox, 0);
			this.Controls.SetChildIndex(this.reminderComboBox, 0);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Does nothing unless given a DOTaskPlan, and the order matters: item lists must be set
		/// before selections, and selections must be made before UpdateControlStates reads them.
		/// </summary>
		public override void Bind(DOBase doBase) 
		{
			DOTaskPlan doTaskPlan = doBase as DOTaskPlan;
						
			if (doTaskPlan != null)
			{
				try
				{
					// Suppresses the ValueChanged handlers while items and selections change; the
					// finally block clears the flag even if a facade call throws.
					IsBinding = true;
					
					BFCompany bfCompany = this.GetBFCompany(CurrentUserContext);
					BFEnvironment bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
						
					// Both combos get their own list from separate calls with the same arguments,
					// so at this point they start with the same user items.
					assigneeRoleComboBox.SetItems(bfCompany.SelectUsers(doTaskPlan.AssigneeId, StringId.GeneralFieldUserName));
					assigneeComboBox.SetItems(bfCompany.SelectUsers(doTaskPlan.AssigneeId, StringId.GeneralFieldUserName));

					// For example, a plan whose ReferenceDate is ServiceAppointment gets the
					// technician and service writer role entries at positions 1 and 2, after the
					// first user item. Any other reference date leaves the role combo with users
					// only, so a stored role can then no longer be selected.
					if ((doTaskPlan.ReferenceDate == TaskPlanReferenceDate.ServiceAppointment) || (doTaskPlan.ReferenceDate == TaskPlanReferenceDate.ServiceWorkOrderPlannedComplete))
					{
						assigneeRoleComboBox.InsertItem(1, bfEnvironment.SelectLookupInternal(LookupInternalCollection.TaskRole, (int)LookupInternal.TaskRole.ServiceTechnician));
						assigneeRoleComboBox.InsertItem(2, bfEnvironment.SelectLookupInternal(LookupInternalCollection.TaskRole, (int)LookupInternal.TaskRole.ServiceServiceWriter));
					}

					// A stored role is restored only if it is present in the list. Otherwise, a
					// plan assigned directly to a user shows that user in the role combo with the
					// assignee combo cleared. If neither branch matches, no selection is made
					// here.
					if (doTaskPlan.AssigneeRoleId != Guid.Empty && assigneeRoleComboBox.Contains(doTaskPlan.AssigneeRoleId))
					{
						assigneeRoleComboBox.SelectedGuid = doTaskPlan.AssigneeRoleId;
						assigneeComboBox.SelectedGuid = doTaskPlan.AssigneeId;
					}
					else if (assigneeRoleComboBox.Contains(doTaskPlan.AssigneeId))
					{
						assigneeRoleComboBox.SelectedGuid = doTaskPlan.AssigneeId;
						assigneeComboBox.SelectedGuid = Guid.Empty;
					}

					DOBaseCollection reminders = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TaskReminder, Guid.Empty, false);
						
					reminderComboBox.SetItems(reminders);

					// Picks the lookup whose Member equals the stored seconds; for example,
					// ReminderSecs of 900 selects the entry with Member 900. If several entries
					// match, the last one wins. If none matches, the combo keeps whatever
					// selection SetItems left.
					foreach(DOLookupInternal reminder in reminders)
					{
						if(doTaskPlan.ReminderSecs == reminder.Member)
						{
							reminderComboBox.SelectedGuid = reminder.LookupInternalId;
						}
					}
					
					// The auto-complete option only applies to the two checklist actions. For any
					// other action it is hidden and unchecked, which matches Fill writing
					// TaskCompletionAutoMethod.None.
					if ((doTaskPlan.Action == TaskPlanAction.FinanceContractChecklist) || (doTaskPlan.Action == TaskPlanAction.ServiceChecklist))
					{
						autoCompleteCheckBox.Visible = true;
						autoCompleteCheckBox.Value = doTaskPlan.AutoMethod == TaskCompletionAutoMethod.ChecklistItemCompletion;
					}
					else
					{
						autoCompleteCheckBox.Visible = false;
						autoCompleteCheckBox.Value = false;
					}
				}
				finally
				{
					IsBinding = false;
				}

				// Runs only after a bind that did not throw, with IsBinding already false, so the
				// enabled states reflect the final selections.
				UpdateControlStates();
			}
		}

		/// <summary>
		/// Reverses Bind. The role combo's selected value type decides the stored pair: a DOContact
		/// gives a direct user with no role, a DOLookupInternal gives the role plus the assignee
		/// combo's user, and no selection clears both ids.
		/// </summary>
		public override void Fill(DOBase doBase) 
		{
			DOTaskPlan doTaskPlan = doBase as DOTaskPlan;
						
			if (doTaskPlan != null)
			{
				DOContact contact = assigneeRoleComboBox.SelectedValue as DOContact;
				DOLookupInternal doLookupInternal = assigneeRoleComboBox.SelectedValue as DOLookupInternal;
						
				if (contact != null)
				{
					doTaskPlan.AssigneeRoleId = Guid.Empty;
					doTaskPlan.AssigneeId = contact.ContactId;
				}
				else if (doLookupInternal != null)
				{
					doTaskPlan.AssigneeRoleId = doLookupInternal.LookupInternalId;
					doTaskPlan.AssigneeId = assigneeComboBox.SelectedGuid;
				}
				else
				{
					doTaskPlan.AssigneeId = Guid.Empty;
					doTaskPlan.AssigneeRoleId = Guid.Empty;
				}

				DOLookupInternal reminder = reminderComboBox.SelectedValue as DOLookupInternal;
				// The stored seconds are the Member of the selected reminder lookup, the same
				// value Bind matched against.
				doTaskPlan.ReminderSecs = reminder.Member;
					
				// Non-checklist actions always store TaskCompletionAutoMethod.None, whatever the
				// hidden check box holds.
				if ((doTaskPlan.Action == TaskPlanAction.FinanceContractChecklist) || (doTaskPlan.Action == TaskPlanAction.ServiceChecklist))
				{
					doTaskPlan.AutoMethod = autoCompleteCheckBox.Value ? TaskCompletionAutoMethod.ChecklistItemCompletion : TaskCompletionAutoMethod.None;
				}
				else
				{
					doTaskPlan.AutoMethod = TaskCompletionAutoMethod.None;
				}
			}
		}

		/// <summary>
		/// Both ValueChanged handlers ignore changes raised during Bind; the single
		/// UpdateControlStates call at the end of Bind covers them.
		/// </summary>
		private void AssigneeRoleComboBox_ValueChanged(object sender, EventArgs e)
		{
			if (!IsBinding)
			{
				UpdateControlStates();
			}
		}

		private void AssigneeComboBox_ValueChanged(object sender, EventArgs e)
		{
			if (!IsBinding)
			{
				UpdateControlStates();
			}
		}

		/// <summary>
		/// True when either combo selects a contact whose id is neither empty nor
		/// GeneralConstants.ServerUserId. The role combo is checked first, so a real user there is
		/// enough even when the assignee combo is empty.
		/// </summary>
		private bool IsUserAssigned()
		{
			DOContact assgineeRoleContact = assigneeRoleComboBox.SelectedValue as DOContact;
			DOContact assigneeContact = assigneeComboBox.SelectedValue as DOContact;
					
			if ((assgineeRoleContact != null) && (assgineeRoleContact.ContactId != Guid.Empty) && (assgineeRoleContact.ContactId != GeneralConstants.ServerUserId))
			{
				return true;
			}
			else if ((assigneeContact != null) && (assigneeContact.ContactId != Guid.Empty) && (assigneeContact.ContactId != GeneralConstants.ServerUserId))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Derives enabled states from the current selections. The assignee combo is live only for
		/// a role lookup. The reminder combo and the visible auto-complete box are live only when
		/// IsUserAssigned holds.
		/// </summary>
		private void UpdateControlStates()
		{
			if (assigneeRoleComboBox.SelectedValue is DOLookupInternal)
			{
				assigneeComboBox.Enabled = true;
			}
			else
			{
				assigneeComboBox.Enabled = false;
				// Clearing the assignee here means that after a user is picked directly in the
				// role combo, Fill cannot carry over a stale assignee.
				assigneeComboBox.SelectedGuid = Guid.Empty;
			}

			if (IsUserAssigned())
			{
				reminderComboBox.Enabled = true;

				if (autoCompleteCheckBox.Visible)
				{
					autoCompleteCheckBox.Enabled = true;
				}
			}
			else
			{
				reminderComboBox.Enabled = false;
				// Without a real user the reminder falls back to its first item, so Fill then
				// stores that item's Member.
				reminderComboBox.SelectedIndex = 0;
				
				if (autoCompleteCheckBox.Visible)
				{
					autoCompleteCheckBox.Enabled = false;

					// When the assignment is the server user, auto-complete is forced on while its
					// box is disabled. For example, if the role combo selects
					// GeneralConstants.ServerUserId, the box shows checked and Fill stores
					// ChecklistItemCompletion. Any other unassigned case forces it off.
					if (assigneeRoleComboBox.SelectedGuid == GeneralConstants.ServerUserId || assigneeComboBox.SelectedGuid == GeneralConstants.ServerUserId)
					{
						autoCompleteCheckBox.Value = true;
					}
					else
					{
						autoCompleteCheckBox.Value = false;
					}
				}
			}
		}
	}
}
