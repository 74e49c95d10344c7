/*
 * Builds a dialog that shows an opportunity activity as one tab, with an ActivityBasics view
 * docked above a FollowUpBasics view, and passes both views to the base form. Construction runs
 * InitializeComponent for the layout and SetupControl to register the views and enforce the
 * follow-up rights. Constructors that take data then call InitializeComponentApp. Commands from
 * the form and from the activity view share one handler that wraps the base call in a wait cursor.
 */
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
	public class OpportunityFollowUpForm : OpportunityActivityFormBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlContent;
		private ActivityBasics viewActivityBasics1;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabActivityForm;
		private FollowUpBasics viewFollowUpBasics1;

		public OpportunityFollowUpForm()
		{
			InitializeComponent();
			SetupControl();
		}

		public OpportunityFollowUpForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity)
			: base(userContext, opportActivity)
		{
			InitializeComponent();
			SetupControl();
            // Captures the activity view height so any change made by InitializeComponentApp is
            // added to the form height; 225 rising to 250 adds 25, so the follow-up view keeps its
            // former space. Only this constructor does it.
            var lb1 = viewActivityBasics1.Height;
            InitializeComponentApp();
            if (viewActivityBasics1.Height != lb1)
            {
                var lb2 = viewActivityBasics1.Height - lb1;
                Height = Height + lb2;
            }

		}

		public OpportunityFollowUpForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOVehicle vehicle)
			: base(userContext, opportActivity, vehicle)
		{
			InitializeComponent();
			SetupControl();
			InitializeComponentApp();
		}

		public OpportunityFollowUpForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOContactBase customer)
			: base(userContext, opportActivity, customer)
		{
			InitializeComponent();
			SetupControl();
			InitializeComponentApp();
		}

		/// <summary>
		/// Needs the views from InitializeComponent, since it sets them on the base before
		/// InitializeForm receives the current activity. A user without FollowUp loses the tab; a
		/// user with FollowUp but without FollowUpUpdate sees it disabled.
		/// </summary>
		private void SetupControl()
		{
			ViewBasicDetails = viewActivityBasics1;
			ViewActivityDetails = viewFollowUpBasics1;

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
		/// Reached from both CommandInvoked subscriptions; finally resets the default cursor even
		/// when InvokeCommandBase throws.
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
		/// viewActivityBasics1 goes in after the Fill view, so it docks first at the top and the
		/// follow-up view fills the remainder; SetChildIndex brings pnlContent to index 0 so its
		/// Fill is docked last.
		/// </summary>
		private void InitializeComponent()
		{
			pnlContent = new System.Windows.Forms.Panel();
			tabControl = new System.Windows.Forms.TabControl();
			tabActivityForm = new System.Windows.Forms.TabPage();
			viewFollowUpBasics1 = new FollowUpBasics();
			viewActivityBasics1 = new ActivityBasics();
			pnlContent.SuspendLayout();
			tabControl.SuspendLayout();
			tabActivityForm.SuspendLayout();
			SuspendLayout();
			// 
			// pnlBottom
			// 
			pnlBottom.Location = new System.Drawing.Point(0, 528);
			pnlBottom.Size = new System.Drawing.Size(564, 31);
			pnlBottom.TabIndex = 3;
			// 
			// pnlContent
			// 
			pnlContent.Controls.Add(tabControl);
			pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlContent.Location = new System.Drawing.Point(0, 49);
			pnlContent.Name = nameof(pnlContent);
			pnlContent.Padding = new System.Windows.Forms.Padding(3);
			pnlContent.Size = new System.Drawing.Size(564, 479);
			pnlContent.TabIndex = 2;
			// 
			// tabControl
			// 
			tabControl.Controls.Add(tabActivityForm);
			tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl.Location = new System.Drawing.Point(3, 3);
			tabControl.Name = nameof(tabControl);
			tabControl.SelectedIndex = 0;
			tabControl.Size = new System.Drawing.Size(558, 473);
			tabControl.TabIndex = 0;
			// 
			// tabActivityForm
			// 
			tabActivityForm.Controls.Add(viewFollowUpBasics1);
			tabActivityForm.Controls.Add(viewActivityBasics1);
			tabActivityForm.Location = new System.Drawing.Point(4, 24);
			tabActivityForm.Name = nameof(tabActivityForm);
			tabActivityForm.Padding = new System.Windows.Forms.Padding(3);
			tabActivityForm.Size = new System.Drawing.Size(550, 445);
			tabActivityForm.TabIndex = 0;
			tabActivityForm.Text = "ACTIVITY_TAB_TEXT";
			tabActivityForm.UseVisualStyleBackColor = true;
			// 
			// viewFollowUpBasics1
			// 
			viewFollowUpBasics1.Dock = System.Windows.Forms.DockStyle.Fill;
			viewFollowUpBasics1.Location = new System.Drawing.Point(3, 228);
			viewFollowUpBasics1.Name = nameof(viewFollowUpBasics1);
			viewFollowUpBasics1.Size = new System.Drawing.Size(544, 214);
			viewFollowUpBasics1.TabIndex = 1;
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
			// OpportunityFollowUpForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(564, 581);
			Controls.Add(pnlContent);
			MinimumSize = new System.Drawing.Size(580, 620);
			Name = nameof(OpportunityFollowUpForm);
			Text = "ACTIVITY_FORM_TITLE";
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
