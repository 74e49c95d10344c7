/*
 * Hosts a TaskBasics view in an editable form and adds two buttons. The full constructor sets up
 * the base layout and hands _btnFinished to ReplaceSaveButton. BindFormData shows and enables the
 * buttons according to the task's state and the user's rights, and Persist saves through the
 * workflow facade. Commands raised by the inner view go on to the form's own listeners, and the
 * buttons close the form with DialogResult Yes or No.
 */
using System;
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
	public class TaskForm : AppEditibleFormBase
	{
		private System.ComponentModel.IContainer components;
		private Panel pnlMain;
		private TaskBasics _TaskBasics;
		private AppButton _btnFinished;
		private AppButton _btnOk;

        public TaskForm() { 
			InitializeComponent();
		}
		
		/// <summary>
		/// InitializeComponentApp runs after the designer code, so the controls already exist. The
		/// buttons are aligned 20 pixels inside the inner view's right edge.
		/// </summary>
		public TaskForm(ApplicationUserContext userContext, DOTask task) : base(userContext, task) {
			InitializeComponent();
            
			InitializeComponentApp();
            SetButtonRightAlignment(_TaskBasics.Right -20);
            ReplaceSaveButton(_btnFinished);

        }

        /// <summary>
        /// Saves the original and current tasks under a wait cursor; the finally block restores the
        /// previous cursor even if the save throws.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject) {

            Cursor holdCursor = Cursor.Current;
            try
            {
				Cursor.Current = Cursors.WaitCursor;
				GetBFWorkflow(CurrentUserContext).SaveTask((DOTask)OriginalDataObject, (DOTask)CurrentDataObject);
                SetStatusSummary(baa.bij.aKS());
            }
            finally {
               Cursor.Current = holdCursor;
            }
        }

        /// <summary>
        /// New tasks show neither button, and the rights checks then enable the buttons. The last
        /// two checks can only hide: a task the user cannot complete loses Complete, and one the
        /// user cannot edit loses _btnOk and turns the form read-only.
        /// </summary>
        protected override void BindFormData(DOBase dataObject) {
            DOTask task = dataObject as DOTask;
            if (task != null)
            {
                if (task.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    _btnOk.Visible = false;
                    _btnFinished.Visible = false;
                }
                else
                { 
                     _btnOk.Visible = true;
                     _btnFinished.Visible = true;
                }
              

                // The own-task rights count only when the current user's OwnerId equals the task's
                // AssigneeId.
                if (HasSecurityRight(SecurityRight.ToolsTasksFunctionsEdit) ||
                    (HasSecurityRight(SecurityRight.ToolsTasksFunctionsEditOwn) &&
                        CurrentUserContext.OwnerId == task.AssigneeId))
                {
                    _btnOk.Enabled = true;

                }
                else
                {
                    _btnOk.Enabled = false;
                }

                if (HasSecurityRight(SecurityRight.ToolsTasksFunctionsDelete) ||
                    (HasSecurityRight(SecurityRight.ToolsTasksFunctionsDeleteOwn) && CurrentUserContext.OwnerId == task.AssigneeId))
                {
                    // The inner view is enabled or disabled only for tasks that are not new; for a
                    // new task it is left as it was.
                    if (CurrentDataObject.PersistenceStatus != ObjectPersistenceStatus.New)
                    {
                        _TaskBasics.Enabled = true;
                    }
                    _btnFinished.Enabled = true;
                }
                else
                {
                    if (CurrentDataObject.PersistenceStatus != ObjectPersistenceStatus.New)
                    {
                        _TaskBasics.Enabled = false;
                    }
                    _btnFinished.Enabled = false;
                }
              
                if (!task.CanUserCompleteTask)
                {
                    _btnFinished.Visible = false;
                }
                if (!task.CanUserEditTask)
                {
                    _btnOk.Visible = false;
                    SetReadOnly();

                }
            }



        }

	
    
        /// <summary>
        /// Re-raises the inner view's command with its original source, so the form's listeners
        /// receive clicks on the linked-object buttons.
        /// </summary>
        void _TaskBasics_CommandInvoked(object source, CommandEventArgs e)
        {
            OnCommandInvoked(source, e);
            
        }

        /// <summary>
        /// The Yes and No results let the caller tell Complete apart from _btnOk, which is wired to
        /// _btnCancel_Click.
        /// </summary>
        void btnFinished_Click(object sender, EventArgs e)
        {

            DialogResult = DialogResult.Yes;
            Close();
        }
        void _btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
           
        }

      

	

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

	
		private void InitializeComponent()
		{
            this.pnlMain = new System.Windows.Forms.Panel();
            this._TaskBasics = new Welvorio.RichClient.MC3Controls.View.Tools.TaskBasics();
            this._btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._btnFinished = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlBottom.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this._btnFinished);
            this.pnlBottom.Location = new System.Drawing.Point(0, 547);
            this.pnlBottom.Size = new System.Drawing.Size(915, 33);
            this.pnlBottom.Controls.SetChildIndex(this._btnFinished, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this._TaskBasics);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 49);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMain.Size = new System.Drawing.Size(915, 498);
            this.pnlMain.TabIndex = 2;
            // 
            // _TaskBasics
            // 
            this._TaskBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TaskBasics.Location = new System.Drawing.Point(3, 3);
            this._TaskBasics.Name = "_TaskBasics";
            this._TaskBasics.Size = new System.Drawing.Size(909, 492);
            this._TaskBasics.TabIndex = 0;
            this._TaskBasics.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this._TaskBasics_CommandInvoked);
            // 
            // _btnOk
            // 
            this._btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._btnOk.Caption = "Delete";
            this._btnOk.Location = new System.Drawing.Point(14, 549);
            this._btnOk.Name = "_btnOk";
            this._btnOk.Size = new System.Drawing.Size(105, 26);
            this._btnOk.TabIndex = 4;
            this._btnOk.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnFinished
            // 
            this._btnFinished.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._btnFinished.Caption = "Complete";
            this._btnFinished.Location = new System.Drawing.Point(497, 3);
            this._btnFinished.Name = "_btnFinished";
            this._btnFinished.Size = new System.Drawing.Size(105, 26);
            this._btnFinished.TabIndex = 5;
            this._btnFinished.Click += new System.EventHandler(this.btnFinished_Click);
            // 
            // TaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 602);
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this.pnlMain);
            this.MinimumSize = new System.Drawing.Size(931, 640);
            this.Name = "TaskForm";
            this.Text = "TaskForm";
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this._btnOk, 0);
            this.pnlBottom.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

	
	}
}
