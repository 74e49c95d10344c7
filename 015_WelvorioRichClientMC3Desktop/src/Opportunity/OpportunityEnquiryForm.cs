/*
 * Builds a dialog that shows an opportunity activity as one tab, with an ActivityBasics view
 * docked above an EnquiryBasics view, and hands both views to the base form. Each constructor
 * first lays out the controls. SetupControl then wires the views and applies the follow-up
 * security rights, and the data-taking constructors finish with InitializeComponentApp. Commands
 * raised by the form or by the activity view all pass through one handler that shows a wait
 * cursor.
 */
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
	public class OpportunityEnquiryForm : OpportunityActivityFormBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlContent;
		private ActivityBasics viewActivityBasics1;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabActivityForm;
		private EnquiryBasics viewEnquiryBasics1;

		public OpportunityEnquiryForm()
		{
			InitializeComponent();
			SetupControl();
		}

		public OpportunityEnquiryForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity)
			: base(userContext, opportActivity)
		{
			InitializeComponent();
			SetupControl();
            // Records the activity view height before InitializeComponentApp so the form can grow
            // or shrink by the change: 225 becoming 265 adds 40 to Height, leaving the enquiry
            // view its earlier space. Only this constructor makes that adjustment.
            var lb1 = viewActivityBasics1.Height;
            InitializeComponentApp();
            if (viewActivityBasics1.Height != lb1)
            {
                var lb2 = viewActivityBasics1.Height - lb1;
                Height = Height + lb2;
            }

		}

		public OpportunityEnquiryForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOVehicle vehicle)
			: base(userContext, opportActivity, vehicle)
		{
			InitializeComponent();
			SetupControl();
			InitializeComponentApp();
		}

		public OpportunityEnquiryForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOContactBase customer)
			: base(userContext, opportActivity, customer)
		{
			InitializeComponent();
			SetupControl();
			InitializeComponentApp();
		}

		/// <summary>
		/// Must run after InitializeComponent, because it hands the created views to the base
		/// before calling InitializeForm with the current activity. Without the FollowUp right the
		/// tab is removed; with FollowUp but not FollowUpUpdate it stays visible but disabled.
		/// </summary>
		private void SetupControl()
		{
			ViewBasicDetails = viewActivityBasics1;
			ViewActivityDetails = viewEnquiryBasics1;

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
		/// Shared by both CommandInvoked subscriptions; the finally block restores the default
		/// cursor even when InvokeCommandBase throws.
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
		/// viewActivityBasics1 is added after the Fill view, so it is docked first at the top and
		/// the enquiry view fills what remains; SetChildIndex moves pnlContent to index 0 so its
		/// Fill is docked last.
		/// </summary>
		private void InitializeComponent()
		{
			pnlContent = new System.Windows.Forms.Panel();
			tabControl = new System.Windows.Forms.TabControl();
			tabActivityForm = new System.Windows.Forms.TabPage();
			viewEnquiryBasics1 = new EnquiryBasics();
			viewActivityBasics1 = new ActivityBasics();
			pnlContent.SuspendLayout();
			tabControl.SuspendLayout();
			tabActivityForm.SuspendLayout();
			SuspendLayout();
			// 
			// pnlBottom
			// 
			pnlBottom.Location = new System.Drawing.Point(0, 578);
			pnlBottom.Size = new System.Drawing.Size(596, 31);
			pnlBottom.TabIndex = 3;
			// 
			// pnlContent
			// 
			pnlContent.Controls.Add(tabControl);
			pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlContent.Location = new System.Drawing.Point(0, 49);
			pnlContent.Name = nameof(pnlContent);
			pnlContent.Padding = new System.Windows.Forms.Padding(3);
			pnlContent.Size = new System.Drawing.Size(596, 529);
			pnlContent.TabIndex = 2;
			// 
			// tabControl
			// 
			tabControl.Controls.Add(tabActivityForm);
			tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl.Location = new System.Drawing.Point(3, 3);
			tabControl.Name = nameof(tabControl);
			tabControl.SelectedIndex = 0;
			tabControl.Size = new System.Drawing.Size(590, 523);
			tabControl.TabIndex = 0;
			// 
			// tabActivityForm
			// 
			tabActivityForm.Controls.Add(viewEnquiryBasics1);
			tabActivityForm.Controls.Add(viewActivityBasics1);
			tabActivityForm.Location = new System.Drawing.Point(4, 24);
			tabActivityForm.Name = nameof(tabActivityForm);
			tabActivityForm.Padding = new System.Windows.Forms.Padding(3);
			tabActivityForm.Size = new System.Drawing.Size(582, 495);
			tabActivityForm.TabIndex = 0;
			tabActivityForm.Text = "ACTIVITY_TAB_TEXT";
			tabActivityForm.UseVisualStyleBackColor = true;
			// 
			// viewEnquiryBasics1
			// 
			viewEnquiryBasics1.Dock = System.Windows.Forms.DockStyle.Fill;
			viewEnquiryBasics1.Location = new System.Drawing.Point(3, 228);
			viewEnquiryBasics1.Name = nameof(viewEnquiryBasics1);
			viewEnquiryBasics1.Size = new System.Drawing.Size(576, 264);
			viewEnquiryBasics1.TabIndex = 1;
			// 
			// viewActivityBasics1
			// 
			viewActivityBasics1.Dock = System.Windows.Forms.DockStyle.Top;
			viewActivityBasics1.Location = new System.Drawing.Point(3, 3);
			viewActivityBasics1.Name = nameof(viewActivityBasics1);
			viewActivityBasics1.Size = new System.Drawing.Size(576, 225);
			viewActivityBasics1.TabIndex = 0;
			viewActivityBasics1.CommandInvoked += new CommandInvokedEventHandler(viewActivityBasics1_CommandInvoked);
			// 
			// OpportunityEnquiryForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(596, 631);
			Controls.Add(pnlContent);
			MinimumSize = new System.Drawing.Size(612, 670);
			Name = nameof(OpportunityEnquiryForm);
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
