/*
 * Shows an opportunity outgoing SMS activity on one tab, with the shared activity header view on
 * top and the SMS detail view below. Each constructor builds the controls, and Initialize binds
 * the views to the base class, loads the current data object and trims the tab by security rights.
 * The constructors that take data then call InitializeComponentApp. Commands from the form itself
 * or from the header view share one handler that keeps a wait cursor up while the base class runs
 * the command.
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
	/// Summary description for OpportunityOutgoingSMSForm.
	/// </summary>
	public class OpportunityOutgoingSMSForm : OpportunityActivityFormBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel outerPanel;
		private Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics activityBasics;
		private System.Windows.Forms.TabControl tbcMain;
		private System.Windows.Forms.TabPage tabPhoneCallBasics;
		private Welvorio.RichClient.MC3Controls.View.Opportunity.OutgoingSMSBasics outgoingSMSBasics;

		#region Constructor

		/// <summary>
		/// Takes no user context or activity, yet Initialize still casts the base class's
		/// CurrentDataObject.
		/// </summary>
		public OpportunityOutgoingSMSForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();
		}

		public OpportunityOutgoingSMSForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity) : base(userContext, opportActivity)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();

			// The header height is read before InitializeComponentApp and any change is added to
			// the form; for example, if 225 becomes 250, the form grows by 25 pixels so the SMS
			// view keeps its height.
			int previousActivityBasicsHeight = this.activityBasics.Height;

			base.InitializeComponentApp();
			if (this.activityBasics.Height != previousActivityBasicsHeight)
			{
				int differnce = this.activityBasics.Height - previousActivityBasicsHeight;
				this.Height += differnce;
			}
		}

		/// <summary>
		/// This constructor and the customer one skip the height adjustment, so a header that grows
		/// here takes space from the SMS view.
		/// </summary>
		public OpportunityOutgoingSMSForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOVehicle vehicle) : base(userContext, opportActivity, vehicle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();

			base.InitializeComponentApp();
		}

        public OpportunityOutgoingSMSForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOContactBase customer) : base(userContext, opportActivity, customer)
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
            // The views are assigned before InitializeForm runs, so that call already sees them.
            this.ViewBasicDetails = activityBasics;
            this.ViewActivityDetails = outgoingSMSBasics;

			DOOpportunityActivity doPhoneLog = (DOOpportunityActivity)this.CurrentDataObject;

			InitializeForm(doPhoneLog);

			// Lacking the view right removes the tab outright, whatever the update right; having
			// view but not update keeps the tab visible but disabled, so none of its controls can
			// be edited.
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
			// The finally block restores the default cursor even when InvokeCommandBase throws.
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
			// runs either way.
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
        /// The SMS view is added before the header, so the header is docked to the top first and
        /// the Fill view begins at y 228, which is 3 padding plus the 225 header height.
        /// </summary>
        private void InitializeComponent()
        {
            this.outerPanel = new System.Windows.Forms.Panel();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tabPhoneCallBasics = new System.Windows.Forms.TabPage();
            this.outgoingSMSBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.OutgoingSMSBasics();
            this.activityBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics();
            this.outerPanel.SuspendLayout();
            this.tbcMain.SuspendLayout();
            this.tabPhoneCallBasics.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 576);
            this.pnlBottom.Size = new System.Drawing.Size(564, 31);
            this.pnlBottom.TabIndex = 3;
            // 
            // outerPanel
            // 
            this.outerPanel.Controls.Add(this.tbcMain);
            this.outerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outerPanel.Location = new System.Drawing.Point(0, 49);
            this.outerPanel.Name = "outerPanel";
            this.outerPanel.Padding = new System.Windows.Forms.Padding(3);
            this.outerPanel.Size = new System.Drawing.Size(564, 527);
            this.outerPanel.TabIndex = 2;
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tabPhoneCallBasics);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(3, 3);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(558, 521);
            this.tbcMain.TabIndex = 0;
            // 
            // tabPhoneCallBasics
            // 
            this.tabPhoneCallBasics.Controls.Add(this.outgoingSMSBasics);
            this.tabPhoneCallBasics.Controls.Add(this.activityBasics);
            this.tabPhoneCallBasics.Location = new System.Drawing.Point(4, 24);
            this.tabPhoneCallBasics.Name = "tabPhoneCallBasics";
            this.tabPhoneCallBasics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPhoneCallBasics.Size = new System.Drawing.Size(550, 493);
            this.tabPhoneCallBasics.TabIndex = 0;
            this.tabPhoneCallBasics.Text = "Maintenance";
            this.tabPhoneCallBasics.UseVisualStyleBackColor = true;
            // 
            // outgoingSMSBasics
            // 
            this.outgoingSMSBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outgoingSMSBasics.Location = new System.Drawing.Point(3, 228);
            this.outgoingSMSBasics.Name = "outgoingSMSBasics";
            this.outgoingSMSBasics.Size = new System.Drawing.Size(544, 262);
            this.outgoingSMSBasics.TabIndex = 1;
            // 
            // activityBasics
            // 
            this.activityBasics.Dock = System.Windows.Forms.DockStyle.Top;
            this.activityBasics.Location = new System.Drawing.Point(3, 3);
            this.activityBasics.Name = "activityBasics";
            this.activityBasics.Size = new System.Drawing.Size(544, 225);
            this.activityBasics.TabIndex = 0;
            this.activityBasics.CommandInvoked += new CommandInvokedEventHandler(this.activityBasics_CommandInvoked);
            // 
            // OpportunityOutgoingSMSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 629);
            this.Controls.Add(this.outerPanel);
            this.MinimumSize = new System.Drawing.Size(580, 668);
            this.Name = "OpportunityOutgoingSMSForm";
            this.Text = "Outgoing SMS";
            this.CommandInvoked += new CommandInvokedEventHandler(this.This_CommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.outerPanel, 0);
            this.outerPanel.ResumeLayout(false);
            this.tbcMain.ResumeLayout(false);
            this.tabPhoneCallBasics.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#endregion Components
    }
}
