/*
 * Builds a dialog that shows an opportunity activity as one tab, with an ActivityBasics view
 * docked above a FeedbackBasics view, and registers both views with the base form. Each
 * constructor lays out the controls, and SetupControl then wires the views and applies the
 * follow-up security rights. The data-taking constructors then call InitializeComponentApp. Every
 * command from the form or the activity view goes through one handler that shows a wait cursor
 * while the base runs it.
 */
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
	public class OpportunityFeedbackForm : OpportunityActivityFormBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlContent;
		private ActivityBasics viewActivityBasics1;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabActivityForm;
		private FeedbackBasics viewFeedbackBasics1;

		public OpportunityFeedbackForm()
		{
			InitializeComponent();
			SetupControl();
		}

		public OpportunityFeedbackForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity)
			: base(userContext, opportActivity)
		{
			InitializeComponent();
			SetupControl();
            // Keeps the activity view height from before InitializeComponentApp; if that call
            // changes it, the form height moves by the same amount, so 225 turning into 205 takes
            // 20 off Height. The other constructors skip this step.
            var lb1 = viewActivityBasics1.Height;
            InitializeComponentApp();
            if (viewActivityBasics1.Height != lb1)
            {
                var lb2 = viewActivityBasics1.Height - lb1;
                Height = Height + lb2;
            }

		}

		public OpportunityFeedbackForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOVehicle vehicle)
			: base(userContext, opportActivity, vehicle)
		{
			InitializeComponent();
			SetupControl();
			InitializeComponentApp();
		}

		public OpportunityFeedbackForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOContactBase customer)
			: base(userContext, opportActivity, customer)
		{
			InitializeComponent();
			SetupControl();
			InitializeComponentApp();
		}

		/// <summary>
		/// Depends on the views that InitializeComponent creates and assigns them before
		/// InitializeForm gets the current activity. The FollowUp rights apply here too: lacking
		/// FollowUp removes the tab, and lacking only FollowUpUpdate disables it.
		/// </summary>
		private void SetupControl()
		{
			ViewBasicDetails = viewActivityBasics1;
			ViewActivityDetails = viewFeedbackBasics1;

			var currentActivity = (Package.Core.DataObjects.DOOpportunityActivity)CurrentDataObject;
			InitializeForm(currentActivity);

			if (!HasSecurityRight(Package.Core.DataObjects.SecurityRight.FollowUp))
				tabControl.TabPages.Remove(tabActivityForm);
			else if (!HasSecurityRight(Package.Core.DataObjects.SecurityRight.FollowUpUpdate))
			{
				tabActivityForm.Enabled = false;
			}
		}

		private void Form_CommandInvoked(object sender, CommandEventArgs eventArgs)
		{
			OpportunityFollowUpForm_CommandInvoked(sender, eventArgs);
		}

		private void viewActivityBasics1_CommandInvoked(object sender, CommandEventArgs eventArgs)
		{
			OpportunityFollowUpForm_CommandInvoked(sender, eventArgs);
		}

		/// <summary>
		/// Both CommandInvoked handlers end here; the cursor returns to default in finally, even if
		/// InvokeCommandBase fails.
		/// </summary>
		void OpportunityFollowUpForm_CommandInvoked(object sender, CommandEventArgs eventArgs)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				InvokeCommandBase(sender, eventArgs);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adding viewActivityBasics1 after the Fill view docks it first at the top, leaving the
		/// rest to the feedback view; SetChildIndex puts pnlContent at index 0 so its Fill is
		/// docked last.
		/// </summary>
		private void InitializeComponent()
		{
			pnlContent = new System.Windows.Forms.Panel();
			tabControl = new System.Windows.Forms.TabControl();
			tabActivityForm = new System.Windows.Forms.TabPage();
			viewFeedbackBasics1 = new FeedbackBasics();
			viewActivityBasics1 = new ActivityBasics();
			pnlContent.SuspendLayout();
			tabControl.SuspendLayout();
			tabActivityForm.SuspendLayout();
			SuspendLayout();
			// 
			// pnlBottom
			// 
			pnlBottom.Location = new System.Drawing.Point(0, 584);
			pnlBottom.Size = new System.Drawing.Size(564, 33);
			pnlBottom.TabIndex = 3;
			// 
			// pnlContent
			// 
			pnlContent.Controls.Add(tabControl);
			pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlContent.Location = new System.Drawing.Point(0, 49);
			pnlContent.Name = nameof(pnlContent);
			pnlContent.Padding = new System.Windows.Forms.Padding(3);
			pnlContent.Size = new System.Drawing.Size(564, 535);
			pnlContent.TabIndex = 2;
			// 
			// tabControl
			// 
			tabControl.Controls.Add(tabActivityForm);
			tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl.Location = new System.Drawing.Point(3, 3);
			tabControl.Name = nameof(tabControl);
			tabControl.SelectedIndex = 0;
			tabControl.Size = new System.Drawing.Size(558, 529);
			tabControl.TabIndex = 0;
			// 
			// tabActivityForm
			// 
			tabActivityForm.Controls.Add(viewFeedbackBasics1);
			tabActivityForm.Controls.Add(viewActivityBasics1);
			tabActivityForm.Location = new System.Drawing.Point(4, 24);
			tabActivityForm.Name = nameof(tabActivityForm);
			tabActivityForm.Padding = new System.Windows.Forms.Padding(3);
			tabActivityForm.Size = new System.Drawing.Size(550, 501);
			tabActivityForm.TabIndex = 0;
			tabActivityForm.Text = "ACTIVITY_TAB_TEXT";
			tabActivityForm.UseVisualStyleBackColor = true;
			// 
			// viewFeedbackBasics1
			// 
			viewFeedbackBasics1.Dock = System.Windows.Forms.DockStyle.Fill;
			viewFeedbackBasics1.Location = new System.Drawing.Point(3, 228);
			viewFeedbackBasics1.Name = nameof(viewFeedbackBasics1);
			viewFeedbackBasics1.Size = new System.Drawing.Size(544, 270);
			viewFeedbackBasics1.TabIndex = 1;
			// 
			// viewActivityBasics1
			// 
			viewActivityBasics1.Dock = System.Windows.Forms.DockStyle.Top;
			viewActivityBasics1.Location = new System.Drawing.Point(3, 3);
			viewActivityBasics1.Name = nameof(viewActivityBasics1);
			viewActivityBasics1.Size = new System.Drawing.Size(544, 225);
			viewActivityBasics1.TabIndex = 0;
			viewActivityBasics1.CommandInvoked += new CommandInvokedEventHandler(viewActivityBasics1_CommandInvoked);
			// 
			// OpportunityFeedbackForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(564, 639);
			Controls.Add(pnlContent);
			MinimumSize = new System.Drawing.Size(580, 678);
			Name = nameof(OpportunityFeedbackForm);
			Text = "FEEDBACK_FORM_TITLE";
			CommandInvoked += new CommandInvokedEventHandler(Form_CommandInvoked);
			Controls.SetChildIndex(pnlBottom, 0);
			Controls.SetChildIndex(pnlContent, 0);
			pnlContent.ResumeLayout(false);
			tabControl.ResumeLayout(false);
			tabActivityForm.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
