/*
 * A Windows Forms control that lists opportunities in a grid (the view container) and turns menu
 * choices into command events. Initialize loads the grid's layout. Bind records the contact or
 * vehicle the control is bound to and enables the split button's menu items according to the
 * user's security rights. PopulateForm runs an open-opportunity search, filtered by the bound
 * contact's Id, and shows the results in the grid. The grid's context menu is gated the same way
 * whenever it is built, with print items added. Menu clicks and grid commands both go out through
 * OnCommandInvoked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
	/// <summary>
	///     Represents the 'OpportunitySearch' MC3 Controls control that allows the user to search for Opportunity DO's.
	/// </summary>
	public class OpportunitySearch : AppViewBase
	{
		#region Constructor

		/// <summary>
		/// Builds the controls and wires every event handler. No user context exists yet, so the
		/// split button's menu items keep their default enabled state until Bind gates them.
		/// </summary>
		public OpportunitySearch()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods
		#region Public

		/// <summary>
		/// Initializes this control for use within any Welvorio Application framework.
		/// </summary>
		/// <param name="userContext">The ApplicationUserContext the application is being run under.</param>
		public override void Initialize( ApplicationUserContext userContext )
		{
			base.Initialize( userContext );
			// The opportunity list's layout sets the grid's columns.
			_viewContainer.InitializeView( userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.OpportunitySearch, null );
		}

		/// <summary>
		/// Accepts any DOBase, and a contact takes precedence over a vehicle. If the object is
		/// neither, both properties keep their earlier values. Binding a vehicle does not clear a
		/// contact set by an earlier call, so that contact still filters PopulateForm. The menu
		/// items are gated on every call, whatever type was passed.
		/// </summary>
		public override void Bind( DOBase doBase )
		{
			// The 'as' casts yield null rather than throwing when the object is of another type,
			// which is what lets the if/else chain below pick the case.
			var contact = doBase as DOContactBase;
			var vehicle = doBase as DOVehicle;
			if ( contact != null ) Contact = contact;
			else if ( vehicle != null ) Vehicle = vehicle;
			// These pairings of item and right match those in the grid's context-menu handler.
			// Change both together, or the two menus will allow different actions for the same
			// user.
			SetMenuItemEnabled( mnuViewNextAction, SecurityRight.OppCreate );
			SetMenuItemEnabled( mnuViewCloseFloorPlan, SecurityRight.OppEdit );
			SetMenuItemEnabled( mnuViewWorkupOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewModifyOpportunity, SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( mnuViewEmailOpportunity, SecurityRight.OpportFunctions );
			SetMenuItemEnabled( mnuViewStockOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewMailOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewCloseStockOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewCloseEmailOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewCloseMailOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewCloseOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewReassignOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewSendOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( mnuViewDeliverProposal, SecurityRight.Opport );
		}

		/// <summary>
		/// Reads the Contact property set by Bind. It does nothing with Vehicle, so a vehicle-only
		/// bind searches with no contact filter.
		/// </summary>
		public void PopulateForm()
		{
			// An example: with a contact bound, its Id is the fourth argument. With none bound, or
			// after Bind got a non-contact, Guid.Empty is passed. The last two Guid arguments are
			// always Guid.Empty here. The facade result goes straight to RefreshView.
			var boCton = GetBFTrade( CurrentUserContext ).SearchOpportunities( OpportunityView.AllOpenOpportunities, string.Empty, OpportunityStatus.All, Contact != null ? Contact.Id : Guid.Empty, Guid.Empty, Guid.Empty );
			_viewContainer.RefreshView( boCton );
		}

		#endregion

		#region Private

		#region Methods that Handle Application Events

		/// <summary>
		/// Runs each time the grid builds its context menu, so rights are checked against the
		/// current user context on every build. The ids and activeViewId parameters are not used.
		/// ReviewToolStrip runs only after every item has its enabled state.
		/// </summary>
		private void _viewContainer_CommandMenuCreated( ContextMenuStrip contextMenuStrip, Guid[] ids, Guid activeViewId )
		{
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewNextAction, SecurityRight.OppCreate );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewCloseFloorPlan, SecurityRight.OppEdit );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewWorkupOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewModifyOpportunity, SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewEmailOpportunity, SecurityRight.OpportFunctions );

			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewStockOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewMailOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewCloseStockOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewCloseEmailOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewCloseMailOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewCloseOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewReassignOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewSendOpportunity, SecurityRight.Opport );
			SetMenuItemEnabled( contextMenuStrip.Items, CommandConstants.ViewDeliverProposal, SecurityRight.Opport );

			// The print items are found by their literal item name, not by a command constant. A
			// renamed item would no longer match these strings.
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintWorkupSheet", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintDisclosureForm", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintBuyersOrder", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintSecurityAgreement", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintContract", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintRetailAgreement", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintLeaseAgreement", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintWorkSheet", SecurityRight.OpportTabsOpportunityGeneralView );
			SetMenuItemEnabled( contextMenuStrip.Items, "mnuPrintQuickQuote", SecurityRight.OpportTabsOpportunityGeneralView );
			ReviewToolStrip( contextMenuStrip );
		}

		/// <summary>
		/// Relays grid commands, with the grid's own sender, into the same OnCommandInvoked path
		/// the menu clicks use. Listeners handle both sources alike.
		/// </summary>
		private void _viewContainer_CommandInvoked( object sender, CommandEventArgs e )
		{
			OnCommandInvoked( sender, e );
		}

		/// <summary>
		/// Each click handler wraps one command constant in a new CommandEventArgs. The constant,
		/// not the menu item, tells listeners which action was chosen.
		/// </summary>
		private void miViewWorkupOpportunity_Click( object sender, EventArgs e )
		{
			var args = new CommandEventArgs( CommandConstants.ViewWorkupOpportunity );
			OnCommandInvoked( sender, args );
		}

		private void miViewEmailOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewEmailOpportunity );
			OnCommandInvoked( sender, ea );
		}

		private void miViewMailOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewMailOpportunity );
			OnCommandInvoked( sender, ea );
		}

		private void miViewModifyOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewModifyOpportunity );
			OnCommandInvoked( sender, ea );
		}

		private void miViewNextAction_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewNextAction );
			OnCommandInvoked( sender, ea );
		}

		private void miViewStockOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewStockOpportunity );
			OnCommandInvoked( sender, ea );
		}

		/// <summary>
		/// This handler passes the control itself as sender, as do the handlers for the other Close
		/// commands, Reassign, Send and Deliver. The rest pass the clicked menu item, so a listener
		/// that inspects sender sees different types.
		/// </summary>
		private void miViewCloseOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewCloseOpportunity );
			OnCommandInvoked( this, ea );
		}

		private void miViewCloseFloorPlan_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewCloseFloorPlan );
			OnCommandInvoked( sender, ea );
		}

		private void miViewCloseStockOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewCloseStockOpportunity );
			OnCommandInvoked( this, ea );
		}

		private void miViewCloseEmailOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewCloseEmailOpportunity );
			OnCommandInvoked( this, ea );
		}

		private void miViewCloseMailOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewCloseMailOpportunity );
			OnCommandInvoked( this, ea );
		}

		private void miViewReassignOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewReassignOpportunity );
			OnCommandInvoked( this, ea );
		}

		private void miViewSendOpportunity_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewSendOpportunity );
			OnCommandInvoked( this, ea );
		}

		private void miViewDeliverProposal_Click( object sender, EventArgs e )
		{
			var ea = new CommandEventArgs( CommandConstants.ViewDeliverProposal );
			OnCommandInvoked( this, ea );
		}

		#endregion

		#endregion

		#endregion

		#region Data Elements

		#region Private

		private AppGroupBox _groupBox;
		private Panel _panelOuter;
		private Panel _panelBorder;
		private Panel _panelMain;
		private AppSplitButton _selectedItemsSplitButton;
		/// <summary>
		/// Shown by the split button. It holds the fourteen mnuView items, and each item's Click
		/// maps to one command constant.
		/// </summary>
		private ContextMenuStrip _selectionMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem mnuViewCloseEmailOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewCloseFloorPlan;
		private System.Windows.Forms.ToolStripMenuItem mnuViewCloseMailOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewCloseStockOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewDeliverProposal;
		private System.Windows.Forms.ToolStripMenuItem mnuViewEmailOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewMailOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewModifyOpportunity;

		/// <summary>
		/// Hosts the search results. It is the target of InitializeView and RefreshView and the
		/// source of the CommandInvoked and CommandMenuCreated events.
		/// </summary>
		private ViewContainer _viewContainer;
		private System.Windows.Forms.ToolStripMenuItem mnuViewStockOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewCloseOpportunity;

		private System.Windows.Forms.ToolStripMenuItem mnuViewWorkupOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewNextAction;
		private System.Windows.Forms.ToolStripMenuItem mnuViewReassignOpportunity;
		private System.Windows.Forms.ToolStripMenuItem mnuViewSendOpportunity;
		/// <summary>
		/// Owns _selectionMenuStrip, which is created with this container, so disposing components
		/// also releases the menu strip.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Releases the component container only on an explicit dispose, then always lets the base
		/// class release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The layout nests as follows. An outer panel fills the control and holds a group box and
		/// a 30-pixel panel docked to the bottom with the split button. The group box fills the
		/// rest with the main panel, which holds the docked grid. Layout is suspended while
		/// properties are set and resumed without an immediate relayout. This method also attaches
		/// the grid events and the Click handler of every menu item.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			_groupBox = new AppGroupBox();
			_panelBorder = new Panel();
			_viewContainer = new ViewContainer();
			_panelMain = new Panel();
			_selectedItemsSplitButton = new AppSplitButton();
			_selectionMenuStrip = new System.Windows.Forms.ContextMenuStrip( components );
			this.mnuViewStockOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewModifyOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewEmailOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewMailOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewWorkupOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewNextAction = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewCloseFloorPlan = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewCloseStockOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewCloseEmailOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewCloseMailOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewCloseOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewReassignOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewSendOpportunity = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuViewDeliverProposal = new System.Windows.Forms.ToolStripMenuItem();
			_panelOuter = new Panel();
			_groupBox.SuspendLayout();
			_panelMain.SuspendLayout();
			_panelBorder.SuspendLayout();
			_selectionMenuStrip.SuspendLayout();
			_panelOuter.SuspendLayout();
			this.SuspendLayout();
			// 
			// _groupBox
			// 
			_groupBox.Controls.Add( this._panelMain );
			_groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			_groupBox.Location = new System.Drawing.Point( 0, 0 );
			_groupBox.Name = "_groupBox";
			_groupBox.Size = new System.Drawing.Size( 850, 388 );
			_groupBox.TabIndex = 1;
			_groupBox.TabStop = false;
			_groupBox.Text = AppControlStrings.grpCommands;
			// 
			// _panelMain
			// 
			this._panelMain.Controls.Add( _viewContainer );
			this._panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this._panelMain.Location = new System.Drawing.Point( 3, 16 );
			this._panelMain.Name = "_panelMain";
			this._panelMain.Padding = new System.Windows.Forms.Padding( 3 );
			this._panelMain.Size = new System.Drawing.Size( 844, 369 );
			this._panelMain.TabIndex = 0;
			// 
			// _viewContainer
			// 
			_viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			_viewContainer.Location = new System.Drawing.Point( 3, 3 );
			_viewContainer.MultiSelect = true;
			_viewContainer.Name = "_viewContainer";
			_viewContainer.Size = new System.Drawing.Size( 838, 363 );
			_viewContainer.TabIndex = 0;
			_viewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler( this._viewContainer_CommandInvoked );
			_viewContainer.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler( this._viewContainer_CommandMenuCreated );
			// 
			// _panelBorder
			// 
			_panelBorder.Controls.Add( _selectedItemsSplitButton );
			_panelBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
			_panelBorder.Location = new System.Drawing.Point( 0, 388 );
			_panelBorder.Name = "_panelBorder";
			_panelBorder.Size = new System.Drawing.Size( 850, 30 );
			_panelBorder.TabIndex = 2;
			// 
			// _selectedItemsSplitButton
			// 
			_selectedItemsSplitButton.AlwaysDropDown = true;
			_selectedItemsSplitButton.ClickedImage = AppControlImages.ButtonPanelUpRightClicked;
			_selectedItemsSplitButton.ContextMenuStrip = _selectionMenuStrip;
			_selectedItemsSplitButton.DisabledImage = AppControlImages.ButtonPanelUpRightDisabled;
			_selectedItemsSplitButton.FocusedImage = AppControlImages.ButtonPanelUpRightFocused;
			_selectedItemsSplitButton.HoverImage = AppControlImages.ButtonPanelUpRightHover;
			_selectedItemsSplitButton.ImageAlign = ContentAlignment.MiddleRight;
			_selectedItemsSplitButton.ImageKey = "ButtonPanelUpRightNormal.png";
			_selectedItemsSplitButton.Location = new System.Drawing.Point( 6, 3 );
			_selectedItemsSplitButton.Name = "_selectedItemsSplitButton";
			_selectedItemsSplitButton.NormalImage = AppControlImages.ButtonPanelUpRightNormal;
			_selectedItemsSplitButton.Size = new System.Drawing.Size( 100, 24 );
			_selectedItemsSplitButton.TabIndex = 0;
			_selectedItemsSplitButton.Text = AppControlStrings.btnSelectedSplitButtonCaption;
			_selectedItemsSplitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			_selectedItemsSplitButton.UseVisualStyleBackColor = true;
			// 
			// _selectionMenuStrip
			// 
			_selectionMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] { this.mnuViewStockOpportunity, this.mnuViewModifyOpportunity, this.mnuViewEmailOpportunity, this.mnuViewMailOpportunity, this.mnuViewWorkupOpportunity, this.mnuViewNextAction, this.mnuViewCloseFloorPlan, this.mnuViewCloseStockOpportunity, this.mnuViewCloseEmailOpportunity, this.mnuViewCloseMailOpportunity, this.mnuViewCloseOpportunity, this.mnuViewReassignOpportunity, this.mnuViewSendOpportunity, this.mnuViewDeliverProposal } );
			_selectionMenuStrip.Name = "_menuStrip";
			_selectionMenuStrip.Size = new System.Drawing.Size( 189, 334 );
			// 
			// mnuViewStockOpportunity
			// 
			this.mnuViewStockOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem30;
			this.mnuViewStockOpportunity.Name = "mnuViewStockOpportunity";
			this.mnuViewStockOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewStockOpportunity.Text = AppControlStrings.mnuStockOpportunityText;
			this.mnuViewStockOpportunity.Click += new System.EventHandler( this.miViewStockOpportunity_Click );
			// 
			// mnuViewModifyOpportunity
			// 
			this.mnuViewModifyOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem59;
			this.mnuViewModifyOpportunity.Name = "mnuViewModifyOpportunity";
			this.mnuViewModifyOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewModifyOpportunity.Text = AppControlStrings.mnuModifyOpportunityText;
			this.mnuViewModifyOpportunity.Click += new System.EventHandler( this.miViewModifyOpportunity_Click );
			// 
			// mnuViewEmailOpportunity
			// 
			this.mnuViewEmailOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem4;
			this.mnuViewEmailOpportunity.Name = "mnuViewEmailOpportunity";
			this.mnuViewEmailOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewEmailOpportunity.Text = AppControlStrings.mnuEmailOpportunityText;
			this.mnuViewEmailOpportunity.Click += new System.EventHandler( this.miViewEmailOpportunity_Click );
			// 
			// mnuViewMailOpportunity
			// 
			this.mnuViewMailOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem26;
			this.mnuViewMailOpportunity.Name = "mnuViewMailOpportunity";
			this.mnuViewMailOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewMailOpportunity.Text = AppControlStrings.mnuMailOpportunityText;
			this.mnuViewMailOpportunity.Click += new System.EventHandler( this.miViewMailOpportunity_Click );
			// 
			// mnuViewWorkupOpportunity
			// 
			this.mnuViewWorkupOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem19;
			this.mnuViewWorkupOpportunity.Name = "mnuViewWorkupOpportunity";
			this.mnuViewWorkupOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewWorkupOpportunity.Text = AppControlStrings.mnuWorkupOpportunityText;
			this.mnuViewWorkupOpportunity.Click += new System.EventHandler( this.miViewWorkupOpportunity_Click );
			// 
			// mnuViewNextAction
			// 
			this.mnuViewNextAction.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem7;
			this.mnuViewNextAction.Name = "mnuViewNextAction";
			this.mnuViewNextAction.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewNextAction.Text = AppControlStrings.mnuNextActionText;
			this.mnuViewNextAction.Click += new System.EventHandler( this.miViewNextAction_Click );
			// 
			// mnuViewCloseFloorPlan
			// 
			this.mnuViewCloseFloorPlan.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem11;
			this.mnuViewCloseFloorPlan.Name = "mnuViewCloseFloorPlan";
			this.mnuViewCloseFloorPlan.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewCloseFloorPlan.Text = AppControlStrings.mnuCloseFloorPlanText;
			this.mnuViewCloseFloorPlan.Click += new System.EventHandler( this.miViewCloseFloorPlan_Click );
			// 
			// mnuViewCloseStockOpportunity
			// 
			this.mnuViewCloseStockOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem34;
			this.mnuViewCloseStockOpportunity.Name = "mnuViewCloseStockOpportunity";
			this.mnuViewCloseStockOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewCloseStockOpportunity.Text = AppControlStrings.mnuCloseStockOpportunityText;
			this.mnuViewCloseStockOpportunity.Click += new System.EventHandler( this.miViewCloseStockOpportunity_Click );
			// 
			// mnuViewCloseEmailOpportunity
			// 
			this.mnuViewCloseEmailOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem9;
			this.mnuViewCloseEmailOpportunity.Name = "mnuViewCloseEmailOpportunity";
			this.mnuViewCloseEmailOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewCloseEmailOpportunity.Text = AppControlStrings.mnuCloseEmailOpportunityText;
			this.mnuViewCloseEmailOpportunity.Click += new System.EventHandler( this.miViewCloseEmailOpportunity_Click );
			// 
			// mnuViewCloseMailOpportunity
			// 
			this.mnuViewCloseMailOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem22;
			this.mnuViewCloseMailOpportunity.Name = "mnuViewCloseMailOpportunity";
			this.mnuViewCloseMailOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewCloseMailOpportunity.Text = AppControlStrings.mnuCloseMailOpportunityText;
			this.mnuViewCloseMailOpportunity.Click += new System.EventHandler( this.miViewCloseMailOpportunity_Click );
			// 
			// mnuViewCloseOpportunity
			// 
			this.mnuViewCloseOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem15;
			this.mnuViewCloseOpportunity.Name = "mnuViewCloseOpportunity";
			this.mnuViewCloseOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewCloseOpportunity.Text = AppControlStrings.mnuCloseOpportunityText;
			this.mnuViewCloseOpportunity.Click += new System.EventHandler( this.miViewCloseOpportunity_Click );
			// 
			// mnuViewReassignOpportunity
			// 
			this.mnuViewReassignOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem27;
			this.mnuViewReassignOpportunity.Name = "mnuViewReassignOpportunity";
			this.mnuViewReassignOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewReassignOpportunity.Text = AppControlStrings.mnuReassignOpportunityText;
			this.mnuViewReassignOpportunity.Click += new System.EventHandler( this.miViewReassignOpportunity_Click );
			// 
			// mnuViewSendOpportunity
			// 
			this.mnuViewSendOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem27;
			this.mnuViewSendOpportunity.Name = "mnuViewSendOpportunity";
			this.mnuViewSendOpportunity.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewSendOpportunity.Text = AppControlStrings.mnuSendOpportunityText;
			this.mnuViewSendOpportunity.Click += new System.EventHandler( this.miViewSendOpportunity_Click );
			// 
			// mnuViewDeliverProposal
			// 
			this.mnuViewDeliverProposal.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.MN_DataItem17;
			this.mnuViewDeliverProposal.Name = "mnuViewDeliverProposal";
			this.mnuViewDeliverProposal.Size = new System.Drawing.Size( 188, 22 );
			this.mnuViewDeliverProposal.Text = AppControlStrings.mnuDeliverProposalText;
			this.mnuViewDeliverProposal.Click += new System.EventHandler( this.miViewDeliverProposal_Click );
			// 
			// _panelOuter
			// 
			_panelOuter.Controls.Add( _groupBox );
			_panelOuter.Controls.Add( _panelBorder );
			_panelOuter.Dock = System.Windows.Forms.DockStyle.Fill;
			_panelOuter.Location = new System.Drawing.Point( 0, 0 );
			_panelOuter.Name = "_panelOuter";
			_panelOuter.Size = new System.Drawing.Size( 850, 418 );
			_panelOuter.TabIndex = 0;
			// 
			// OpportunitySearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.Controls.Add( _panelOuter );
			this.Name = "OpportunitySearch";
			this.Size = new System.Drawing.Size( 850, 418 );
			_groupBox.ResumeLayout( false );
			_panelMain.ResumeLayout( false );
			_panelBorder.ResumeLayout( false );
			_selectionMenuStrip.ResumeLayout( false );
			_panelOuter.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		#region Protected

		#endregion

		#endregion

		#region Properties

		#region Data


		/// <summary>
		/// Written by Bind when a contact is bound, and read by PopulateForm as the search's
		/// contact filter.
		/// </summary>
		private DOContactBase Contact { get; set; }


		/// <summary>
		/// Written by Bind only when the bound object is a vehicle and not a contact.
		/// </summary>
		private DOVehicle Vehicle { get; set; }

		#endregion

		#endregion
	}
}
