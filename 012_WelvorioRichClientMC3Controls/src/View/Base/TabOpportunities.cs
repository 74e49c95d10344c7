/*
 * Implements a WinForms tab that searches opportunities by buyer number, dealership, status and a
 * saved "view", shows the results in a ViewContainer grid, and passes toolbar and context-menu
 * commands up to its host through OnCommandInvoked. Initialize fills the dealership and status
 * combos. Bind then sets up the grid columns, enables menu items by security right, restores saved
 * filter values and the default view, and starts a load. Each load goes through the base class:
 * BuildLoadingParams reads the controls, BuildLoadingResults runs the search, and
 * RenderLoadingResults fills the grid. The IsBinding flag stops the view combo's change handler
 * from reacting while the search button edits that combo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Events;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
	public class TabOpportunities : AppViewBase, ITabInbox
	{
		#region Fields (2)

		/// <summary>
		/// Holds the object last passed to Bind. After every refresh its Id is highlighted again if
		/// the new results still contain it.
		/// </summary>
		private DOBase _previousObject;
		/// <summary>
		/// Counts the true navigation notifications since Initialize reset it to 0. A value of 0
		/// sends focus to the buyer box rather than the grid.
		/// </summary>
		private int _loadingAttempt;

		#endregion Fields

		#region Constructors (1)

		public TabOpportunities()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Public (7)

		/// <summary>
		/// Makes the search button the form's accept button, so Enter runs a search. Fills the
		/// dealership combo with the owner company's dealerships and the status combo with the
		/// opportunity-status lookups.
		/// </summary>
		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			FindForm().AcceptButton = _btnSearch;

			_lblCaption.Font = GetFont(FontStyle.Bold, 1.4f);

			var businessFacade = GetBFCompany(CurrentUserContext);
			_cmbDealer.SetItems(businessFacade.SelectDealerships(CurrentUserContext.OwnerCompanyId, true));

			var bfEnvironment = GetBFEnvironment(CurrentUserContext);
			_cmbStatus.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.OpportunityStatus, Guid.Empty, false));

			// Emptying the view combo here makes Bind reload the view list and reapply the saved
			// default view. When buyer text is present, the current list is kept, including any
			// "<Custom>" entry the search button inserted.
			if (String.IsNullOrWhiteSpace(_txtBuyer.Value))
				_cmbRetrieve.ClearItems();

			_loadingAttempt = 0;
		}

		/// <summary>
		/// Remembers doBase for later highlighting, then rebuilds the grid layout, applies security
		/// rights to the toolbar items, restores the filter values and fills the view combo when it
		/// is empty. It ends by calling StartLoading, so every Bind triggers a fresh search.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			_previousObject = doBase;
			var bfEnvironment = GetBFEnvironment(CurrentUserContext);
			var configContainer = bfEnvironment.SelectConfigContainer();
			var headerCustomFieldStr = configContainer.GetCustomFieldColumnHeader(EntityType.Opportunity);
			var bodyCustomFieldStr = configContainer.GetCustomFieldColumnBody(EntityType.Opportunity);
			// The opportunity list's layout takes the body custom-field columns and their captions
			// in its {0}/{1} slots.
			var customFieldStr = String.Format(Welvorio.Utilities.Common.Constants.ViewDefinitions.MainOpportunity,
												bodyCustomFieldStr, headerCustomFieldStr);
			_viewContainer.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, customFieldStr, null);
			//This needs to be here for the secondary toolstrip context menu	
			SetMenuItemEnabled(_ctbNewAppraisal, SecurityRight.InventoryOpportunityAdd);
			SetMenuItemEnabled(_ctbOpenOpportunities, SecurityRight.InventoryOpportunityView);
			SetMenuItemEnabled(_ctbOpenOpportunity, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbOpenIntents, SecurityRight.MarketOpportunityAdd);
			SetMenuItemEnabled(_ctbOpenAppraisal, SecurityRight.MarketOpportunityView);
			SetMenuItemEnabled(_ctbCreateNewAppraisal, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbOpportunity, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbOpenNewOpportunity, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbOpenNewAppraisal, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbPrintAppraisal, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbPrintManheim, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbShowVehicle, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbShowFees, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_ctbShowAppraisal, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(_btnRefresh, SecurityRight.MarketAppraisalMaintenance);

			ReviewToolStrip(_tscOpportunities);

			// Reads back the field values that _btnSearch_Click saves under the same
			// "TabOpportunities" key, so the last search's filters reappear.
			var nameFieldMapping = SelectUserVariableFields("TabOpportunities");
			ApplyUserVariableField(nameFieldMapping, this);
			// The list is filled only when empty, so the current selection survives repeated
			// binds.
			if (_cmbRetrieve.CountItems() == 0)
			{
				var opportunityViewCollection = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.OpportunityView, Guid.Empty, false);
				_cmbRetrieve.SetItems(opportunityViewCollection);
				var userVariable = bfEnvironment.SelectUserVariable(UserVariableCategory.Opportunity, UserVariableSubCategory.OpportunityDefaultViewId);
				if (userVariable != null)
				{
					var opportunityId = userVariable.GetGuidVariable();
					// The saved default view id is applied only if that view still exists in the
					// lookup collection; otherwise the combo keeps whatever selection SetItems
					// gave it.
					if (opportunityViewCollection.Get(opportunityId) != null)
					{
						_cmbRetrieve.SelectedGuid = opportunityId;
					}
				}
			}
			StartLoading();
		}

		/// <summary>
		/// Resets the filter controls unless the Application/CloseSearchesUponLogOff user variable
		/// parses as true. TryParse leaves close false on unparsable text, so "True" keeps the
		/// filters while "yes" clears them. If the variable does not exist, nothing is reset.
		/// </summary>
		public void TabDeactivating()
		{
			var bfEnvironment = GetBFEnvironment(CurrentUserContext);
			const UserVariableCategory VC = UserVariableCategory.Application;
			const UserVariableSubCategory VSC = UserVariableSubCategory.CloseSearchesUponLogOff;
			var autoCloseSearch = bfEnvironment.SelectUserVariable(VC, VSC);
			if (autoCloseSearch != null)
			{
				bool close;
				Boolean.TryParse(autoCloseSearch.Variable, out close);
				if (!close)
				{
					ResetControlValues();
				}
			}
		}

		#endregion Public

		#region Protected (5)

		/// <summary>
		/// Reads the selected view, buyer text, selected status and dealership into a
		/// LoadingParams, the only argument type that BuildLoadingResults acts on. Both combos must
		/// have a selected lookup item, because their Member values are cast straight to the enums.
		/// </summary>
		protected override Object BuildLoadingParams()
		{
			var retrieveView = (DOLookupInternal)_cmbRetrieve.SelectedValue;
			var opportunityStatus = (DOLookupInternal)_cmbStatus.SelectedValue;
			return new LoadingParams((OpportunityView)retrieveView.Member,
									 _txtBuyer.Value,
									 (OpportunityStatus)opportunityStatus.Member,
									 _cmbDealer.SelectedGuid);
		}

		/// <summary>
		/// Any argument that is not a LoadingParams returns null, and RenderLoadingResults then
		/// leaves the grid unchanged.
		/// </summary>
		protected override Object BuildLoadingResults(Object sender, ObjectEventArgs args)
		{
			var loadingParams = args.Obj as LoadingParams;
			if (loadingParams != null)
			{
				var bfTrade = GetBFTrade(CurrentUserContext);
				// Removes every occurrence of the trade prefix, then strips leading zeros. With a
				// prefix of "B", "B000123" becomes "123", and an input of "000" becomes an empty
				// string. The normalized value is also written back into the params object.
				loadingParams.BuyerNumber = loadingParams.BuyerNumber.Replace(bfTrade.BuyerNumberPrefix, "").TrimStart('0');
				var results = bfTrade.SearchOpportunities(loadingParams.OpportunityView,
														  loadingParams.BuyerNumber,
														  loadingParams.OpportunityStatus,
														  Guid.Empty,
														  Guid.Empty, loadingParams.DealershipId);
				return results;
			}
			return null;
		}

		/// <summary>
		/// Only a DOBaseCollection result refreshes the grid.
		/// </summary>
		protected override void RenderLoadingResults(Object sender, ObjectEventArgs args)
		{
			var collectionBase = args.Obj as DOBaseCollection;
			if (collectionBase != null)
			{
				_viewContainer.RefreshView(collectionBase);
				// The highlight is set only when the remembered object is still in the new results
				// and is not already highlighted.
				if (null != _previousObject && _viewContainer.HasItem(_previousObject.Id) && _viewContainer.GetHighlightedId() != _previousObject.Id)
				{
					_viewContainer.SetHighlightedItem(_previousObject.Id);
				}
			}
		}

		/// <summary>
		/// The loading message is whatever status text the grid currently holds.
		/// </summary>
		protected override string DisplayLoadingMessage()
		{
			return _viewContainer.Status;
		}

		/// <summary>
		/// On a true notification, focus moves only if this tab's form is the active form. The
		/// buyer box gets focus on the first load or when the grid is empty; otherwise the grid
		/// gets it. The counter still rises when the form is inactive. For example, after
		/// Initialize the first notification focuses the buyer box and sets the counter to 1; a
		/// later one with five rows focuses the grid.
		/// </summary>
		protected override void SetNavigationMessage(Object sender, BooleanEventArgs e)
		{
			base.SetNavigationMessage(sender, e);
			if (e.BooleanValue)
			{
				if (Form.ActiveForm == FindForm())
				{
					if (_loadingAttempt == 0 || _viewContainer.GetObjects().Count == 0)
					{
						_txtBuyer.Focus();
					}
					else
					{
						_viewContainer.TakeFocus();
					}
				}
				var attempt = _loadingAttempt;
				_loadingAttempt = attempt + 1;
			}
		}

		#endregion Protected

		#region Private (25)

		#region Method (23)

		/// <summary>
		/// A mutable holder for one search's filters; BuildLoadingResults replaces BuyerNumber with
		/// its normalized form.
		/// </summary>
		private class LoadingParams
		{
			public LoadingParams(OpportunityView opportunityView, string buyerNumber, OpportunityStatus opportunityStatus, Guid dealershipId)
			{
				OpportunityView = opportunityView;
				BuyerNumber = buyerNumber;
				OpportunityStatus = opportunityStatus;
				DealershipId = dealershipId;
			}

			public OpportunityView OpportunityView { get; set; }

			public string BuyerNumber { get; set; }

			public OpportunityStatus OpportunityStatus { get; set; }

			public Guid DealershipId { get; set; }
		}

		/// <summary>
		/// While IsBinding is true, _cmbRetrieve_ValueChanged ignores the combo edits made here, so
		/// they neither start a second load nor overwrite the saved default view. The finally block
		/// clears the flag even if loading or saving throws.
		/// </summary>
		private void _btnSearch_Click(Object sender, EventArgs e)
		{
			try
			{
				IsBinding = true;
				if(_cmbRetrieve.SelectedGuid == Guid.Empty)
				{
					StartLoading();
				}
				else
				{
					var customItem = new DOLookupInternal();
					customItem.Id = (Guid.Empty);
					customItem.Name = ("<Custom>");
					// A search over a saved view adds a "<Custom>" entry with an empty id at index
					// 0 and selects it. Because that entry's id is empty, a second search takes
					// the first branch and does not add a duplicate.
					_cmbRetrieve.InsertItem(0, customItem);
					_cmbRetrieve.SelectedIndex = 0;
					StartLoading();
				}
				// These saved values are what Bind restores through ApplyUserVariableField.
				SaveUserVariableFields(this, "TabOpportunities");
			}
			finally
			{
				IsBinding = false;
			}
		}

		private void _btnClear_Click(Object sender, EventArgs e)
		{
			ResetControlValues();
		}

		/// <summary>
		/// Selecting index 0 requires the dealership and status combos to hold at least one item
		/// each. The view combo is left alone and no reload starts.
		/// </summary>
		private void ResetControlValues()
		{
			_txtBuyer.Value = String.Empty;
			_cmbDealer.SelectedIndex = 0;
			_cmbStatus.SelectedIndex = 0;
			_txtBuyer.Focus();
		}

		/// <summary>
		/// Ignored while IsBinding is set. When the user picks a real view, the "&lt;Custom&gt;"
		/// placeholder is dropped along with the buyer text, the choice is saved as the default
		/// view, and a load starts. Choosing "&lt;Custom&gt;" itself only reloads.
		/// </summary>
		private void _cmbRetrieve_ValueChanged(Object sender, EventArgs e)
		{
			if (!IsBinding)
			{
				if (_cmbRetrieve.SelectedGuid != Guid.Empty)
				{
					// Removing index 0 after the new selection is made leaves the chosen real view
					// selected.
					if (_cmbRetrieve.GetItem(0).Id == Guid.Empty)
					{
						_cmbRetrieve.RemoveItemAt(0);
						_txtBuyer.Value = String.Empty;
					}

					var bfEnvironment = GetBFEnvironment(CurrentUserContext);
					const UserVariableCategory VC = UserVariableCategory.Opportunity;
					const UserVariableSubCategory VSC = UserVariableSubCategory.OpportunityDefaultViewId;
					bfEnvironment.SaveUserVariable(VC, VSC, _cmbRetrieve.SelectedGuid.ToString());
				}
				StartLoading();
			}
		}

		/// <summary>
		/// A NextPage command with an empty Id is dropped; every other grid command is passed to
		/// the host unchanged.
		/// </summary>
		private void _viewContainer_CommandInvoked(Object sender, CommandEventArgs args)
		{
			if (args.Command == OpportunityPrimaryToolStrip.NextPage && args.Id == Guid.Empty)
			{
				return;
			}
			OnCommandInvoked(this, args);
		}

		/// <summary>
		/// Runs whenever the grid builds a context menu. It enables each command item by its
		/// security right before ReviewToolStrip processes the menu, the same order Bind uses for
		/// the toolbar.
		/// </summary>
		private void _viewContainer_CommandMenuCreated(ContextMenuStrip command, Guid[] objects, Guid highlightedObject)
		{
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.OpenAppraisalButton, SecurityRight.InventoryOpportunityAdd);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.OpenNewOpportunityButton, SecurityRight.InventoryOpportunityView);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.NewOpenOpportunityButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.OpenIntentsButton, SecurityRight.MarketOpportunityAdd);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.NewAppraisalButton, SecurityRight.MarketOpportunityView);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.OpenOpportunityButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.NewOpportunityButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.OpenNewAppraisalButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.NewOpenIntentsButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.PrintAppraisalButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.ShowIntentsButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.ShowAppraisalButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.ShowUnitButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.ShowFeesButton, SecurityRight.InventoryOpportunityPrint);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.RefreshOpportunityButton, SecurityRight.MarketAppraisalMaintenance);
			SetMenuItemEnabled(command.Items, BaseToolStrip.NextPage, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, BaseToolStrip.PreviousPage, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, BaseToolStrip.RefreshPage, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, SearchToolStrip.SearchButton, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.ShowManheimButton, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.PrintManheimButton, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, OpportunityPrimaryToolStrip.PrintMemoButton, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, BaseToolStrip.FirstPage, SecurityRight.BusinessToolStrips);
			SetMenuItemEnabled(command.Items, BaseToolStrip.LastPage, SecurityRight.BusinessToolStrips);

			ReviewToolStrip(command);
		}

		/// <summary>
		/// Each handler from here to _ctbShowAppraisal_Click raises one fixed command with no data
		/// objects attached. The designer's Click wiring, not the handler's name, decides which
		/// menu item reaches which handler.
		/// </summary>
		private void _ctbOpenAppraisal_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.OpenOpportunityButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbCreateNewAppraisal_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.OpenIntentsButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbNewOpportunity_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.NewOpenIntentsButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbOpportunity_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.NewOpportunityButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbOpenOpportunity_Click(Object sender, EventArgs e)
		{
			var dcArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.NewAppraisalButton);
			OnCommandInvoked(this, dcArgs);
		}

		private void _ctbNewAppraisal_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.NewOpenOpportunityButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbOpenOpportunities_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.OpenAppraisalButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbOpenNewOpportunity_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.OpenNewOpportunityButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbOpenNewAppraisal_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.OpenNewAppraisalButton);
			OnCommandInvoked(this, dCArgs);
		}

		/// <summary>
		/// Unlike the other handlers, this one attaches the grid's highlighted objects, so the host
		/// knows which rows to refresh.
		/// </summary>
		private void _btnRefresh_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.RefreshOpportunityButton);
			dCArgs.DataObjects.Set(_viewContainer.GetHighlightedObjects());
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbPrintAppraisal_Click(Object sender, EventArgs e)
		{
			var dCargs = new CommandEventArgs(OpportunityPrimaryToolStrip.PrintAppraisalButton);
			OnCommandInvoked(this, dCargs);
		}

		private void _ctbShowFees_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.ShowFeesButton);
			OnCommandInvoked(this, dCArgs);
		}

		private void _ctbShowVehicle_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.ShowUnitButton);
			OnCommandInvoked(this, dCArgs);
		}


		private void _ctbShowIntent_Click(Object sender, EventArgs e)
		{
			var dCArgs = new CommandEventArgs(OpportunityPrimaryToolStrip.ShowIntentsButton);
			OnCommandInvoked(this, dCArgs);
		}


		private void _ctbShowAppraisal_Click(Object sender, EventArgs e)
		{
			var dCargs = new CommandEventArgs(OpportunityPrimaryToolStrip.ShowAppraisalButton);
			OnCommandInvoked(this, dCargs);
		}

		#endregion Method


		/// <summary>
		/// After base scaling, the toolbar is given the control's scaled font; the null check
		/// covers a call made before the strip exists.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);

			if (_tscOpportunities != null)
			{
				_tscOpportunities.Font = Font;
			}
		}

		/// <summary>
		/// Disposes the designer container only when called with disposing true, then lets the base
		/// class release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
            this._pnlTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this._lblCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._pnlTitleBottomLine = new System.Windows.Forms.Panel();
            this._pnlClient = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this._pnlGridContainer = new System.Windows.Forms.Panel();
            this._viewContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this._pnlGridContainerTopLine = new System.Windows.Forms.Panel();
            this._pnlOpportunitiesToolStrip = new System.Windows.Forms.Panel();
            this._tscOpportunities = new System.Windows.Forms.ToolStrip();
            this._tdbOpportunities = new System.Windows.Forms.ToolStripDropDownButton();
            this._ctbCreateNewAppraisal = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbOpenIntents = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbOpenAppraisal = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbOpportunity = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbOpenOpportunity = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbNewAppraisal = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbOpenOpportunities = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbOpenNewOpportunity = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbOpenNewAppraisal = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbPrintAppraisal = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbPrintManheim = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbShowVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbShowFees = new System.Windows.Forms.ToolStripMenuItem();
            this._ctbShowAppraisal = new System.Windows.Forms.ToolStripMenuItem();
            this._btnRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this._pnlTopLine = new System.Windows.Forms.Panel();
            this._pnlOpportunitiesFilter = new System.Windows.Forms.Panel();
            this._cmbStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._btnClear = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._cmbDealer = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._cmbRetrieve = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._btnSearch = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._txtBuyer = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this._pnlTitle.SuspendLayout();
            this._pnlClient.SuspendLayout();
            this._pnlGridContainer.SuspendLayout();
            this._pnlOpportunitiesToolStrip.SuspendLayout();
            this._tscOpportunities.SuspendLayout();
            this._pnlOpportunitiesFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTitle
            // 
            this._pnlTitle.BackColor = System.Drawing.Color.DimGray;
            this._pnlTitle.BorderColor = System.Drawing.Color.DimGray;
            this._pnlTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnlTitle.Controls.Add(this._lblCaption);
            this._pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTitle.Location = new System.Drawing.Point(0, 0);
            this._pnlTitle.Name = "_pnlTitle";
            this._pnlTitle.Size = new System.Drawing.Size(800, 32);
            this._pnlTitle.TabIndex = 0;
            // 
            // _lblCaption
            // 
            this._lblCaption.AutoSize = true;
            this._lblCaption.BackColor = System.Drawing.Color.Transparent;
            this._lblCaption.Caption = "Opportunities";
            this._lblCaption.ForeColor = System.Drawing.Color.White;
            this._lblCaption.Location = new System.Drawing.Point(4, 6);
            this._lblCaption.Name = "_lblCaption";
            this._lblCaption.Size = new System.Drawing.Size(200, 24);
            this._lblCaption.TabIndex = 0;
            this._lblCaption.TabStop = false;
            // 
            // _pnlTitleBottomLine
            // 
            this._pnlTitleBottomLine.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTitleBottomLine.Location = new System.Drawing.Point(0, 32);
            this._pnlTitleBottomLine.Name = "_pnlTitleBottomLine";
            this._pnlTitleBottomLine.Size = new System.Drawing.Size(800, 3);
            this._pnlTitleBottomLine.TabIndex = 1;
            // 
            // _pnlClient
            // 
            this._pnlClient.BackColor = System.Drawing.Color.White;
            this._pnlClient.BorderColor = System.Drawing.Color.DimGray;
            this._pnlClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnlClient.Controls.Add(this._pnlGridContainer);
            this._pnlClient.Controls.Add(this._pnlGridContainerTopLine);
            this._pnlClient.Controls.Add(this._pnlOpportunitiesToolStrip);
            this._pnlClient.Controls.Add(this._pnlTopLine);
            this._pnlClient.Controls.Add(this._pnlOpportunitiesFilter);
            this._pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlClient.Location = new System.Drawing.Point(0, 35);
            this._pnlClient.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
            this._pnlClient.Name = "_pnlClient";
            this._pnlClient.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this._pnlClient.Size = new System.Drawing.Size(800, 365);
            this._pnlClient.TabIndex = 2;
            // 
            // _pnlGridContainer
            // 
            this._pnlGridContainer.BackColor = System.Drawing.Color.White;
            this._pnlGridContainer.Controls.Add(this._viewContainer);
            this._pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlGridContainer.Location = new System.Drawing.Point(6, 65);
            this._pnlGridContainer.Name = "_pnlGridContainer";
            this._pnlGridContainer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this._pnlGridContainer.Size = new System.Drawing.Size(788, 294);
            this._pnlGridContainer.TabIndex = 2;
            // 
            // _viewContainer
            // 
            this._viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._viewContainer.Location = new System.Drawing.Point(0, 3);
            this._viewContainer.Name = "_viewContainer";
            this._viewContainer.Size = new System.Drawing.Size(788, 291);
            this._viewContainer.TabIndex = 0;
            this._viewContainer.CommandInvoked += new CommandInvokedEventHandler(this._viewContainer_CommandInvoked);
            this._viewContainer.CommandMenuCreated += new CommandMenuCreatedEventHandler(this._viewContainer_CommandMenuCreated);
            // 
            // _pnlGridContainerTopLine
            // 
            this._pnlGridContainerTopLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnlGridContainerTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlGridContainerTopLine.ForeColor = System.Drawing.Color.Black;
            this._pnlGridContainerTopLine.Location = new System.Drawing.Point(6, 64);
            this._pnlGridContainerTopLine.Name = "_pnlGridContainerTopLine";
            this._pnlGridContainerTopLine.Size = new System.Drawing.Size(788, 1);
            this._pnlGridContainerTopLine.TabIndex = 3;
            // 
            // _pnlOpportunitiesToolStrip
            // 
            this._pnlOpportunitiesToolStrip.BackColor = System.Drawing.Color.White;
            this._pnlOpportunitiesToolStrip.Controls.Add(this._tscOpportunities);
            this._pnlOpportunitiesToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlOpportunitiesToolStrip.Location = new System.Drawing.Point(6, 34);
            this._pnlOpportunitiesToolStrip.Name = "_pnlOpportunitiesToolStrip";
            this._pnlOpportunitiesToolStrip.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this._pnlOpportunitiesToolStrip.Size = new System.Drawing.Size(788, 30);
            this._pnlOpportunitiesToolStrip.TabIndex = 1;
            // 
            // _tscOpportunities
            // 
            this._tscOpportunities.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._tscOpportunities.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tdbOpportunities,
            this._btnRefresh});
            this._tscOpportunities.Location = new System.Drawing.Point(0, 3);
            this._tscOpportunities.Name = "_tscOpportunities";
            this._tscOpportunities.Size = new System.Drawing.Size(788, 25);
            this._tscOpportunities.TabIndex = 0;
            // 
            // _tdbOpportunities
            // 
            this._tdbOpportunities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ctbCreateNewAppraisal,
            this._ctbOpenIntents,
            this._ctbOpenAppraisal,
            this._ctbOpportunity,
            this._ctbOpenOpportunity,
            this._ctbNewAppraisal,
            this._ctbOpenOpportunities,
            this._ctbOpenNewOpportunity,
            this._ctbOpenNewAppraisal,
            this._ctbPrintAppraisal,
            this._ctbPrintManheim,
            this._ctbShowVehicle,
            this._ctbShowFees,
            this._ctbShowAppraisal});
            this._tdbOpportunities.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.PrimaryToolStrip;
            this._tdbOpportunities.Name = "_tdbOpportunities";
            this._tdbOpportunities.Size = new System.Drawing.Size(103, 22);
            this._tdbOpportunities.Text = "Opportunities";
            // 
            // _ctbCreateNewAppraisal
            // 
            this._ctbCreateNewAppraisal.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVOpenOpportunity;
            this._ctbCreateNewAppraisal.Name = "_ctbCreateNewAppraisal";
            this._ctbCreateNewAppraisal.Size = new System.Drawing.Size(188, 22);
            this._ctbCreateNewAppraisal.Text = "Create New Intents";
            this._ctbCreateNewAppraisal.Click += new EventHandler(this._ctbOpenAppraisal_Click);
            // 
            // _ctbOpenIntents
            // 
            this._ctbOpenIntents.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVOpenOpportunitySel;
            this._ctbOpenIntents.Name = "_ctbOpenIntents";
            this._ctbOpenIntents.Size = new System.Drawing.Size(188, 22);
            this._ctbOpenIntents.Text = "Open Intents";
            this._ctbOpenIntents.Click += new EventHandler(this._ctbCreateNewAppraisal_Click);
            // 
            // _ctbOpenAppraisal
            // 
            this._ctbOpenAppraisal.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVOpenAppraisal;
            this._ctbOpenAppraisal.Name = "_ctbOpenAppraisal";
            this._ctbOpenAppraisal.Size = new System.Drawing.Size(188, 22);
            this._ctbOpenAppraisal.Text = "Create New Opportunity";
            this._ctbOpenAppraisal.Click += new EventHandler(this._ctbOpenOpportunity_Click);
            // 
            // _ctbOpportunity
            // 
            this._ctbOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVCreateNewOpportunity;
            this._ctbOpportunity.Name = "_ctbOpportunity";
            this._ctbOpportunity.Size = new System.Drawing.Size(188, 22);
            this._ctbOpportunity.Text = "Open Opportunity";
            this._ctbOpportunity.Click += new EventHandler(this._ctbOpportunity_Click);
            // 
            // _ctbOpenOpportunity
            // 
            this._ctbOpenOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVOpportunity;
            this._ctbOpenOpportunity.Name = "_ctbOpenOpportunity";
            this._ctbOpenOpportunity.Size = new System.Drawing.Size(188, 22);
            this._ctbOpenOpportunity.Text = "Create New Appraisal";
            this._ctbOpenOpportunity.Click += new EventHandler(this._ctbNewAppraisal_Click);
            // 
            // _ctbNewAppraisal
            // 
            this._ctbNewAppraisal.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVNewAppraisal;
            this._ctbNewAppraisal.Name = "_ctbNewAppraisal";
            this._ctbNewAppraisal.Size = new System.Drawing.Size(188, 22);
            this._ctbNewAppraisal.Text = "Create Intent From Appraisal";
            this._ctbNewAppraisal.Click += new EventHandler(this._ctbOpenOpportunities_Click);
            // 
            // _ctbOpenOpportunities
            // 
            this._ctbOpenOpportunities.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVAppraisal;
            this._ctbOpenOpportunities.Name = "_ctbOpenOpportunities";
            this._ctbOpenOpportunities.Size = new System.Drawing.Size(188, 22);
            this._ctbOpenOpportunities.Text = "Open Appraisal";
            this._ctbOpenOpportunities.Click += new EventHandler(this._ctbOpenNewOpportunity_Click);
            // 
            // _ctbOpenNewOpportunity
            // 
            this._ctbOpenNewOpportunity.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVNewOppsNoOpp;
            this._ctbOpenNewOpportunity.Name = "_ctbOpenNewOpportunity";
            this._ctbOpenNewOpportunity.Size = new System.Drawing.Size(188, 22);
            this._ctbOpenNewOpportunity.Text = "Create New Intent From Opportunity";
            this._ctbOpenNewOpportunity.Click += new EventHandler(this._ctbOpenNewAppraisal_Click);
            // 
            // _ctbOpenNewAppraisal
            // 
            this._ctbOpenNewAppraisal.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVNewIntents;
            this._ctbOpenNewAppraisal.Name = "_ctbOpenNewAppraisal";
            this._ctbOpenNewAppraisal.Size = new System.Drawing.Size(188, 22);
            this._ctbOpenNewAppraisal.Text = "Open New Opportunity";
            this._ctbOpenNewAppraisal.Click += new EventHandler(this._ctbNewOpportunity_Click);
            // 
            // _ctbPrintAppraisal
            // 
            this._ctbPrintAppraisal.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVPrint;
            this._ctbPrintAppraisal.Name = "_ctbPrintAppraisal";
            this._ctbPrintAppraisal.Size = new System.Drawing.Size(188, 22);
            this._ctbPrintAppraisal.Text = "Print Appraisal";
            this._ctbPrintAppraisal.Click += new EventHandler(this._ctbPrintAppraisal_Click);
            // 
            // _ctbPrintManheim
            // 
            this._ctbPrintManheim.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVMMR;
            this._ctbPrintManheim.Name = "_ctbPrintManheim";
            this._ctbPrintManheim.Size = new System.Drawing.Size(188, 22);
            this._ctbPrintManheim.Text = "Print Market Value";
            this._ctbPrintManheim.Click += new EventHandler(this._ctbShowIntent_Click);
            // 
            // _ctbShowVehicle
            // 
            this._ctbShowVehicle.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVFees;
            this._ctbShowVehicle.Name = "_ctbShowVehicle";
            this._ctbShowVehicle.Size = new System.Drawing.Size(188, 22);
            this._ctbShowVehicle.Text = "Print Unit";
            this._ctbShowVehicle.Click += new EventHandler(this._ctbShowAppraisal_Click);
            // 
            // _ctbShowFees
            // 
            this._ctbShowFees.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVFees;
            this._ctbShowFees.Name = "_ctbShowFees";
            this._ctbShowFees.Size = new System.Drawing.Size(188, 22);
            this._ctbShowFees.Text = "Print Fees";
            this._ctbShowFees.Click += new EventHandler(this._ctbShowVehicle_Click);
            // 
            // _ctbShowAppraisal
            // 
            this._ctbShowAppraisal.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.INVTradeIn;
            this._ctbShowAppraisal.Name = "_ctbShowAppraisal";
            this._ctbShowAppraisal.Size = new System.Drawing.Size(188, 22);
            this._ctbShowAppraisal.Text = "Show Trade";
            this._ctbShowAppraisal.Click += new EventHandler(this._ctbShowFees_Click);
            // 
            // _btnRefresh
            // 
            this._btnRefresh.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Refresh;
            this._btnRefresh.Name = "_btnRefresh";
            this._btnRefresh.Size = new System.Drawing.Size(115, 25);
            this._btnRefresh.Text = "Refresh Grid";
            this._btnRefresh.Click += new EventHandler(this._btnRefresh_Click);
            // 
            // _pnlTopLine
            // 
            this._pnlTopLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnlTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTopLine.ForeColor = System.Drawing.Color.Black;
            this._pnlTopLine.Location = new System.Drawing.Point(6, 33);
            this._pnlTopLine.Name = "_pnlTopLine";
            this._pnlTopLine.Size = new System.Drawing.Size(788, 1);
            this._pnlTopLine.TabIndex = 1;
            // 
            // _pnlOpportunitiesFilter
            // 
            this._pnlOpportunitiesFilter.BackColor = System.Drawing.Color.White;
            this._pnlOpportunitiesFilter.Controls.Add(this._cmbStatus);
            this._pnlOpportunitiesFilter.Controls.Add(this._btnClear);
            this._pnlOpportunitiesFilter.Controls.Add(this._cmbDealer);
            this._pnlOpportunitiesFilter.Controls.Add(this._cmbRetrieve);
            this._pnlOpportunitiesFilter.Controls.Add(this._btnSearch);
            this._pnlOpportunitiesFilter.Controls.Add(this._txtBuyer);
            this._pnlOpportunitiesFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlOpportunitiesFilter.Location = new System.Drawing.Point(6, 3);
            this._pnlOpportunitiesFilter.Name = "_pnlOpportunitiesFilter";
            this._pnlOpportunitiesFilter.Size = new System.Drawing.Size(788, 30);
            this._pnlOpportunitiesFilter.TabIndex = 0;
            // 
            // _cmbStatus
            // 
            this._cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cmbStatus.Caption = "";
            this._cmbStatus.CaptionWidth = 36;
            this._cmbStatus.Key = "LookupInternal";
            this._cmbStatus.Location = new System.Drawing.Point(354, 3);
            this._cmbStatus.Name = "_cmbStatus";
            this._cmbStatus.ShowCaption = false;
            this._cmbStatus.Size = new System.Drawing.Size(80, 22);
            this._cmbStatus.TabIndex = 2;
            // 
            // _btnClear
            // 
            this._btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClear.Caption = "&Clear";
            this._btnClear.Location = new System.Drawing.Point(480, 3);
            this._btnClear.Name = "_btnClear";
            this._btnClear.Size = new System.Drawing.Size(44, 22);
            this._btnClear.TabIndex = 4;
            this._btnClear.Click += new EventHandler(this._btnClear_Click);
            // 
            // _cmbDealer
            // 
            this._cmbDealer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cmbDealer.Caption = "";
            this._cmbDealer.CaptionWidth = 36;
            this._cmbDealer.Key = "IsAvailableToCurrentConsultant";
            this._cmbDealer.Location = new System.Drawing.Point(248, 3);
            this._cmbDealer.Name = "_cmbDealer";
            this._cmbDealer.ShowCaption = false;
            this._cmbDealer.Size = new System.Drawing.Size(100, 22);
            this._cmbDealer.TabIndex = 1;
            // 
            // _cmbRetrieve
            // 
            this._cmbRetrieve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cmbRetrieve.Caption = "View";
            this._cmbRetrieve.CaptionWidth = 36;
            this._cmbRetrieve.Location = new System.Drawing.Point(545, 3);
            this._cmbRetrieve.Name = "_cmbRetrieve";
            this._cmbRetrieve.Size = new System.Drawing.Size(240, 22);
            this._cmbRetrieve.TabIndex = 5;
            this._cmbRetrieve.ValueChanged += new EventHandler(this._cmbRetrieve_ValueChanged);
            // 
            // _btnSearch
            // 
            this._btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSearch.Caption = "Se&arch";
            this._btnSearch.Location = new System.Drawing.Point(440, 3);
            this._btnSearch.Name = "_btnSearch";
            this._btnSearch.Size = new System.Drawing.Size(34, 22);
            this._btnSearch.TabIndex = 3;
            this._btnSearch.Click += new EventHandler(this._btnSearch_Click);
            // 
            // _txtBuyer
            // 
            this._txtBuyer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtBuyer.Caption = "";
            this._txtBuyer.CaptionWidth = 0;
            this._txtBuyer.Location = new System.Drawing.Point(3, 3);
            this._txtBuyer.Name = "_txtBuyer";
            this._txtBuyer.Size = new System.Drawing.Size(239, 22);
            this._txtBuyer.TabIndex = 0;
            // 
            // TabOpportunities
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlClient);
            this.Controls.Add(this._pnlTitleBottomLine);
            this.Controls.Add(this._pnlTitle);
            this.Name = "TabOpportunities";
            this.Size = new System.Drawing.Size(800, 400);
            this._pnlTitle.ResumeLayout(false);
            this._pnlTitle.PerformLayout();
            this._pnlClient.ResumeLayout(false);
            this._pnlGridContainer.ResumeLayout(false);
            this._pnlOpportunitiesToolStrip.ResumeLayout(false);
            this._pnlOpportunitiesToolStrip.PerformLayout();
            this._tscOpportunities.ResumeLayout(false);
            this._tscOpportunities.PerformLayout();
            this._pnlOpportunitiesFilter.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private AppPanel _pnlTitle;
		private AppLabel _lblCaption;
		private System.Windows.Forms.Panel _pnlTitleBottomLine;
		private AppPanel _pnlClient;
		private System.Windows.Forms.Panel _pnlGridContainer;
		private ViewContainer _viewContainer;
		private System.Windows.Forms.Panel _pnlGridContainerTopLine;
		private System.Windows.Forms.Panel _pnlOpportunitiesToolStrip;
		private System.Windows.Forms.ToolStrip _tscOpportunities;
		private System.Windows.Forms.Panel _pnlTopLine;
		private System.Windows.Forms.Panel _pnlOpportunitiesFilter;
		private AppComboBox _cmbDealer;
		private AppComboBox _cmbRetrieve;
		private AppButton _btnSearch;
		private AppTextBox _txtBuyer;
		private AppButton _btnClear;
		private AppComboBox _cmbStatus;
		private System.Windows.Forms.ToolStripDropDownButton _tdbOpportunities;
		private System.Windows.Forms.ToolStripMenuItem _ctbNewAppraisal;
		private System.Windows.Forms.ToolStripMenuItem _ctbOpenIntents;
		private System.Windows.Forms.ToolStripMenuItem _ctbCreateNewAppraisal;
		private System.Windows.Forms.ToolStripMenuItem _ctbOpportunity;
		private System.Windows.Forms.ToolStripMenuItem _ctbOpenNewOpportunity;
		private System.Windows.Forms.ToolStripMenuItem _ctbOpenOpportunities;
		private System.Windows.Forms.ToolStripMenuItem _btnRefresh;
		private System.Windows.Forms.ToolStripMenuItem _ctbOpenOpportunity;
		private System.Windows.Forms.ToolStripMenuItem _ctbOpenAppraisal;
		private System.Windows.Forms.ToolStripMenuItem _ctbOpenNewAppraisal;
		private System.Windows.Forms.ToolStripMenuItem _ctbPrintAppraisal;
		private System.Windows.Forms.ToolStripMenuItem _ctbPrintManheim;
		private System.Windows.Forms.ToolStripMenuItem _ctbShowAppraisal;
		private System.Windows.Forms.ToolStripMenuItem _ctbShowVehicle;
		private System.Windows.Forms.ToolStripMenuItem _ctbShowFees;

		#endregion Private
	}
}
