/*
 * Shows a sale's general products in a grid and edits the sale's insurance details on one tab.
 * Bind loads the supplier list and insurance values from the DOSale, refreshes the grid, and then
 * limits editing for read-only sales and for DorsaFen-linked sales whose status is not withdrawn
 * or declined. Fill copies the insurance controls back onto the sale. The Add and Remove buttons,
 * the grid and the insurance-company combo raise commands through OnCommandInvoked for the hosting
 * code to handle. The shared IsBinding flag keeps handlers from filling or raising commands while
 * Bind is setting controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Utilities;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public class PassengerSaleProducts : AppViewBase
	{
		private AppGroupBox			appGroupBoxInsurance;
		private Panel				appPanel1;
		private AppGroupBox			appGroupBoxProducts;
		private ViewContainer		appViewContainerProducts;
		private AppButton			appButtonRemove;
		private AppButton			appButtonAdd;
		private Panel				appPanelRadioButtons;
		private AppRadioButton		appRadioButtonInsuranceCompany;
		private AppRadioButton		appRadioButtonDealerInsurance;
		private AppComboBox			appComboBoxInsuranceCompany;
		private AppTextBox			appTextBoxInsPolicyDesc;
		private AppTextBox			appTextBoxInsCoverDesc;
		private AppTextBox			appTextBoxInsBranch;
		private AppDateTimeBox		appDateTimeBoxInsExpiryDate;
		private IContainer			components;
		/// <summary>
		/// Holds the last sale given to Bind or Fill; the command paths that call Fill raise
		/// nothing while it is null.
		/// </summary>
		private DOSale				doSale;


		#region General Code
		public PassengerSaleProducts()
		{
			this.InitializeComponent();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.appGroupBoxInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.appDateTimeBoxInsExpiryDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.appTextBoxInsBranch = new AppTextBox();
			this.appTextBoxInsPolicyDesc = new AppTextBox();
			this.appTextBoxInsCoverDesc = new AppTextBox();
			this.appComboBoxInsuranceCompany = new AppComboBox();
			this.appPanelRadioButtons = new System.Windows.Forms.Panel();
			this.appRadioButtonInsuranceCompany = new AppRadioButton();
			this.appRadioButtonDealerInsurance = new AppRadioButton();
			this.appPanel1 = new System.Windows.Forms.Panel();
			this.appGroupBoxProducts = new AppGroupBox();
			this.appButtonRemove = new AppButton();
			this.appButtonAdd = new AppButton();
			this.appViewContainerProducts = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.appGroupBoxInsurance.SuspendLayout();
			this.appPanelRadioButtons.SuspendLayout();
			this.appPanel1.SuspendLayout();
			this.appGroupBoxProducts.SuspendLayout();
			this.SuspendLayout();
			// 
			// appGroupBoxInsurance
			// 
			this.appGroupBoxInsurance.Controls.Add(this.appDateTimeBoxInsExpiryDate);
			this.appGroupBoxInsurance.Controls.Add(this.appTextBoxInsBranch);
			this.appGroupBoxInsurance.Controls.Add(this.appTextBoxInsPolicyDesc);
			this.appGroupBoxInsurance.Controls.Add(this.appTextBoxInsCoverDesc);
			this.appGroupBoxInsurance.Controls.Add(this.appComboBoxInsuranceCompany);
			this.appGroupBoxInsurance.Controls.Add(this.appPanelRadioButtons);
			this.appGroupBoxInsurance.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.appGroupBoxInsurance.Location = new System.Drawing.Point(0, 376);
			this.appGroupBoxInsurance.Name = SaleProductStrings.appGroupBoxInsurance;
			this.appGroupBoxInsurance.Size = new System.Drawing.Size(686, 164);
			this.appGroupBoxInsurance.TabIndex = 1;
			this.appGroupBoxInsurance.TabStop = false;
			this.appGroupBoxInsurance.Text = SaleProductStrings.Insurance;
			// 
			// appDateTimeBoxInsExpiryDate
			// 
			this.appDateTimeBoxInsExpiryDate.Caption = SaleProductStrings.ExpiryDate;
			this.appDateTimeBoxInsExpiryDate.CaptionWidth = 120;
			this.appDateTimeBoxInsExpiryDate.IsDefaultMinimumDate = true;
			this.appDateTimeBoxInsExpiryDate.Location = new System.Drawing.Point(20, 136);
			this.appDateTimeBoxInsExpiryDate.Name = SaleProductStrings.appDateTimeBoxInsExpiryDate;
			this.appDateTimeBoxInsExpiryDate.ShowCheckBox = true;
			this.appDateTimeBoxInsExpiryDate.Size = new System.Drawing.Size(290, 22);
			this.appDateTimeBoxInsExpiryDate.TabIndex = 5;
			// 
			// appTextBoxInsBranch
			// 
			this.appTextBoxInsBranch.Caption = SaleProductStrings.BranchName;
			this.appTextBoxInsBranch.CaptionWidth = 120;
			this.appTextBoxInsBranch.Location = new System.Drawing.Point(366, 80);
			this.appTextBoxInsBranch.Name = SaleProductStrings.appTextBoxInsBranch;
			this.appTextBoxInsBranch.Size = new System.Drawing.Size(290, 22);
			this.appTextBoxInsBranch.TabIndex = 2;
			// 
			// appTextBoxInsPolicyDesc
			// 
			this.appTextBoxInsPolicyDesc.Caption = SaleProductStrings.PolicyNumber;
			this.appTextBoxInsPolicyDesc.CaptionWidth = 120;
			this.appTextBoxInsPolicyDesc.Location = new System.Drawing.Point(20, 108);
			this.appTextBoxInsPolicyDesc.Name = SaleProductStrings.appTextBoxInsPolicyDesc;
			this.appTextBoxInsPolicyDesc.Size = new System.Drawing.Size(290, 22);
			this.appTextBoxInsPolicyDesc.TabIndex = 3;
			// 
			// appTextBoxInsCoverDesc
			// 
			this.appTextBoxInsCoverDesc.Caption = SaleProductStrings.CoverNoteNumber;
			this.appTextBoxInsCoverDesc.CaptionWidth = 120;
			this.appTextBoxInsCoverDesc.Location = new System.Drawing.Point(366, 108);
			this.appTextBoxInsCoverDesc.Name = SaleProductStrings.appTextBoxInsCoverDesc;
			this.appTextBoxInsCoverDesc.Size = new System.Drawing.Size(290, 22);
			this.appTextBoxInsCoverDesc.TabIndex = 4;
			// 
			// appComboBoxInsuranceCompany
			// 
			this.appComboBoxInsuranceCompany.Caption = SaleProductStrings.InsuranceCompany;
			this.appComboBoxInsuranceCompany.CaptionWidth = 120;
			this.appComboBoxInsuranceCompany.IncludeAddNew = true;
			this.appComboBoxInsuranceCompany.Location = new System.Drawing.Point(20, 80);
			this.appComboBoxInsuranceCompany.Name = SaleProductStrings.appComboBoxInsuranceCompany;
			this.appComboBoxInsuranceCompany.Size = new System.Drawing.Size(290, 22);
			this.appComboBoxInsuranceCompany.TabIndex = 1;
			this.appComboBoxInsuranceCompany.AddNewSelected += new System.EventHandler(this.appComboBoxInsuranceCompany_AddNewSelected);
			// 
			// appPanelRadioButtons
			// 
			this.appPanelRadioButtons.Controls.Add(this.appRadioButtonInsuranceCompany);
			this.appPanelRadioButtons.Controls.Add(this.appRadioButtonDealerInsurance);
			this.appPanelRadioButtons.Location = new System.Drawing.Point(20, 26);
			this.appPanelRadioButtons.Name = SaleProductStrings.appPanelRadioButtons;
			this.appPanelRadioButtons.Size = new System.Drawing.Size(636, 48);
			this.appPanelRadioButtons.TabIndex = 0;
			// 
			// appRadioButtonInsuranceCompany
			// 
			this.appRadioButtonInsuranceCompany.Caption = SaleProductStrings.InsuredBuyer;
			this.appRadioButtonInsuranceCompany.Location = new System.Drawing.Point(3, 2);
			this.appRadioButtonInsuranceCompany.Name = SaleProductStrings.appRadioButtonInsuranceCompany;
			this.appRadioButtonInsuranceCompany.Size = new System.Drawing.Size(604, 20);
			this.appRadioButtonInsuranceCompany.TabIndex = 0;
			// 
			// appRadioButtonDealerInsurance
			// 
			this.appRadioButtonDealerInsurance.Caption = SaleProductStrings.InsuredDealer;
			this.appRadioButtonDealerInsurance.Location = new System.Drawing.Point(3, 22);
			this.appRadioButtonDealerInsurance.Name = SaleProductStrings.appRadioButtonDealerInsurance;
			this.appRadioButtonDealerInsurance.Size = new System.Drawing.Size(604, 20);
			this.appRadioButtonDealerInsurance.TabIndex = 1;
			// 
			// appPanel1
			// 
			this.appPanel1.Controls.Add(this.appGroupBoxProducts);
			this.appPanel1.Controls.Add(this.appGroupBoxInsurance);
			this.appPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appPanel1.Location = new System.Drawing.Point(0, 0);
			this.appPanel1.Name = SaleProductStrings.appPanel1;
			this.appPanel1.Size = new System.Drawing.Size(686, 540);
			this.appPanel1.TabIndex = 0;
			// 
			// appGroupBoxProducts
			// 
			this.appGroupBoxProducts.Controls.Add(this.appButtonRemove);
			this.appGroupBoxProducts.Controls.Add(this.appButtonAdd);
			this.appGroupBoxProducts.Controls.Add(this.appViewContainerProducts);
			this.appGroupBoxProducts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appGroupBoxProducts.Location = new System.Drawing.Point(0, 0);
			this.appGroupBoxProducts.Name = SaleProductStrings.appGroupBoxProducts;
			this.appGroupBoxProducts.Size = new System.Drawing.Size(686, 376);
			this.appGroupBoxProducts.TabIndex = 0;
			this.appGroupBoxProducts.TabStop = false;
			this.appGroupBoxProducts.Text = SaleProductStrings.Products;
			// 
			// appButtonRemove
			// 
			this.appButtonRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.appButtonRemove.Caption = SaleProductStrings.Remove;
			this.appButtonRemove.Location = new System.Drawing.Point(576, 347);
			this.appButtonRemove.Name = SaleProductStrings.appButtonRemove;
			this.appButtonRemove.Size = new System.Drawing.Size(80, 24);
			this.appButtonRemove.TabIndex = 2;
			this.appButtonRemove.Click += new System.EventHandler(this.appButtonRemove_Click);
			// 
			// appButtonAdd
			// 
			this.appButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.appButtonAdd.Caption = SaleProductStrings.Add;
			this.appButtonAdd.Location = new System.Drawing.Point(20, 347);
			this.appButtonAdd.Name = SaleProductStrings.appButtonAdd;
			this.appButtonAdd.Size = new System.Drawing.Size(80, 24);
			this.appButtonAdd.TabIndex = 1;
			this.appButtonAdd.Click += new System.EventHandler(appButtonAdd_Click);
			// 
			// appViewContainerProducts
			// 
			this.appViewContainerProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.appViewContainerProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.appViewContainerProducts.Location = new System.Drawing.Point(20, 30);
			this.appViewContainerProducts.Name = SaleProductStrings.appViewContainerProducts;
			this.appViewContainerProducts.Size = new System.Drawing.Size(636, 310);
			this.appViewContainerProducts.TabIndex = 0;
			this.appViewContainerProducts.CommandInvoked+= new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.appView_CommandInvoked);
			this.appViewContainerProducts.DataGridViewContextMenuCreated+= new Welvorio.RichClient.MC3Controls.View.Base.DataGridViewContextMenuCreatedHandler(this.appView_ContextMenuCreated);
			// 
			// PassengerSaleProducts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.appPanel1);
			this.Name = SaleProductStrings.PassengerSaleProducts;
			this.Size = new System.Drawing.Size(686, 540);
			this.appGroupBoxInsurance.ResumeLayout(false);
			this.appPanelRadioButtons.ResumeLayout(false);
			this.appPanel1.ResumeLayout(false);
			this.appGroupBoxProducts.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region Properties

		private DOSale DOSale
		{
			get { return this.doSale; }
			set { this.doSale = value; }
		}
		#endregion
		#region Method overrides

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			appViewContainerProducts.InitializeView(userContext, ViewDefinitionSource.Custom, SaleProductStrings.UserProductSaleView, null);
		}

		public override void Bind(DOBase doBase)
		{
			DOSale doSale = doBase as DOSale;
			// Any other object is ignored, and the view keeps whatever sale it held before.
			if (doSale == null)
				return;

			try
			{
				// The flag stays set while controls are assigned, so AddNewSelected and
				// FireCommandInvoked do nothing; the finally block clears it even if a lookup
				// throws.
				this.IsBinding = true;
				this.DOSale = doSale;
				BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
				BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

				// The supplier list is loaded before SelectedGuid is set at 275, so the combo
				// already has items when the sale's company is selected.
				appComboBoxInsuranceCompany.SetItems(bfCompany.SelectSuppliers(SalesStatus.Insurance, doSale.InsCompanyId, true));
				// Both radio buttons come from the single InsDealer flag, so one is checked and
				// the other is not.
				appRadioButtonInsuranceCompany.Value = !doSale.InsDealer;
				appRadioButtonDealerInsurance.Value = doSale.InsDealer;
				appComboBoxInsuranceCompany.SelectedGuid = doSale.InsCompanyId;
				appTextBoxInsBranch.Value = doSale.InsBranch;
				appTextBoxInsPolicyDesc.Value = doSale.InsPolicyDesc;
				appTextBoxInsCoverDesc.Value = doSale.InsCoverDesc;
				appDateTimeBoxInsExpiryDate.Value = doSale.InsExpiryDate;

				// ProductClass.None, a product with no class (General), lists the sale's general
				// products: those added on this tab.
				DOBaseCollection dobSaleProducts = doSale.GetSaleProducts(ProductClass.None);
				appViewContainerProducts.RefreshView(dobSaleProducts);

				// Add and Remove are re-enabled on every bind, so a previous sale's restrictions
				// do not carry over to these buttons.
				EnableDisableSaleProducts(true);
				//Disable this view if the transaction is read only
				if (bfTrade.IsSaleReadOnly(doSale))
				{
					appViewContainerProducts.ContextMenuDisabled = true;
					appButtonAdd.Enabled = false;
					appButtonRemove.Enabled = false;
					appGroupBoxInsurance.Enabled = false;
				}

				// If Data is coming from FC
				if (DOSale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
				{

					// The status lookup is loaded from its id only when missing and is stored on
					// the sale, where appView_ContextMenuCreated later reads it.
					if (doSale.ExternalSystemStatus == null)
					{
						BFEnvironment bFEnvironment = GetBFEnvironment(this.CurrentUserContext);
						doSale.ExternalSystemStatus = bFEnvironment.SelectLookupExternal(doSale.ExternalSystemStatusId);
					}

					// The status code is parsed as an integer; a non-numeric code makes
					// Convert.ToInt32 throw, and the exception leaves Bind after IsBinding is
					// cleared.
					DorsaFenApplicationStatusType linkedStatus = (DorsaFenApplicationStatusType)Convert.ToInt32(DOSale.ExternalSystemStatus.Code);
					if (!DOSale.IsFinCentralWithdrawnDeclined(linkedStatus))
					{
						// Only Add and Remove are disabled here; the insurance group stays
						// editable unless the read-only check above disabled it.
						EnableDisableSaleProducts(false);
					}
				}
			}
			finally
			{
				this.IsBinding = false;
			}
		}

		private void EnableDisableSaleProducts(bool enableFlag)
		{
			appButtonAdd.Enabled = enableFlag;
			appButtonRemove.Enabled = enableFlag;
		}

		private void appView_ContextMenuCreated(ContextMenuStrip contextMenuStrip)
		{
			// Applies the same status rule to the grid's context menu, for a DorsaFen sale as Bind
			// does. Every item is disabled except View Comments and items that open a submenu.
			if (DOSale == null || DOSale.ExternalSystemProviderType != ExtenSpecKey.DorsaFen)
				return;
			// Reads the status that Bind attaches to the sale.
			DorsaFenApplicationStatusType linkedStatus = (DorsaFenApplicationStatusType)Convert.ToInt32(DOSale.ExternalSystemStatus.Code);
			if (!DOSale.IsFinCentralWithdrawnDeclined(linkedStatus))
			{
				foreach (ToolStripItem toolStripitem in contextMenuStrip.Items)
				{
					toolStripitem.Enabled = false;
					if (toolStripitem is AppMenuItem)
					{
						AppMenuItem appMenuItem = (AppMenuItem)toolStripitem;
						// Items with drop-downs are re-enabled so their submenus can still be
						// opened; the loop does not visit their child items.
						if (appMenuItem.Command == SaleProductStrings.ViewComments || appMenuItem.HasDropDownItems)
							appMenuItem.Enabled = true;
					}
				}
			}
		}
		public override void Fill(DOBase doBase)
		{
			DOSale doSale = doBase as DOSale;
			if (doSale == null)
				return;

			// Keeps the filled sale so later commands fill the same object.
			this.DOSale = doSale;

			// Only the dealer radio button is read, because the buyer option is its opposite.
			doSale.InsDealer = appRadioButtonDealerInsurance.Value;
			doSale.InsCompanyId = appComboBoxInsuranceCompany.SelectedGuid;

			doSale.InsBranch = appTextBoxInsBranch.Value;
			doSale.InsPolicyDesc = appTextBoxInsPolicyDesc.Value;
			doSale.InsCoverDesc = appTextBoxInsCoverDesc.Value;
			doSale.InsExpiryDate = appDateTimeBoxInsExpiryDate.Value;
		}

		public DOBaseCollection GetSelectedSaleProducts()
		{
			// Returns the rows highlighted in the product grid, for the host to use when it
			// handles Remove.
			return appViewContainerProducts.GetHighlightedObjects();
		}

		private void FireCommandInvoked(string command)
		{
			// The IsBinding check skips re-entry; the flag then stays set during Fill and the
			// raised command.
			if (this.IsBinding)
				return;

			try
			{
				this.IsBinding = true;
				if (this.DOSale != null)
				{
					this.Fill(this.DOSale);
					CommandEventArgs args = new CommandEventArgs(command);
					OnCommandInvoked(this, args);
				}
			}
			finally
			{
				this.IsBinding = false;
			}
		}

		#endregion
		#region Event delegates

		/// <summary>
		/// Unlike the combo's add-new path, Add and Remove raise their command without calling Fill
		/// first.
		/// </summary>
		private void appButtonAdd_Click(object sender, EventArgs e)
		{
			CommandEventArgs args = new CommandEventArgs(SaleProductStrings.Add);
			OnCommandInvoked(this, args);
		}

		private void appButtonRemove_Click(object sender, EventArgs e)
		{
			CommandEventArgs args = new CommandEventArgs(SaleProductStrings.Remove);
			OnCommandInvoked(this, args);
		}

		private void appView_CommandInvoked(object sender, CommandEventArgs e)
		{
			// Forwards the grid's command and keeps the grid as the sender.
			OnCommandInvoked(sender,e);
		}

		private void appComboBoxInsuranceCompany_AddNewSelected(object sender, EventArgs e)
		{
			// Fill runs first so the sale holds the current insurance entries when the host
			// handles the new-supplier command.
			if (!this.IsBinding && this.DOSale != null)
			{
				this.Fill(this.DOSale);
				CommandEventArgs args = new CommandEventArgs(SaleProductStrings.SupplierNewShortName);
				OnCommandInvoked(sender, args);
			}
		}
		#endregion
	}
}
