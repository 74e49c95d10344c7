/*
 * Displays an opportunity test-drive activity as a form, with an activity basics view docked above
 * a test-drive details view on a single tab. Every constructor first builds the designer layout.
 * It then hands both views and the current activity to the base form and applies the view and
 * calendar-modify rights to the tab. The two-argument constructor also resizes the form by any
 * change InitializeComponentApp makes to the height of the basics view. Commands raised by the
 * form or by the basics view both reach InvokeCommandBase under a wait cursor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls;

using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
	public class OpportunityTestDriveForm : OpportunityActivityFormBase
	{
		#region Control Declarations

		private IContainer components;

		private Panel panel1;
		private MC3Controls.View.Opportunity.ActivityBasics basics;
		private TabControl tabView;
		private TabPage tabViewActivity;
		private MC3Controls.View.Opportunity.TestDriveBasics testDriveBasics;

		#endregion Control Declarations

		/// <summary>
		/// Builds the layout and applies data and rights, but unlike the other constructors it
		/// never calls InitializeComponentApp.
		/// </summary>
		public OpportunityTestDriveForm()
		{
			InitializeComponent();
			InitializeComponentData();
		}

		public OpportunityTestDriveForm(ApplicationUserContext userContext,
			DOOpportunityActivity opportActivity) : base(userContext, opportActivity)
		{
			InitializeComponent();
			InitializeComponentData();
			// The height is taken after the data setup and before InitializeComponentApp, so only
			// that call's effect is measured. For example, 227 before and 260 after makes the form
			// 33 pixels taller, which leaves the Fill-docked details view its room below the
			// auto-sized, Top-docked basics view.
			int heightBeforeSecurityUpdates = basics.Height;
			InitializeComponentApp();

			if (basics.Height != heightBeforeSecurityUpdates)
			{
				int securityHeightAdjust = basics.Height - heightBeforeSecurityUpdates;
				Height += securityHeightAdjust;
			}			
		}
		
		public OpportunityTestDriveForm(ApplicationUserContext userContext,
			DOOpportunityActivity opportActivity, DOVehicle vehicle)
			: base(userContext, opportActivity, vehicle)
		{
			InitializeComponent();
			InitializeComponentData();
			InitializeComponentApp();
		}

		public OpportunityTestDriveForm(ApplicationUserContext userContext,
			DOOpportunityActivity opportActivity, DOContactBase customer)
			: base(userContext, opportActivity, customer)
		{
			InitializeComponent();
			InitializeComponentData();
			InitializeComponentApp();
		}

		private void InitializeComponentData()
		{
			this.ViewBasicDetails = basics;
			this.ViewActivityDetails = this.testDriveBasics;
			
			// The cast throws InvalidCastException if the base form holds a data object of another
			// type.
			DOOpportunityActivity oppActivityData = (DOOpportunityActivity)this.CurrentDataObject;
			this.InitializeForm(oppActivityData);
			
			// Without the view right the whole tab is removed. With it but lacking the
			// calendar-modify right, the tab stays shown but disabled, so none of its controls
			// accept input.
			if (!this.HasSecurityRight(SecurityRight.TestDriveView))
			{
				this.tabView.TabPages.Remove(this.tabViewActivity);
			}
			else
			{
				if (!this.HasSecurityRight(SecurityRight.TestDriveModifyCalendar))
				{
					this.tabViewActivity.Enabled = false;
				}
			}
			
		}

		private void OnInvokeCommand(object sender, CommandEventArgs e)
		{
			this.InvokeCommandWithWaitCursor(sender, e);
		}

		private void basics_CommandInvoked(object sender, CommandEventArgs e)
		{
			this.InvokeCommandWithWaitCursor(sender, e);
		}

		/// <summary>
		/// Both command paths end here. The finally block restores the default cursor even when
		/// InvokeCommandBase throws.
		/// </summary>
		private void InvokeCommandWithWaitCursor(object sender, CommandEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				this.InvokeCommandBase(sender, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void testDriveBasics_Load(object sender,
			System.EventArgs e)
		{
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabView = new System.Windows.Forms.TabControl();
			this.tabViewActivity = new System.Windows.Forms.TabPage();
			this.testDriveBasics = new Welvorio.RichClient.MC3Controls.View.Opportunity.TestDriveBasics();
			this.basics = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics();
			this.panel1.SuspendLayout();
			this.tabView.SuspendLayout();
			this.tabViewActivity.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(0, 666);
			this.pnlBottom.Size = new System.Drawing.Size(564, 33);
			this.pnlBottom.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tabView);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 49);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(3);
			this.panel1.Size = new System.Drawing.Size(564, 617);
			this.panel1.TabIndex = 2;
			// 
			// tabView
			// 
			this.tabView.Controls.Add(this.tabViewActivity);
			this.tabView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabView.Location = new System.Drawing.Point(3, 3);
			this.tabView.Name = "tabView";
			this.tabView.SelectedIndex = 0;
			this.tabView.Size = new System.Drawing.Size(558, 611);
			this.tabView.TabIndex = 0;
			// 
			// tabViewActivity
			// 
			this.tabViewActivity.Controls.Add(this.testDriveBasics);
			this.tabViewActivity.Controls.Add(this.basics);
			this.tabViewActivity.Location = new System.Drawing.Point(4, 24);
			this.tabViewActivity.Name = "tabViewActivity";
			this.tabViewActivity.Padding = new System.Windows.Forms.Padding(3);
			this.tabViewActivity.Size = new System.Drawing.Size(550, 583);
			this.tabViewActivity.TabIndex = 0;
			this.tabViewActivity.Text = "Test Drive";
			this.tabViewActivity.UseVisualStyleBackColor = true;
			// 
			// testDriveVehicleBasics
			// 
			this.testDriveBasics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.testDriveBasics.Location = new System.Drawing.Point(3, 230);
			this.testDriveBasics.Name = "testDriveVehicleBasics";
			this.testDriveBasics.Size = new System.Drawing.Size(544, 350);
			this.testDriveBasics.TabIndex = 1;
			this.testDriveBasics.Load += new System.EventHandler(this.testDriveBasics_Load);
			// 
			// basics
			// 
			this.basics.AutoSize = true;
			this.basics.Dock = System.Windows.Forms.DockStyle.Top;
			this.basics.Location = new System.Drawing.Point(3, 3);
			this.basics.Name = "basics";
			this.basics.Size = new System.Drawing.Size(544, 227);
			this.basics.TabIndex = 0;
			this.basics.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.basics_CommandInvoked);
			// 
			// OpportunityTestDriveForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(564, 721);
			this.Controls.Add(this.panel1);
			this.MinimumSize = new System.Drawing.Size(580, 760);
			this.Name = "OpportunityTestDriveForm";
			this.Text = "Opportunity Test Drive";
			this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnInvokeCommand);
			this.Controls.SetChildIndex(this.pnlBottom, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.tabView.ResumeLayout(false);
			this.tabViewActivity.ResumeLayout(false);
			this.tabViewActivity.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
