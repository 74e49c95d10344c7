/*
 * Lists the opportunity activities of a vehicle in a ViewContainer grid and relays the grid's
 * commands to this view's listeners. Initialize loads the grid layout from a class-code view
 * definition. Bind, given a DOVehicle, asks BFTrade for that vehicle's activities and refreshes
 * the grid with them. Each time the grid builds a context menu, its items are enabled or disabled
 * by name according to security rights. SelectedOpportunityActivity and GetActivityResult read
 * objects back from the grid by highlight or by id.
 */
using Framework = GarveRo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
	/// <summary>
   /// Summary description for OpportunityActivitySearch.
   /// </summary>
   public class OpportunityActivitySearch : AppViewBase
   {
      private AppGroupBox agbBackground;
      private Panel panel1;
      private ContextMenuStrip contextMenuStrip1;
      private ToolStripMenuItem miActivity;
      private Panel pnlMenu;
      private ViewContainer vcrSearchResults;
      private ToolStripMenuItem menuOpenActivity;
      private ToolStripMenuItem menuDeleteActivity;
      private ToolStripMenuItem miAuthor;
      private ToolStripMenuItem miPrint;
      private System.ComponentModel.IContainer components;
      private DOContactBase _contact;
      /// <summary>
      /// Set by Bind to the vehicle last bound; its Id is the key of the activity search.
      /// </summary>
      private DOVehicle _vehicle;

      private DOContactBase Contact
      {
         get { return _contact; }
         set { _contact = value; }
      }

      private DOVehicle Vehicle
      {
         get { return _vehicle; }
         set { _vehicle = value; }
      }

      public DOOpportunityActivity SelectedOpportunityActivity
      {
         // Casts the grid's highlighted object. If nothing is highlighted and the grid returns
         // null, the result is null; a highlighted object of another type throws
         // InvalidCastException.
         get { return (DOOpportunityActivity)this.vcrSearchResults.GetHighlightedObject(); }
      }

      public DOOpportunityActivityResult GetActivityResult(Guid id)
      {
         // Looks up the grid object with this id and casts it to the result type, so an object of
         // another type throws InvalidCastException.
         return (DOOpportunityActivityResult)this.vcrSearchResults.GetObject(id);
      }

      public OpportunityActivitySearch()
      {
         InitializeComponent();
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// This method is required for Windows Forms designer support.
      /// Do not change the method contents inside the source code editor. The Forms designer might
      /// not be able to load this method if it was changed manually.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.agbBackground = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
         this.pnlMenu = new System.Windows.Forms.Panel();
         this.vcrSearchResults = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
         this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.miActivity = new System.Windows.Forms.ToolStripMenuItem();
         this.menuOpenActivity = new System.Windows.Forms.ToolStripMenuItem();
         this.menuDeleteActivity = new System.Windows.Forms.ToolStripMenuItem();
         this.miAuthor = new System.Windows.Forms.ToolStripMenuItem();
         this.miPrint = new System.Windows.Forms.ToolStripMenuItem();
         this.panel1 = new System.Windows.Forms.Panel();
         this.agbBackground.SuspendLayout();
         this.pnlMenu.SuspendLayout();
         this.contextMenuStrip1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // agbBackground
         // 
         this.agbBackground.Controls.Add(this.pnlMenu);
         this.agbBackground.Dock = System.Windows.Forms.DockStyle.Fill;
         this.agbBackground.Location = new System.Drawing.Point(0, 0);
         this.agbBackground.Name = "agbBackground";
         this.agbBackground.Size = new System.Drawing.Size(850, 418);
         this.agbBackground.TabIndex = 1;
         this.agbBackground.TabStop = false;
         this.agbBackground.Text = "appGroupBox1";
         // 
         // pnlMenu
         // 
         this.pnlMenu.Controls.Add(this.vcrSearchResults);
         this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlMenu.Location = new System.Drawing.Point(3, 16);
         this.pnlMenu.Name = "pnlMenu";
         this.pnlMenu.Padding = new System.Windows.Forms.Padding(3);
         this.pnlMenu.Size = new System.Drawing.Size(844, 399);
         this.pnlMenu.TabIndex = 0;
         // 
         // vcrSearchResults
         // 
         this.vcrSearchResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.vcrSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
         this.vcrSearchResults.Location = new System.Drawing.Point(3, 3);
         this.vcrSearchResults.MultiSelect = true;
         this.vcrSearchResults.Name = "vcrSearchResults";
         this.vcrSearchResults.Size = new System.Drawing.Size(838, 393);
         this.vcrSearchResults.TabIndex = 0;
         this.vcrSearchResults.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.this_CommandInvoked);
         this.vcrSearchResults.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler(this.vcrSearchResults_CommandMenuCreated);
         // 
         // contextMenuStrip1
         // 
         this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miActivity,
            this.menuOpenActivity,
            this.menuDeleteActivity,
            this.miAuthor,
            this.miPrint});
         this.contextMenuStrip1.Name = "contextMenuStrip1";
         this.contextMenuStrip1.Size = new System.Drawing.Size(153, 136);
         // 
         // miActivity
         // 
         this.miActivity.Image = global::Welvorio.RichClient.MC3Controls.View.Opportunity.ResourcesCommon.ActionNew;
         this.miActivity.Name = "miActivity";
         this.miActivity.Size = new System.Drawing.Size(152, 22);
         this.miActivity.Text = "miActivity";
         // 
         // menuOpenActivity
         // 
         this.menuOpenActivity.Image = global::Welvorio.RichClient.MC3Controls.View.Opportunity.ResourcesCommon.ActionOpenObject;
         this.menuOpenActivity.Name = "menuOpenActivity";
         this.menuOpenActivity.Size = new System.Drawing.Size(152, 22);
         this.menuOpenActivity.Text = "menuOpenActivity";
         // 
         // menuDeleteActivity
         // 
         this.menuDeleteActivity.Image = global::Welvorio.RichClient.MC3Controls.View.Opportunity.ResourcesCommon.ActionDelete;
         this.menuDeleteActivity.Name = "menuDeleteActivity";
         this.menuDeleteActivity.Size = new System.Drawing.Size(152, 22);
         this.menuDeleteActivity.Text = "menuDeleteActivity";
         // 
         // miAuthor
         // 
         this.miAuthor.Image = global::Welvorio.RichClient.MC3Controls.View.Opportunity.ResourcesCommon.ActionEmail;
         this.miAuthor.Name = "miAuthor";
         this.miAuthor.Size = new System.Drawing.Size(152, 22);
         this.miAuthor.Text = "miAuthor";
         // 
         // miPrint
         // 
         this.miPrint.Image = global::Welvorio.RichClient.MC3Controls.View.Opportunity.ResourcesCommon.Print;
         this.miPrint.Name = "miPrint";
         this.miPrint.Size = new System.Drawing.Size(152, 22);
         this.miPrint.Text = "miPrint";
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.agbBackground);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel1.Location = new System.Drawing.Point(0, 0);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(850, 418);
         this.panel1.TabIndex = 0;
         // 
         // OpportunityActivitySearch
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.Controls.Add(this.panel1);
         this.Name = "OpportunityActivitySearch";
         this.Size = new System.Drawing.Size(850, 418);
         this.agbBackground.ResumeLayout(false);
         this.pnlMenu.ResumeLayout(false);
         this.contextMenuStrip1.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.ResumeLayout(false);

		}
		#endregion

	   #region Bind

	   public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
	   {
			base.Initialize (userContext);

			// Loads the activity search's layout. This must run before Bind, because Bind fills this
			// view with rows.
			this.vcrSearchResults.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.OpportunityActivitySearch, null);
		}

		public override void  Bind(Framework.Core.DataObjects.DOBase doBase)
		{
			// Only a DOVehicle starts a search. Any other object leaves both Vehicle and the grid
			// rows unchanged.
			if (doBase is DOVehicle)
			{
				this.Vehicle = (DOVehicle)doBase;

				BFTrade bfTrade = GetBFTrade(this.CurrentUserContext);

				// Passes Guid.Empty as the first key and the vehicle's Id as the second.
				Framework.Core.DataObjects.DOBaseCollection opportunityActivities = bfTrade.SearchOpportunityActivities(Guid.Empty, this.Vehicle.Id);

				// The returned collection replaces the rows shown in the grid.
				this.vcrSearchResults.RefreshView(opportunityActivities);
			}
		}
		#endregion

	   #region Events
	   /// <summary>
	   /// Re-raises each grid command through this view's own OnCommandInvoked, keeping the
	   /// original sender and arguments.
	   /// </summary>
	   private void this_CommandInvoked(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
      {
			OnCommandInvoked(sender, e);
      }
      #endregion

      #region vcrSearchResults_CommandMenuCreated
      /// <summary>
      /// Runs for each context menu the grid creates. Items are given by name string, so renaming a
      /// menu item means changing its string here too.
      /// </summary>
      private void vcrSearchResults_CommandMenuCreated(ContextMenuStrip contextMenuStrip, Guid[] selectedItemIds, Guid highlightedItemId)
      {
         // Each item is tied to its own security right: open, email, create, delete and print.
         SetMenuItemEnabled(contextMenuStrip.Items, "menuOpenActivity", SecurityRight.CrmOpenCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "miAuthor", SecurityRight.CrmEmailCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "miActivity", SecurityRight.CrmCreateCrmOpenActivityItem);

         SetMenuItemEnabled(contextMenuStrip.Items, "menuDeleteActivity", SecurityRight.CrmDeleteCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "miPrint", SecurityRight.CrmPrintCrmOpenActivityItem);

         // All new-activity entries, one per activity kind, share the create right that also
         // governs miActivity.
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityCall", SecurityRight.CrmCreateCrmOpenActivityItem);

         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityCallRecordingIncoming", SecurityRight.CrmCreateCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityCallRecordingOutgoing", SecurityRight.CrmCreateCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityMeeting", SecurityRight.CrmCreateCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityNote", SecurityRight.CrmCreateCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityEnquiry", SecurityRight.CrmCreateCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityLog", SecurityRight.CrmCreateCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityPhoneCall", SecurityRight.CrmCreateCrmOpenActivityItem);
         SetMenuItemEnabled(contextMenuStrip.Items, "menuNewActivityViewing", SecurityRight.CrmCreateCrmOpenActivityItem);

         // Runs after every SetMenuItemEnabled call above, so it works on the final enabled
         // states.
         ReviewToolStrip(contextMenuStrip);
      }
      #endregion

   }
}
