/*
 * Shows one task for viewing and editing. Bind loads lookup lists and user lists from the company
 * and environment facades, fills the controls from a DOTask, sets the creator, completer and
 * status captions, and builds one clickable button for each linked customer, vehicle, sale,
 * activity or sale product. Fill copies the edited values back into a DOTask. Each list must be
 * loaded before Bind selects a value in it, and IsBinding stays true for the whole of Bind.
 * Clicking a linked-object button raises CommandInvoked with a command and an id, and the hosting
 * TaskForm passes that on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
	public class TaskBasics : AppViewBase
	{
		private Panel panelMain;
		private AppGroupBox grpFirst;
		private AppGroupBox grpSecond;
        /// <summary>
        /// Bind replaces this caption according to the task status; until then it keeps the
        /// designer text "Owner:".
        /// </summary>
        private AppLabel _labelStatic4;
		
        /// <summary>
        /// Shows the creator and creation date, formatted in Bind; it is left untouched when the
        /// task has no creator.
        /// </summary>
        private AppLabel _labelStatic3;
		/// <summary>
		/// Holds the date part of the start date ("Due:"); Fill joins it with the time of day from
		/// _textBox4.
		/// </summary>
		private AppDateTimeBox _combo2;

        private AppComboBox _combo3;
        private AppComboBox _comboReminder;
        /// <summary>
        /// Despite the label-like name, this is the "Assigned to:" combo; it is filled with users
        /// and holds the assignee id.
        /// </summary>
        private AppComboBox _label6;
        private AppLabel _label3;
        private AppLabel _label0a;
        private AppLabel _label0b;
        private AppTextBox _textBoxName;
        private AppTextBox _descriptionBox;
        private AppLabel _label4;
        /// <summary>
        /// Shows the completer and completion date; it is left untouched when the task has no
        /// completer.
        /// </summary>
        private AppLabel _label4b;
        /// <summary>
        /// A time-only picker with no caption, placed beside _combo2; it supplies the time of day
        /// of the start date.
        /// </summary>
        private AppDateTimeBox _textBox4;
        private AppComboBox _combo4;
        private AppComboBox _combo0;
        private AppLabel appLabel1;
        private AppLabel appLabel2;
        /// <summary>
        /// Bind rebuilds this panel for a non-child task with one button per linked object, and
        /// hides it for child tasks.
        /// </summary>
        private Panel pnlTaskObjectButtons;
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// _dataObject and _task refer to the same field; Bind sets it through this property.
		/// </summary>
		private DOTask _dataObject {get { return _task;}  set { _task = value;}} 
        private DOTask _task;



		public TaskBasics() 
		{
			InitializeComponent();			
		}


		/// <summary>
		/// Disposes the designer container only when called with disposing true, then lets the base
		/// class release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Builds the layout: grpFirst, docked at the top, holds the summary fields, and grpSecond
		/// fills the rest with the name, the description and the linked-object button panel.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelMain = new System.Windows.Forms.Panel();
            this.grpSecond = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.pnlTaskObjectButtons = new System.Windows.Forms.Panel();
            this._label4 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._textBoxName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this._descriptionBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.grpFirst = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this._comboReminder = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._textBox4 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this._labelStatic4 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._label4b = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._label3 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._label0a = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._label0b = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._labelStatic3 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._label6 = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._combo2 = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this._combo3 = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._combo4 = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._combo0 = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelMain.SuspendLayout();
            this.grpSecond.SuspendLayout();
            this.grpFirst.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.grpSecond);
            this.panelMain.Controls.Add(this.grpFirst);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(778, 418);
            this.panelMain.TabIndex = 0;
            // 
            // grpSecond
            // 
            this.grpSecond.Controls.Add(this._label4);
            this.grpSecond.Controls.Add(this._textBoxName);
            this.grpSecond.Controls.Add(this._descriptionBox);
            this.grpSecond.Controls.Add(this.pnlTaskObjectButtons);
            this.grpSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSecond.Location = new System.Drawing.Point(0, 167);
            this.grpSecond.Name = "grpSecond";
            this.grpSecond.Size = new System.Drawing.Size(778, 251);
            this.grpSecond.TabIndex = 1;
            this.grpSecond.TabStop = false;
            this.grpSecond.Text = "Details";
            // 
            // pnlTaskObjectButtons
            // 
            this.pnlTaskObjectButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTaskObjectButtons.AutoScroll = true;
            this.pnlTaskObjectButtons.Location = new System.Drawing.Point(160, 196);
            this.pnlTaskObjectButtons.Name = "pnlTaskObjectButtons";
            this.pnlTaskObjectButtons.Size = new System.Drawing.Size(580, 42);
            this.pnlTaskObjectButtons.TabIndex = 3;
            // 
            // _label4
            // 
            this._label4.Caption = "For:";
            this._label4.Location = new System.Drawing.Point(20, 195);
            this._label4.Name = "_label4";
            this._label4.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._label4.Size = new System.Drawing.Size(134, 22);
            this._label4.TabIndex = 2;
            this._label4.TabStop = false;
            // 
            // _textBoxName
            // 
            this._textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxName.Caption = "Activity:";
            this._textBoxName.Location = new System.Drawing.Point(20, 28);
            this._textBoxName.Name = "_textBoxName";
            this._textBoxName.Size = new System.Drawing.Size(720, 22);
            this._textBoxName.TabIndex = 0;
            // 
            // _descriptionBox
            // 
            this._descriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._descriptionBox.Caption = "What to do:";
            this._descriptionBox.Location = new System.Drawing.Point(20, 56);
            this._descriptionBox.Multiline = true;
            this._descriptionBox.Name = "_descriptionBox";
            this._descriptionBox.Size = new System.Drawing.Size(720, 134);
            this._descriptionBox.TabIndex = 1;
            this._descriptionBox.TextBoxHeight = 132;
            // 
            // grpFirst
            // 
            this.grpFirst.Controls.Add(this._comboReminder);
            this.grpFirst.Controls.Add(this._textBox4);
            this.grpFirst.Controls.Add(this._labelStatic4);
            this.grpFirst.Controls.Add(this._label4b);
            this.grpFirst.Controls.Add(this._label3);
            this.grpFirst.Controls.Add(this._label0a);
            this.grpFirst.Controls.Add(this._label0b);
            this.grpFirst.Controls.Add(this._labelStatic3);
            this.grpFirst.Controls.Add(this._label6);
            this.grpFirst.Controls.Add(this._combo2);
            this.grpFirst.Controls.Add(this._combo3);
            this.grpFirst.Controls.Add(this._combo4);
            this.grpFirst.Controls.Add(this._combo0);
            this.grpFirst.Controls.Add(this.appLabel1);
            this.grpFirst.Controls.Add(this.appLabel2);
            this.grpFirst.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFirst.Location = new System.Drawing.Point(0, 0);
            this.grpFirst.Name = "grpFirst";
            this.grpFirst.Size = new System.Drawing.Size(778, 167);
            this.grpFirst.TabIndex = 0;
            this.grpFirst.TabStop = false;
            this.grpFirst.Text = "Task Summary";
            // 
            // _comboReminder
            // 
            this._comboReminder.Caption = "Remind:";
            this._comboReminder.Location = new System.Drawing.Point(400, 140);
            this._comboReminder.Name = "_comboReminder";
            this._comboReminder.Size = new System.Drawing.Size(340, 22);
            this._comboReminder.TabIndex = 14;
            // 
            // _textBox4
            // 
            this._textBox4.Caption = "Text3";
            this._textBox4.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this._textBox4.Location = new System.Drawing.Point(266, 111);
            this._textBox4.Name = "_textBox4";
            this._textBox4.ShowCaption = false;
            this._textBox4.Size = new System.Drawing.Size(94, 21);
            this._textBox4.TabIndex = 13;
            // 
            // _labelStatic4
            // 
            this._labelStatic4.Caption = "Owner:";
            this._labelStatic4.Location = new System.Drawing.Point(400, 56);
            this._labelStatic4.Name = "_labelStatic4";
            this._labelStatic4.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._labelStatic4.Size = new System.Drawing.Size(140, 22);
            this._labelStatic4.TabIndex = 6;
            this._labelStatic4.TabStop = false;
            // 
            // _label4b
            // 
            this._label4b.Location = new System.Drawing.Point(540, 56);
            this._label4b.Name = "_label4b";
            this._label4b.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._label4b.Size = new System.Drawing.Size(200, 22);
            this._label4b.TabIndex = 7;
            this._label4b.TabStop = false;
            // 
            // _label3
            // 
            this._label3.Caption = "Created On:";
            this._label3.Location = new System.Drawing.Point(20, 56);
            this._label3.Name = "_label3";
            this._label3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._label3.Size = new System.Drawing.Size(140, 22);
            this._label3.TabIndex = 2;
            this._label3.TabStop = false;
            // 
            // _label0a
            // 
            this._label0a.Location = new System.Drawing.Point(160, 56);
            this._label0a.Name = "_label0a";
            this._label0a.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._label0a.Size = new System.Drawing.Size(200, 22);
            this._label0a.TabIndex = 3;
            this._label0a.TabStop = false;
            // 
            // _label0b
            // 
            this._label0b.Caption = "Customer:";
            this._label0b.Location = new System.Drawing.Point(400, 28);
            this._label0b.Name = "_label0b";
            this._label0b.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._label0b.Size = new System.Drawing.Size(140, 22);
            this._label0b.TabIndex = 0;
            this._label0b.TabStop = false;
            // 
            // _labelStatic3
            // 
            this._labelStatic3.Location = new System.Drawing.Point(540, 28);
            this._labelStatic3.Name = "_labelStatic3";
            this._labelStatic3.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._labelStatic3.Size = new System.Drawing.Size(200, 22);
            this._labelStatic3.TabIndex = 1;
            this._labelStatic3.TabStop = false;
            // 
            // _label6
            // 
            this._label6.Caption = "Assigned to:";
            this._label6.Location = new System.Drawing.Point(20, 140);
            this._label6.Name = "_label6";
            this._label6.Size = new System.Drawing.Size(340, 22);
            this._label6.TabIndex = 12;
            // 
            // _combo2
            // 
            this._combo2.Caption = "Due:";
            this._combo2.Location = new System.Drawing.Point(20, 112);
            this._combo2.Name = "_combo2";
            this._combo2.Size = new System.Drawing.Size(240, 22);
            this._combo2.TabIndex = 10;
            // 
            // _combo3
            // 
            this._combo3.Caption = "Color:";
            this._combo3.Location = new System.Drawing.Point(400, 84);
            this._combo3.Name = "_combo3";
            this._combo3.Size = new System.Drawing.Size(340, 22);
            this._combo3.TabIndex = 9;
            // 
            // _combo4
            // 
            this._combo4.Caption = "Priority:";
            this._combo4.Location = new System.Drawing.Point(400, 112);
            this._combo4.Name = "_combo4";
            this._combo4.Size = new System.Drawing.Size(340, 22);
            this._combo4.TabIndex = 11;
            // 
            // _combo0
            // 
            this._combo0.Caption = "Status:";
            this._combo0.Location = new System.Drawing.Point(20, 84);
            this._combo0.Name = "_combo0";
            this._combo0.Size = new System.Drawing.Size(340, 22);
            this._combo0.TabIndex = 8;
            // 
            // appLabel1
            // 
            this.appLabel1.Caption = "Type:";
            this.appLabel1.Location = new System.Drawing.Point(20, 28);
            this.appLabel1.Name = "appLabel1";
            this.appLabel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.appLabel1.Size = new System.Drawing.Size(140, 22);
            this.appLabel1.TabIndex = 4;
            this.appLabel1.TabStop = false;
            // 
            // appLabel2
            // 
            this.appLabel2.Location = new System.Drawing.Point(160, 28);
            this.appLabel2.Name = "appLabel2";
            this.appLabel2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.appLabel2.Size = new System.Drawing.Size(200, 22);
            this.appLabel2.TabIndex = 5;
            this.appLabel2.TabStop = false;
            // 
            // TaskBasics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelMain);
            this.Name = "TaskBasics";
            this.Size = new System.Drawing.Size(778, 418);
            this.panelMain.ResumeLayout(false);
            this.grpSecond.ResumeLayout(false);
            this.grpFirst.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Does nothing unless the argument is a DOTask. Every SetItems call comes before the
        /// SelectedGuid assignments further down, so each selection is made against a loaded list.
        /// </summary>
        public override void Bind(DOBase doBase) {
            DOTask task = doBase as DOTask;

            if (task != null) {
                
                try {
                    // Set before any control changes and cleared in the finally block, so
                    // IsBinding reads true for every update made here and is reset even if a
                    // lookup call throws.
                    IsBinding = true;
                    _dataObject = task;
                    BFCompany bfcompany = GetBFCompany(CurrentUserContext);
                    BFEnvironment bfenv = GetBFEnvironment(CurrentUserContext);
                    // The reminder periods are kept in a local because the loop further down
                    // matches ReminderSecs against the same collection that fills the combo.
                    DOBaseCollection remainderTimes = bfenv.SelectLookupInternalCollection(LookupInternalCollection.TaskReminderPeriod, Guid.Empty, false);
                    // Each lookup query receives the task's currently stored id along with the
                    // lookup kind. Only the color list comes from the external lookups, and it
                    // passes true as its last argument.
                    _combo0.SetItems(bfenv.SelectLookupInternalCollection(LookupInternalCollection.TaskStatus, task.TaskStatusId, false));
                    _combo3.SetItems(bfenv.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.TaskColor, task.TaskColorId, true));
                    _combo4.SetItems(bfenv.SelectLookupInternalCollection(LookupInternalCollection.TaskPriority, task.TaskPriorityId, false));
                    _label6.SetItems(bfcompany.SelectUsers(task.AssigneeId, baa.bij.aNb()));
                    _comboReminder.SetItems(remainderTimes);






                    // Skipped when CreatedBy is empty, which leaves the caption as it was. A
                    // contact whose ContactId is empty gives an empty name, while the date is
                    // still formatted in.
                    if (task.CreatedBy != Guid.Empty) {
						DOContact createdBy = (DOContact)bfcompany.SelectUsersAdmin().Get(task.CreatedBy);
                        _labelStatic3.Caption = String.Format(baa.bij.aNC(), createdBy.ContactId  == Guid.Empty ? "" : createdBy.Caption, task.CreatedDate);
                    }
                    _label0a.Caption = task.TaskPlanCaption;
                    appLabel2.Caption = task.TaskTypeCaption;
                    // Only Pending and Completed change the caption. Any other status, or a null
                    // TaskStatus, keeps the previous text, which on a reused control may come from
                    // an earlier Bind.
                    if (task.TaskStatus != null)
                    {
                        if (task.TaskStatus.Member == (int)TaskStatus.Pending)
                        {
                            _labelStatic4.Caption = baa.bij.amT();
                        }
                        else if (task.TaskStatus.Member == (int)TaskStatus.Completed)
                        {
                            _labelStatic4.Caption = baa.bij.aNc();
                        }
                    }
                    // Follows the same pattern as the creator caption, using CompletedBy and
                    // CompletedDate.
                    if (task.CompletedBy != Guid.Empty) {
						DOContact completedBy = (DOContact)bfcompany.SelectUsersAdmin().Get(task.CompletedBy);
                        _label4b.Caption = String.Format(baa.bij.aNC(), completedBy.ContactId == Guid.Empty ? "" : completedBy.Caption, task.CompletedDate);
                    }
                    _combo0.SelectedGuid = task.TaskStatusId;
                    // The same StartDate feeds both pickers: _combo2 shows its date and the
                    // time-only _textBox4 shows its time. Fill joins them again.
                    _combo2.Value = task.StartDate;
                    _textBox4.Value = task.StartDate;
                    _label6.SelectedGuid = task.AssigneeId;
                    _combo3.SelectedGuid = task.TaskColorId;
                    _combo4.SelectedGuid = task.TaskPriorityId;
                    // Selects the reminder whose Member equals ReminderSecs; for example,
                    // ReminderSecs 900 selects the entry with Member 900. If nothing matches, the
                    // selection is not set. If several entries match, the last one wins, because
                    // the loop never stops early.
                    foreach (DOLookupInternal reminder in remainderTimes)
                    {
                        if (task.ReminderSecs == reminder.Member)
                        {
                            _comboReminder.SelectedGuid = reminder.LookupInternalId;
                        }
                    }
                    _textBoxName.Value = task.Name;
                    _descriptionBox.Value = task.Description;
                    // Child tasks show no linked objects, so the "For:" label and the button panel
                    // are hidden.
                    if (task.IsChildTask)
                    {
                        _label4.Visible = false;
                        pnlTaskObjectButtons.Visible = false;
                    }
                    else
                    {
                        _label4.Visible = true;
                        pnlTaskObjectButtons.Visible = true;
                        // Clearing first stops repeated Bind calls from adding buttons on top of
                        // those left by earlier tasks.
                        pnlTaskObjectButtons.Controls.Clear();
                        DOBaseCollection objCollection = new DOBaseCollection();

                        // Sales are added one at a time in a loop, while the other groups are
                        // passed to Add as whole collections. The order of these Add calls sets
                        // the left-to-right order of the buttons.
                        if (task.HasCustomers)
                        {
                            objCollection.Add(task.Customers);
                        }
                        if (task.HasVehicles)
                        {
                            objCollection.Add(task.Vehicles);
                        }

                        if (task.HasSales)
                        {
                            foreach (DOSale sale in task.Sales)
                            {
                                objCollection.Add(sale);
                            }
                        }

						if (task.HasActivities)
						{
							objCollection.Add(task.Activities);
						}

                        if (task.HasSaleProducts)
                        {
                            objCollection.Add(task.SaleProducts);
                        }

                        // This Graphics is used only to measure captions, so that each button can
                        // be sized to its text.
                        Graphics g = CreateGraphics();
                        int xPos = 0;

                        foreach (DOBase obj in objCollection)
                        {

                           
                            // Tag carries the linked object itself; OnToolButtonClicked reads it
                            // back to decide which command to raise.
                            AppButton toolButton = new AppButton
                            {
                                Caption = obj.Caption,
                                Tag = obj
                            };
				  
                            toolButton.Click += OnToolButtonClicked;
                            // The image depends on the object's type. Contacts, sales and sale
                            // products get fixed images, a vehicle gets one chosen by VehicleClass
                            // and an opportunity activity gets one chosen by ActivityType. Any
                            // other type gets no image.
                            if (obj is DOContactBase)
                            {
                                toolButton.SetImage(global::A.B.J());
                            }
                            else if (obj is DOSale || obj is DOSaleProduct)
                            {
                                toolButton.SetImage(global::A.B.aE());
                            }
                            else if (obj is DOVehicle || obj is DOOpportunityActivity)
                            {
                               var vehicle  = obj as DOVehicle;
                               var activity = obj as DOOpportunityActivity;
                               if(vehicle != null)
                               {
                                   toolButton.SetImage(GetVehicleBitmap(vehicle.VehicleClass));
                               }
                               else if(activity != null) 
                               {
                                    toolButton.SetImage(GetOpportunityActivityBitmap(activity.ActivityType));
                               }
                            }

                            
                            SizeF sizef = g.MeasureString(toolButton.Caption, toolButton.Font);
                            // Width is the measured caption width, truncated, plus 36 pixels, and
                            // each next button starts 4 pixels after the previous one. For
                            // example, captions measuring 80.6 and 50.2 give widths 116 and 86,
                            // placed at x = 0 and x = 120.
                            toolButton.Width = (int)sizef.Width + 36;
                            toolButton.Location = new Point(xPos, 0);
                            xPos += toolButton.Width + 4;
                            pnlTaskObjectButtons.Controls.Add(toolButton);

                        }

                    }

                    // For a new task, the create right alone decides whether an assignee can be
                    // picked. For an existing task, the delegate right governs the assignee and
                    // the postpone right governs the due date and time.
                    if (task.PersistenceStatus == ObjectPersistenceStatus.New)
                    {
                        _label6.Enabled = HasSecurityRight(SecurityRight.ToolsTasksFunctionsCreate);
                    }
                    else
                    {
                        _label6.Enabled = HasSecurityRight(SecurityRight.ToolsTasksFunctionsEditDelegate);
                        _combo2.Enabled = HasSecurityRight(SecurityRight.ToolsTasksFunctionsEditPostpone);
                        _textBox4.Enabled = HasSecurityRight(SecurityRight.ToolsTasksFunctionsEditPostpone);
                    }

                    // Runs after the right checks, so a task the user cannot edit stays locked
                    // even when those rights were granted, and one the user can edit is unlocked.
                    grpFirst.Enabled = task.CanUserEditTask;
                    // Name and description sit in grpSecond, outside grpFirst, so they need their
                    // own switch.
                    _textBoxName.Enabled = task.CanUserEditTask;
                    _descriptionBox.Enabled = task.CanUserEditTask;
                }
                finally {
                    IsBinding = false;
                }
            }
        }

		/// <summary>
		/// Copies the control values into the given DOTask, the reverse of Bind; any other object
		/// type is ignored. The creator, completer, plan and type captions are display-only and are
		/// not written back.
		/// </summary>
		public override void Fill(DOBase doBase)
		{

            DOTask task = doBase as DOTask;
            if (task != null) { 
                task.TaskStatusId = _combo0.SelectedGuid;
                // StartDate is rebuilt from two pickers: the date part of _combo2 plus the time of
                // day of _textBox4. For example, a day picked in _combo2 and 14:30 in _textBox4
                // give that day at 14:30.
                task.StartDate = _combo2.Value.Date;
                task.StartDate = task.StartDate.Add(_textBox4.Value.TimeOfDay);
                task.AssigneeId = _label6.SelectedGuid;
                task.TaskColorId = _combo3.SelectedGuid;
                task.TaskPriorityId = _combo4.SelectedGuid;
                // The reminder is stored as the selected lookup's Member value, which mirrors how
                // Bind finds the entry from ReminderSecs.
                var remainder = _comboReminder.SelectedValue as DOLookupInternal;
                task.ReminderSecs = remainder.Member;
                task.Name = _textBoxName.Value;
                task.Description = _descriptionBox.Value;

              

            }
		}

        /// <summary>
        /// Tests the clicked button's Tag against the linked types in a fixed order and raises
        /// CommandInvoked for the first match only. A Tag of any other type raises nothing.
        /// </summary>
        void OnToolButtonClicked(object sender, EventArgs e)
        {
            DOContactBase contact = ((AppButton)sender).Tag as DOContactBase;
            DOVehicle vehicle = ((AppButton)sender).Tag as DOVehicle;
            DOSale sale = ((AppButton)sender).Tag as DOSale;
            DOOpportunityActivity activity = ((AppButton)sender).Tag as DOOpportunityActivity;
            DOSaleProduct product = ((AppButton)sender).Tag as DOSaleProduct;
          

            if (contact != null)
            {
                CommandEventArgs args = new CommandEventArgs(baa.bij.aND(),contact.Id);            
                OnCommandInvoked(this, args);                
                return;
                    
            }
            if (vehicle != null) { 
                 CommandEventArgs args = new CommandEventArgs(baa.bij.EO(), vehicle.Id);
                 OnCommandInvoked(this, args);
                 return;
            }

            if (sale != null) {
                 CommandEventArgs args = new CommandEventArgs(baa.bij.Uv(), sale.Id);
                 OnCommandInvoked(this, args);
                  return;
            }

            if (activity != null)
            {
                // An activity sends the id of its opportunity (OpportId) rather than its own id.
                CommandEventArgs args = new CommandEventArgs(baa.bij.aNd(), activity.OpportId);
                OnCommandInvoked(this, args);
                return;
            }
            if (product != null)
            {
                // A sale product raises the same command as a sale button, and its SaleId means
                // the id sent is that of its sale.
                CommandEventArgs args = new CommandEventArgs(baa.bij.Uv(), product.SaleId);
                OnCommandInvoked(this, args);
                return;
            }
        }
	}
}
