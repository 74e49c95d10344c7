/*
 * Shows an opportunity outgoing email activity on one tab, with the shared activity header view on
 * top and the email detail view filling the rest. Each constructor builds the controls, and
 * Initialize binds the views to the base class, loads the current data object and applies the
 * security rights. The constructors that take data then call InitializeComponentApp. Commands
 * raised by the form or the header view are all routed through one handler that shows a wait
 * cursor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.Common;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
	/// <summary>
	/// Summary description for OpportunityOutgoingEmailForm.
	/// </summary>
	public class OpportunityOutgoingEmailForm : OpportunityActivityFormBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel outerPanel;
		private Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics activityBasics;
		private System.Windows.Forms.TabControl tbcMain;
		private System.Windows.Forms.TabPage tabPhoneCallBasics;
		private Welvorio.RichClient.MC3Controls.View.Opportunity.OutgoingEmailBasics outgoingEmailBasics;

		#region Constructor

		/// <summary>
		/// Takes no user context or activity, yet Initialize still casts the base class's
		/// CurrentDataObject.
		/// </summary>
		public OpportunityOutgoingEmailForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();
		}

		public OpportunityOutgoingEmailForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity) : base(userContext, opportActivity)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();

			// The header view has AutoSize set in this form, so its height may differ after
			// InitializeComponentApp; for example, if 227 becomes 260, the form grows by 33 pixels
			// and the email view keeps its height.
			int previousActivityBasicsHeight = this.activityBasics.Height;

			base.InitializeComponentApp();
			if (this.activityBasics.Height != previousActivityBasicsHeight)
			{
				int differnce = this.activityBasics.Height - previousActivityBasicsHeight;
				this.Height += differnce;
			}
		}

		/// <summary>
		/// This constructor and the customer one skip the height adjustment, so any header growth
		/// here shrinks the email view instead.
		/// </summary>
		public OpportunityOutgoingEmailForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOVehicle vehicle) : base(userContext, opportActivity, vehicle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();

			base.InitializeComponentApp();
		}

        public OpportunityOutgoingEmailForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOContactBase customer) : base(userContext, opportActivity, customer)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Initialize();

            base.InitializeComponentApp();
        }

        #endregion Constructor

        #region Methods

        private void Initialize()
		{
            // The views are set before InitializeForm so that the call already finds them in
            // place.
            this.ViewBasicDetails = activityBasics;
            this.ViewActivityDetails = outgoingEmailBasics;

			DOOpportunityActivity doPhoneLog = (DOOpportunityActivity)this.CurrentDataObject;

			InitializeForm(doPhoneLog);

			// The view right gates everything: lacking it removes the tab even when the update
			// right is held, and having view but not update leaves the tab shown but disabled
			// along with all its controls.
			if(!this.HasSecurityRight(SecurityRight.OpportunityActivityViewAllValues ))
			{
				tbcMain.TabPages.Remove(tabPhoneCallBasics);
			}
			else 
			{
				if(!this.HasSecurityRight(SecurityRight.OpportunityActivityUpdateAllValues))
				{
					tabPhoneCallBasics.Enabled = false;
				}
			}
		}

		private void This_CommandInvoked(object sender, CommandEventArgs e) 
		{
			this.ViewExecuteCommand(sender, e);
		}

		private void activityBasics_CommandInvoked(object sender, CommandEventArgs e) 
		{
			this.ViewExecuteCommand(sender, e);
		}

		private void ViewExecuteCommand(object sender, CommandEventArgs e)
		{
			// The finally block restores the default cursor even if InvokeCommandBase throws.
			try
			{
				// set cursor to the hour class while we work
				Cursor.Current = Cursors.WaitCursor;
                this.InvokeCommandBase(sender, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}


		#endregion Methods

		#region Components

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose, and base.Dispose
			// always runs afterwards.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

        /// <summary>
        /// The email view is added before the header, so the header is docked to the top first and
        /// the Fill view starts below it at y 230 (3 padding plus the 227 header), with SendEmail
        /// starting out false.
        /// </summary>
        private void InitializeComponent()
        {
            this.outerPanel = new System.Windows.Forms.Panel();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tabPhoneCallBasics = new System.Windows.Forms.TabPage();
            this.outgoingEmailBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.OutgoingEmailBasics();
            this.activityBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics();
            this.outerPanel.SuspendLayout();
            this.tbcMain.SuspendLayout();
            this.tabPhoneCallBasics.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 578);
            this.pnlBottom.Size = new System.Drawing.Size(596, 31);
            this.pnlBottom.TabIndex = 3;
            // 
            // outerPanel
            // 
            this.outerPanel.Controls.Add(this.tbcMain);
            this.outerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outerPanel.Location = new System.Drawing.Point(0, 49);
            this.outerPanel.Name = "outerPanel";
            this.outerPanel.Padding = new System.Windows.Forms.Padding(3);
            this.outerPanel.Size = new System.Drawing.Size(596, 529);
            this.outerPanel.TabIndex = 2;
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tabPhoneCallBasics);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(3, 3);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(590, 523);
            this.tbcMain.TabIndex = 0;
            // 
            // tabPhoneCallBasics
            // 
            this.tabPhoneCallBasics.Controls.Add(this.outgoingEmailBasics);
            this.tabPhoneCallBasics.Controls.Add(this.activityBasics);
            this.tabPhoneCallBasics.Location = new System.Drawing.Point(4, 24);
            this.tabPhoneCallBasics.Name = "tabPhoneCallBasics";
            this.tabPhoneCallBasics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPhoneCallBasics.Size = new System.Drawing.Size(582, 495);
            this.tabPhoneCallBasics.TabIndex = 0;
            this.tabPhoneCallBasics.Text = "Maintenance";
            this.tabPhoneCallBasics.UseVisualStyleBackColor = true;
            // 
            // outgoingEmailBasics
            // 
            this.outgoingEmailBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outgoingEmailBasics.Location = new System.Drawing.Point(3, 230);
            this.outgoingEmailBasics.Name = "outgoingEmailBasics";
            this.outgoingEmailBasics.SendEmail = false;
            this.outgoingEmailBasics.Size = new System.Drawing.Size(576, 262);
            this.outgoingEmailBasics.TabIndex = 1;
            // 
            // activityBasics
            // 
            this.activityBasics.AutoSize = true;
            this.activityBasics.Dock = System.Windows.Forms.DockStyle.Top;
            this.activityBasics.Location = new System.Drawing.Point(3, 3);
            this.activityBasics.Name = "activityBasics";
            this.activityBasics.Size = new System.Drawing.Size(576, 227);
            this.activityBasics.TabIndex = 0;
            this.activityBasics.CommandInvoked += new CommandInvokedEventHandler(this.activityBasics_CommandInvoked);
            // 
            // OpportunityOutgoingEmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 631);
            this.Controls.Add(this.outerPanel);
            this.MinimumSize = new System.Drawing.Size(612, 670);
            this.Name = "OpportunityOutgoingEmailForm";
            this.Text = "Outgoing Email";
            this.CommandInvoked += new CommandInvokedEventHandler(this.This_CommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.outerPanel, 0);
            this.outerPanel.ResumeLayout(false);
            this.tbcMain.ResumeLayout(false);
            this.tabPhoneCallBasics.ResumeLayout(false);
            this.tabPhoneCallBasics.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#endregion Components
    }
}
