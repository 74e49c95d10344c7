/*
 * Shows and edits one incoming-SMS activity of an opportunity, with a general activity view docked
 * above an SMS-specific view on a single "Activity" tab. Construction runs InitializeComponent,
 * then InitializeInternal, which registers the two views with the base form, initializes it from
 * the current activity and applies the read and write rights. The constructors that take a user
 * context then call InitializeComponentApp. Command events from the form and from the activity
 * view are funnelled into InvokeCommandBase while a wait cursor shows.
 */
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
    public class OpportunityIncomingSMSForm : OpportunityActivityFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlClient;
        private MC3Controls.View.Opportunity.ActivityBasics vwActivityBasics;
        private TabControl tabMain;
        private TabPage tabActivity;
        private MC3Controls.View.Opportunity.IncomingSMSBasics vwOutgoingBasics;


        #region Constructors

        public OpportunityIncomingSMSForm() : base()
        {
            InitializeComponent();
            this.InitializeInternal();
        }


        public OpportunityIncomingSMSForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity) : base(userContext, opportActivity)
        {
            InitializeComponent();
            this.InitializeInternal();

            // Allow for the phone language and SMS phone boxes to display a bit longer
            int oldHeight = this.vwActivityBasics.Height;

            // Comparing the activity view's height across InitializeComponentApp lets the form
            // grow or shrink by the same amount. For example, 225 becoming 240 adds 15 pixels.
            // Only this constructor does this; the vehicle and customer ones leave the height
            // alone.
            InitializeComponentApp();

            if (this.vwActivityBasics.Height != oldHeight)
            {
                int diff = this.vwActivityBasics.Height - oldHeight;
                this.Height = this.Height + diff;
            }

        }

        public OpportunityIncomingSMSForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOVehicle vehicle) : base(userContext, opportActivity, vehicle)
        {
            InitializeComponent();
            this.InitializeInternal();

            InitializeComponentApp();
        }

        public OpportunityIncomingSMSForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOOpportunityActivity opportActivity, Package.Core.DataObjects.DOContactBase customer) : base(userContext, opportActivity, customer)
        {
            InitializeComponent();
            this.InitializeInternal();

            InitializeComponentApp();
        }



        #endregion

        #region Private Methods
        /// <summary>
        /// This relies on the designer fields already existing, so it comes after
        /// InitializeComponent. The cast to DOOpportunityActivity throws for any other object type.
        /// </summary>
        private void InitializeInternal()
        {
            this.ViewBasicDetails = this.vwActivityBasics;
            this.ViewActivityDetails = this.vwOutgoingBasics;

            Package.Core.DataObjects.DOOpportunityActivity opportActivity = (Package.Core.DataObjects.DOOpportunityActivity)this.CurrentDataObject;
            this.InitializeForm(opportActivity);

            // A user lacking the read right never sees the Activity tab. A user with read but no
            // write right sees it disabled.
            if (!this.HasSecurityRight(Package.Core.DataObjects.SecurityRight.OpportunityToolPartsRead))
            {
                this.tabMain.TabPages.Remove(this.tabActivity);
            }
            else
            {
                if (!this.HasSecurityRight(Package.Core.DataObjects.SecurityRight.OpportunityToolPartsWrite))
                {
                    this.tabActivity.Enabled = false;
                }
            }
        }

        private void OpportunityOutgoingSMSForm_CommandInvoked(object sender, CommandEventArgs e)
        {
            this.InvokeCommand(sender, e);
        }

        private void VwActivityBasicDetails_CommandInvoked(object sender, CommandEventArgs e)
        {
            this.InvokeCommand(sender, e);
        }

        /// <summary>
        /// The cursor goes back to Default in the finally block whether or not InvokeCommandBase
        /// throws, rather than to whatever cursor was showing before.
        /// </summary>
        private void InvokeCommand(object sender, CommandEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.InvokeCommandBase(sender, e);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion



        
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adding the SMS view before the activity view means the activity view takes the top strip
        /// and the SMS view fills what remains. The final SetChildIndex calls bring pnlClient to
        /// the front, so it is docked last and takes the remaining space. Command handlers are
        /// attached only to vwActivityBasics and to the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlClient = new System.Windows.Forms.Panel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabActivity = new System.Windows.Forms.TabPage();
            this.vwOutgoingBasics = new MC3Controls.View.Opportunity.IncomingSMSBasics();
            this.vwActivityBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics();
            this.pnlClient.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabActivity.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 528);
            this.pnlBottom.Size = new System.Drawing.Size(564, 31);
            this.pnlBottom.TabIndex = 3;
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.tabMain);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 49);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(3);
            this.pnlClient.Size = new System.Drawing.Size(564, 479);
            this.pnlClient.TabIndex = 2;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabActivity);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(3, 3);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(558, 473);
            this.tabMain.TabIndex = 0;
            // 
            // tabActivity
            // 
            this.tabActivity.Controls.Add(this.vwOutgoingBasics);
            this.tabActivity.Controls.Add(this.vwActivityBasics);
            this.tabActivity.Location = new System.Drawing.Point(4, 24);
            this.tabActivity.Name = "tabActivity";
            this.tabActivity.Padding = new System.Windows.Forms.Padding(3);
            this.tabActivity.Size = new System.Drawing.Size(550, 445);
            this.tabActivity.TabIndex = 0;
            this.tabActivity.Text = "Activity";
            this.tabActivity.UseVisualStyleBackColor = true;
            // 
            // vwOutgoingBasics
            // 
            this.vwOutgoingBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vwOutgoingBasics.Location = new System.Drawing.Point(3, 228);
            this.vwOutgoingBasics.Name = "vwOutgoingBasics";
            this.vwOutgoingBasics.Size = new System.Drawing.Size(544, 214);
            this.vwOutgoingBasics.TabIndex = 1;
            // 
            // vwActivityBasics
            // 
            this.vwActivityBasics.Dock = System.Windows.Forms.DockStyle.Top;
            this.vwActivityBasics.Location = new System.Drawing.Point(3, 3);
            this.vwActivityBasics.Name = "vwActivityBasics";
            this.vwActivityBasics.Size = new System.Drawing.Size(544, 225);
            this.vwActivityBasics.TabIndex = 0;
            this.vwActivityBasics.CommandInvoked += new CommandInvokedEventHandler(this.VwActivityBasicDetails_CommandInvoked);
            // 
            // OpportunityIncomingSMSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 581);
            this.Controls.Add(this.pnlClient);
            this.MinimumSize = new System.Drawing.Size(580, 620);
            this.Name = "OpportunityIncomingSMSForm";
            this.Text = "Incoming SMS";
            this.CommandInvoked += new CommandInvokedEventHandler(this.OpportunityOutgoingSMSForm_CommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlClient, 0);
            this.pnlClient.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabActivity.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
