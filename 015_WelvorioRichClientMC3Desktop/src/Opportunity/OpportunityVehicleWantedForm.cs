/*
 * Displays an opportunity vehicle-wanted activity as a form, with an activity basics view docked
 * above a vehicle-wanted details view on one tab. The two-argument constructor builds the layout
 * and passes both views and the current activity to the base form. It then applies the view and
 * calendar-modify rights to the tab and resizes the form by any height change
 * InitializeComponentApp makes to the basics view. Form-level commands are forwarded to the basics
 * view's handler, so both run InvokeCommandBase under a wait cursor.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
	public class OpportunityVehicleWantedForm : OpportunityActivityFormBase
	{
		private IContainer components;
		private MC3Controls.View.Opportunity.ActivityBasicsNoVehicle basics;
		private TabControl tabView;
		private TabPage tabViewActivity;
		private MC3Controls.View.Opportunity.VehicleWantedBasics basicsVehicle;
		private Panel panel1;

		/// <summary>
		/// Builds only the designer layout; no views, data object or rights are applied.
		/// </summary>
		public OpportunityVehicleWantedForm()
		{
			InitializeComponent();
		}
		
		public OpportunityVehicleWantedForm(ApplicationUserContext userContext,
			DOOpportunityActivity opportActivity) : base(userContext, opportActivity)
		{
			InitializeComponent();
			InitializeComponentData();
			// Measured just before InitializeComponentApp so that the form follows only that
			// call's change. For example, 170 before and 140 after shrinks the form by 30 pixels.
			int heightBeforeSecurityUpdates = this.basics.Height;
			InitializeComponentApp();

			if (this.basics.Height != heightBeforeSecurityUpdates)
			{
				int securityHeightAdjust = this.basics.Height - heightBeforeSecurityUpdates;
				this.Height += securityHeightAdjust;
			}			
		}

		private void InitializeComponentData()
		{
			this.ViewBasicDetails = this.basics;
			this.ViewActivityDetails = basicsVehicle;
			
			// The cast throws InvalidCastException if the base form holds another data object
			// type.
			DOOpportunityActivity oppActivityData = (DOOpportunityActivity)this.CurrentDataObject;
			this.InitializeForm(oppActivityData);

			// A missing view right removes the tab entirely. A missing calendar-modify right
			// leaves the tab visible but disabled.
			if (!this.HasSecurityRight(SecurityRight.VehicleWantedView))
			{
				this.tabView.TabPages.Remove(this.tabViewActivity);
			}
			else
			{
				if (!this.HasSecurityRight(SecurityRight.VehicleWantedModifyCalendar))
				{
					this.tabViewActivity.Enabled = false;
				}
			}
		}

		#region Event Handlers

		private void OnInvokeCommand(object sender, CommandEventArgs e)
		{
			// Shares the basics view's handler, so form commands get the same wait cursor.
			this.basics_CommandInvoked(sender, e);
		}

		private void basics_CommandInvoked(object sender, CommandEventArgs e)
		{
			// The finally block resets the cursor even if InvokeCommandBase throws.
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

		#endregion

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
			this.tabView = new System.Windows.Forms.TabControl();
			this.tabViewActivity = new System.Windows.Forms.TabPage();
			this.basicsVehicle = new Welvorio.RichClient.MC3Controls.View.Opportunity.VehicleWantedBasics();
			this.basics = new Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasicsNoVehicle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabView.SuspendLayout();
			this.tabViewActivity.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(0, 688);
			this.pnlBottom.Size = new System.Drawing.Size(596, 31);
			this.pnlBottom.TabIndex = 3;
			// 
			// tabView
			// 
			this.tabView.Controls.Add(this.tabViewActivity);
			this.tabView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabView.Location = new System.Drawing.Point(3, 3);
			this.tabView.Name = "tabView";
			this.tabView.SelectedIndex = 0;
			this.tabView.Size = new System.Drawing.Size(590, 633);
			this.tabView.TabIndex = 0;
			// 
			// tabViewActivity
			// 
			this.tabViewActivity.Controls.Add(this.basicsVehicle);
			this.tabViewActivity.Controls.Add(this.basics);
			this.tabViewActivity.Location = new System.Drawing.Point(4, 24);
			this.tabViewActivity.Name = "tabViewActivity";
			this.tabViewActivity.Padding = new System.Windows.Forms.Padding(3);
			this.tabViewActivity.Size = new System.Drawing.Size(582, 605);
			this.tabViewActivity.TabIndex = 0;
			this.tabViewActivity.Text = "Vehicle Wanted";
			this.tabViewActivity.UseVisualStyleBackColor = true;
			// 
			// basicsVehicle
			// 
			this.basicsVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basicsVehicle.Location = new System.Drawing.Point(3, 173);
			this.basicsVehicle.Name = "basicsVehicle";
			this.basicsVehicle.Size = new System.Drawing.Size(576, 429);
			this.basicsVehicle.TabIndex = 1;
			// 
			// basics
			// 
			this.basics.Dock = System.Windows.Forms.DockStyle.Top;
			this.basics.Location = new System.Drawing.Point(3, 3);
			this.basics.Name = "basics";
			this.basics.Size = new System.Drawing.Size(576, 170);
			this.basics.TabIndex = 0;
			this.basics.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.basics_CommandInvoked);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tabView);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 49);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(3);
			this.panel1.Size = new System.Drawing.Size(596, 639);
			this.panel1.TabIndex = 2;
			// 
			// OpportunityVehicleWantedForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(596, 741);
			this.Controls.Add(this.panel1);
			this.Name = "OpportunityVehicleWantedForm";
			this.Text = "Opportunity Vehicle Wanted";
			this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnInvokeCommand);
			this.Controls.SetChildIndex(this.pnlBottom, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.tabView.ResumeLayout(false);
			this.tabViewActivity.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
