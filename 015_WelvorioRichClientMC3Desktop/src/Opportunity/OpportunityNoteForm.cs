/*
 * Shows an opportunity note activity on one tab, with the shared activity header view at the top
 * and the note detail view below it. Each constructor builds the controls, then Initialize hands
 * both views to the base class, loads the current data object and limits the tab by the user's
 * security rights. The constructors that take data then finish with InitializeComponentApp.
 * Commands from the form and from the header view go through one handler.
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
	/// Summary description for OpportunityNoteForm.
	/// </summary>
	public class OpportunityNoteForm : OpportunityActivityFormBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel outerPanel;
		private Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics activityBasics;
		private System.Windows.Forms.TabControl tbcMain;
		private System.Windows.Forms.TabPage tabPhoneCallBasics;
		private Welvorio.RichClient.MC3Controls.View.Opportunity.NoteBasics noteBasics;

		#region Constructor

		/// <summary>
		/// Takes no user context or activity, yet Initialize still runs and casts whatever
		/// CurrentDataObject the base class holds.
		/// </summary>
		public OpportunityNoteForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();
		}

		public OpportunityNoteForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity) : base(userContext, opportActivity)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();

			// The header height is read before InitializeComponentApp so that any growth can be
			// added to the form; for example, if 225 becomes 265, the form grows by 40 pixels and
			// the note view keeps its height.
			int previousActivityBasicsHeight = this.activityBasics.Height;

			base.InitializeComponentApp();
			if (this.activityBasics.Height != previousActivityBasicsHeight)
			{
				int differnce = this.activityBasics.Height - previousActivityBasicsHeight;
				this.Height += differnce;
			}

		}

		/// <summary>
		/// This constructor and the customer one below skip the height adjustment, so a header that
		/// grows here takes its space from the note view.
		/// </summary>
		public OpportunityNoteForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOVehicle vehicle) : base(userContext, opportActivity, vehicle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();

			base.InitializeComponentApp();
		}

        public OpportunityNoteForm(ApplicationUserContext userContext, DOOpportunityActivity opportActivity, DOContactBase customer) : base(userContext, opportActivity, customer)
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
			// Both views are assigned before InitializeForm runs, so that call and later
			// base-class work already see them.
			this.ViewBasicDetails = activityBasics;

            this.ViewActivityDetails = noteBasics;

			DOOpportunityActivity doPhoneLog = (DOOpportunityActivity)this.CurrentDataObject;

			InitializeForm(doPhoneLog);

			// Without the view right the whole tab is removed, even if the update right is held;
			// with view but no update right, the tab stays visible but disabled, which also
			// disables every control on it.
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
			// The finally block puts the default cursor back even when InvokeCommandBase throws,
			// so a failed command never leaves the wait cursor showing.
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
			// The designer container is released only on an explicit dispose, while base.Dispose
			// runs in both cases.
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
        /// The note view is added to the tab before the header, so the header has the higher child
        /// index and is docked to the top first; the Fill view then takes the rest, starting at y
        /// 228, which is 3 padding plus the 225 header height.
        /// </summary>
        private void InitializeComponent()
        {
            this.outerPanel = new System.Windows.Forms.Panel();
            this.tbcMain = new System.Windows.Forms.TabControl();
            this.tabPhoneCallBasics = new System.Windows.Forms.TabPage();
            this.noteBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.NoteBasics();
            this.activityBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics();
            this.outerPanel.SuspendLayout();
            this.tbcMain.SuspendLayout();
            this.tabPhoneCallBasics.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 528);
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
            this.outerPanel.Size = new System.Drawing.Size(564, 479);
            this.outerPanel.TabIndex = 2;
            // 
            // tbcMain
            // 
            this.tbcMain.Controls.Add(this.tabPhoneCallBasics);
            this.tbcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcMain.Location = new System.Drawing.Point(3, 3);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new System.Drawing.Size(558, 473);
            this.tbcMain.TabIndex = 0;
            // 
            // tabPhoneCallBasics
            // 
            this.tabPhoneCallBasics.Controls.Add(this.noteBasics);
            this.tabPhoneCallBasics.Controls.Add(this.activityBasics);
            this.tabPhoneCallBasics.Location = new System.Drawing.Point(4, 24);
            this.tabPhoneCallBasics.Name = "tabPhoneCallBasics";
            this.tabPhoneCallBasics.Padding = new System.Windows.Forms.Padding(3);
            this.tabPhoneCallBasics.Size = new System.Drawing.Size(550, 445);
            this.tabPhoneCallBasics.TabIndex = 0;
            this.tabPhoneCallBasics.Text = "Maintenance";
            this.tabPhoneCallBasics.UseVisualStyleBackColor = true;
            // 
            // noteBasics
            // 
            this.noteBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteBasics.Location = new System.Drawing.Point(3, 228);
            this.noteBasics.Name = "noteBasics";
            this.noteBasics.Size = new System.Drawing.Size(544, 214);
            this.noteBasics.TabIndex = 1;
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
            // OpportunityNoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 581);
            this.Controls.Add(this.outerPanel);
            this.MinimumSize = new System.Drawing.Size(580, 620);
            this.Name = "OpportunityNoteForm";
            this.Text = "Note";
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
