/*
 * Searches products by free text and shows the matches in a grid whose highlighted rows the caller
 * reads through SelectedProductIds or SelectedProducts. The caller sets CurrentProductClass, and
 * optionally CurrentVehicle, before Initialize; Initialize picks the grid's view definition from
 * the class. Bind stores the sale that limits the search. Pressing Search runs the base loading
 * cycle: BuildLoadingParams captures the text, BuildLoadingResults calls SearchProducts with the
 * class, sale, vehicle and text, and RenderLoadingResults fills the grid and shows any error
 * messages.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public class ProductSearch : AppViewBase
	{
		private IContainer						components = null;
		private AppPanel						appMainPanel;
		private Panel							appPanelDisplay;
		private ViewContainer					appViewContainerSearch;
		private Panel							appPanel3;
		private Panel							appPanelTopSearchPart1;
		private AppButton						appButtonSearch;
		private AppTextBox						appTextBoxSearch;
		/// <summary>
		/// Set only by Bind when it receives a DOSale; otherwise it stays null and is passed to
		/// SearchProducts as null.
		/// </summary>
		private DOSale							doSale;
		private DOVehicle						doVehicle;
		/// <summary>
		/// Holds the enum's default value until CurrentProductClass is set.
		/// </summary>
		private ProductClass					productClass;
		

		#region General Code

		public ProductSearch()
		{
			this.InitializeComponent();
		}
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.appMainPanel = new AppPanel();
			this.appPanelDisplay = new System.Windows.Forms.Panel();
			this.appViewContainerSearch = new ViewContainer();
			this.appPanel3 = new System.Windows.Forms.Panel();
			this.appPanelTopSearchPart1 = new System.Windows.Forms.Panel();
			this.appButtonSearch = new AppButton();
			this.appTextBoxSearch = new AppTextBox();
			this.appMainPanel.SuspendLayout();
			this.appPanelDisplay.SuspendLayout();
			this.appPanelTopSearchPart1.SuspendLayout();
			this.SuspendLayout();
			// 
			// appMainPanel
			// 
			this.appMainPanel.BackColor = System.Drawing.Color.White;
			this.appMainPanel.BorderColor = System.Drawing.Color.DimGray;
			this.appMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.appMainPanel.Controls.Add(this.appPanelDisplay);
			this.appMainPanel.Controls.Add(this.appPanel3);
			this.appMainPanel.Controls.Add(this.appPanelTopSearchPart1);
			this.appMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appMainPanel.Location = new System.Drawing.Point(0, 0);
			this.appMainPanel.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
			this.appMainPanel.Name = SaleProductStrings.appMainPanel;
			this.appMainPanel.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.appMainPanel.Size = new System.Drawing.Size(800, 400);
			this.appMainPanel.TabIndex = 2;
			// 
			// appPanelDisplay
			// 
			this.appPanelDisplay.BackColor = System.Drawing.Color.White;
			this.appPanelDisplay.Controls.Add(this.appViewContainerSearch);
			this.appPanelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appPanelDisplay.Location = new System.Drawing.Point(6, 34);
			this.appPanelDisplay.Name = SaleProductStrings.appPanelDisplay;
			this.appPanelDisplay.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.appPanelDisplay.Size = new System.Drawing.Size(788, 360);
			this.appPanelDisplay.TabIndex = 4;
			// 
			// appViewContainerSearch
			// 
			this.appViewContainerSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appViewContainerSearch.Location = new System.Drawing.Point(0, 3);
			this.appViewContainerSearch.Name = SaleProductStrings.appViewContainerSearch;
			this.appViewContainerSearch.Size = new System.Drawing.Size(788, 357);
			this.appViewContainerSearch.TabIndex = 0;
			this.appViewContainerSearch.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.appView_CommandInvoked);
			// 
			// appPanel3
			// 
			this.appPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.appPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.appPanel3.ForeColor = System.Drawing.Color.Black;
			this.appPanel3.Location = new System.Drawing.Point(6, 33);
			this.appPanel3.Name = SaleProductStrings.appPanel3;
			this.appPanel3.Size = new System.Drawing.Size(788, 1);
			this.appPanel3.TabIndex = 1;
			// 
			// appPanelTopSearchPart1
			// 
			this.appPanelTopSearchPart1.BackColor = System.Drawing.Color.White;
			this.appPanelTopSearchPart1.Controls.Add(this.appButtonSearch);
			this.appPanelTopSearchPart1.Controls.Add(this.appTextBoxSearch);
			this.appPanelTopSearchPart1.Dock = System.Windows.Forms.DockStyle.Top;
			this.appPanelTopSearchPart1.Location = new System.Drawing.Point(6, 3);
			this.appPanelTopSearchPart1.Name = SaleProductStrings.appPanelTopSearchPart1;
			this.appPanelTopSearchPart1.Size = new System.Drawing.Size(788, 30);
			this.appPanelTopSearchPart1.TabIndex = 0;
			// 
			// appButtonSearch
			// 
			this.appButtonSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.appButtonSearch.Caption = SaleProductStrings.Search;
			this.appButtonSearch.Location = new System.Drawing.Point(751, 3);
			this.appButtonSearch.Name = SaleProductStrings.appButtonSearch;
			this.appButtonSearch.Size = new System.Drawing.Size(34, 24);
			this.appButtonSearch.TabIndex = 3;
			this.appButtonSearch.Click += new System.EventHandler(this.appButtonSearch_Click);
			// 
			// appTextBoxSearch
			// 
			this.appTextBoxSearch.Anchor = (AnchorStyles) (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.appTextBoxSearch.Caption = SaleProductStrings.Search;
			this.appTextBoxSearch.CaptionWidth = 0;
			this.appTextBoxSearch.Location = new System.Drawing.Point(3, 3);
			this.appTextBoxSearch.Name = SaleProductStrings.appTextBoxSearch;
			this.appTextBoxSearch.Size = new System.Drawing.Size(742, 24);
			this.appTextBoxSearch.TabIndex = 0;
			// 
			// ProductSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.appMainPanel);
			this.Name = SaleProductStrings.ProductSearch;
			this.Size = new System.Drawing.Size(800, 400);
			this.Controls.SetChildIndex(this.appMainPanel, 0);
			this.appMainPanel.ResumeLayout(false);
			this.appPanelDisplay.ResumeLayout(false);
			this.appPanelTopSearchPart1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region Properties

		public Guid[] SelectedProductIds
		{
			get
			{
				return appViewContainerSearch.GetHighlightedIds();
			}
		}

		public DOBaseCollection SelectedProducts
		{
			get
			{
				return appViewContainerSearch.GetHighlightedObjects();
			}
		}

		public DOVehicle CurrentVehicle
		{
			get { return doVehicle;  }
			set { doVehicle = value; }
		}

		public ProductClass CurrentProductClass
		{
			get { return productClass; }
			set { productClass = value; }
		}

		#endregion
		#region Method overrides
		
		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);

			// The view must already be on a form when Initialize runs; Enter on that form then
			// presses Search.
			this.FindForm().AcceptButton = appButtonSearch;

			// The layout is fixed here, so changing CurrentProductClass later affects only the
			// search call, not the columns; for example, Vehicle selects UserProductNewVehicle,
			// and None or any other class selects UserProductNewSearchResult.
			if(CurrentProductClass == ProductClass.Vehicle)
			{
				appViewContainerSearch.InitializeView(userContext, ViewDefinitionSource.Custom, SaleProductStrings.UserProductNewVehicle, null);
			}
			else if (CurrentProductClass == ProductClass.Insurance)
			{
				appViewContainerSearch.InitializeView(userContext, ViewDefinitionSource.Custom, SaleProductStrings.UserProductNewInsurance, null);
			}
			else
			{
				appViewContainerSearch.InitializeView(userContext, ViewDefinitionSource.Custom, SaleProductStrings.UserProductNewSearchResult, null);
			}
		}

		public override void Bind(DOBase doBase)
		{
			DOSale doSale = doBase as DOSale;

			// A non-sale argument leaves the previously bound sale in place.
			if (doSale != null)
			{
				this.doSale = doSale;
			}
		}

		protected override object BuildLoadingParams()
		{
			// The box's text is wrapped in a SearchParam, which BuildLoadingResults reads back
			// from args.Obj.
			return new SearchParam(appTextBoxSearch.Value);
		}

		protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
		{
			SearchParam searchParam = args.Obj as SearchParam;
			// Any argument that is not a SearchParam yields null, and RenderLoadingResults then
			// leaves the grid unchanged.
			if (searchParam != null)
				return this.GetBFTrade(this.CurrentUserContext).SearchProducts(this.CurrentProductClass, this.doSale, this.CurrentVehicle, searchParam.SearchText);
			else
				return null;
		}

		protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
		{
			DOBaseCollection dobSearchResults = args.Obj as DOBaseCollection;
			if (dobSearchResults != null)
			{
				appViewContainerSearch.RefreshView(dobSearchResults);	
				// The grid is refreshed before the error dialog, so results that came back are
				// visible behind the message.
				if (!string.IsNullOrEmpty(dobSearchResults.ErrorMessages))
				{
					ShowMessage(SaleProductStrings.ProductSearch, dobSearchResults.ErrorMessages, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		protected override string DisplayLoadingMessage()
		{
			return appViewContainerSearch.Status;
		}

		protected override void SetNavigationMessage(object sender, Welvorio.Utilities.Common.Events.BooleanEventArgs e)
		{
			base.SetNavigationMessage(sender, e);

			// Focus moves to the search box only when the flag is true and this view's form is the
			// active one, so another window does not lose focus.
			if (e.BooleanValue && Form.ActiveForm == this.FindForm())
				appTextBoxSearch.Focus();
		}

		#endregion
		#region Event delegates

		private void appButtonSearch_Click(object sender, EventArgs e)
		{
			try
			{
				// IsBinding is set while StartLoading runs, and the finally block clears it even
				// if StartLoading throws.
				this.IsBinding = true;
				this.StartLoading();
			}
			finally
			{
				this.IsBinding = false;
			}
		}

		private void appView_CommandInvoked(object sender, CommandEventArgs e)
		{
			// Re-raises the grid's command with this view as the sender, not the grid.
			this.OnCommandInvoked(this, e);
		}

		#endregion
		#region Nested types

		/// <summary>
		/// Carries the search text from BuildLoadingParams to BuildLoadingResults; its type lets
		/// the as-cast reject any other argument.
		/// </summary>
		private class SearchParam
		{
			private string searchText;

			public SearchParam(string searchText)
			{
				this.SearchText = searchText;
			}

			public string SearchText
			{
				get { return searchText; }
				set { searchText = value; }
			}
		}

		#endregion
	}
}
