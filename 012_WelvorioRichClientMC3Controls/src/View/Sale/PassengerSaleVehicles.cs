/*
 * Hosts two stacked grids of vehicle rows for a sale, sale vehicles above and purchase vehicles
 * below, and turns every button, menu pick and row change into a command raised through
 * OnCommandInvoked for a listener outside this view to act on. Bind first rebuilds the template
 * entries of both add menus, then fills each grid with one row control per DOSaleVehicle, and then
 * decides which add and remove buttons stay enabled from the read-only check, the external status
 * and the opportunity activities. Fill and the two GetSelected methods later walk the same row
 * controls, so they only see what the last Bind created. The sale kept by Bind is read back in the
 * later steps of the same call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public partial class PassengerSaleVehicles : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
	{
		/// <summary>
		/// Holds the sale from the most recent Bind; it is assigned only when the bound object is a
		/// DOSale.
		/// </summary>
		private DOSale _sale;

		public PassengerSaleVehicles()
		{
			InitializeComponent();
		}

		private DOSale Sale
		{
			get { return _sale; }
			set { _sale = value; }
		}

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			gbSaleVehiclesSplitContainer.SplitterWidth = 2;
			// Sets the header's spacer label to the system scroll bar width, replacing the
			// designer's fixed 20 pixels, so the header columns line up with the rows beside the
			// grid's scroll bar.
			gbSaleGridScrollSpace.Size = new Size(SystemInformation.VerticalScrollBarWidth, gbSaleGridScrollSpace.Size.Height);
			gbPurchaseGridScrollSpace.Size = new Size(SystemInformation.VerticalScrollBarWidth, gbPurchaseGridScrollSpace.Size.Height);
		}

		public override void Bind(DOBase doBase)
		{
			BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
			BFTrade bfTrade = GetBFTrade(CurrentUserContext);
			// Remove the template menu items if we have any
			for (int i = sbSaleVehicles_Split.Items.Count - 1; i >= 0; i--)
			{
				// Only items of the App types added by an earlier Bind are removed; the designer's
				// items are plain ToolStripMenuItem and ToolStripSeparator instances and stay.
				// Walking backwards keeps the lower indexes valid while items are removed.
				AppMenuItem menuItem = sbSaleVehicles_Split.Items[i] as AppMenuItem;
				AppMenuSeparator menuSep = sbSaleVehicles_Split.Items[i] as AppMenuSeparator;
				if (menuItem != null || menuSep != null)
					sbSaleVehicles_Split.Items.RemoveAt(i);
			}
			for (int i = sbSaleVehiclesPurchase_Split.Items.Count - 1; i >= 0; i--)
			{
				AppMenuItem menuItem = sbSaleVehiclesPurchase_Split.Items[i] as AppMenuItem;
				AppMenuSeparator menuSep = sbSaleVehiclesPurchase_Split.Items[i] as AppMenuSeparator;
				if (menuItem != null || menuSep != null)
					sbSaleVehiclesPurchase_Split.Items.RemoveAt(i);
			}
			// Build the template menu items again
			DOBaseCollection templates1 = bfVehicle.SelectVehicleTemplates(false, true);
			if (templates1.Count > 0)
			{
				sbSaleVehicles_Split.Items.Add(new AppMenuSeparator());
				foreach (DOVehicleTemplate doVehicleTemplate in templates1)
				{
					// The second argument joins "VehicleId|" with the template id;
					// miSaleVehicles_ClickTemplate forwards the clicked item's Command, so each
					// template entry raises its own command.
					AppMenuItem item = new AppMenuItem(doVehicleTemplate.MenuCaption, "VehicleId|" + doVehicleTemplate.VehicleTemplateId.ToString());
					item.Enabled = HasSecurityRight(SecurityRight.EditSale);
					item.Click += new EventHandler(this.miSaleVehicles_ClickTemplate);
					sbSaleVehicles_Split.Items.Add(item);
				}
			}

			// The purchase menu starts with seven designer items, the vehicle-type entries at
			// indexes 0 to 6, so inserting from 7 places the templates right after them and before
			// the designer separator. With two templates, a separator lands at 7 and the templates
			// at 8 and 9, moving the designer separator to 10.
			const int purchaseStartOfsset = 7;
			int purchaseMenuItemIndex = purchaseStartOfsset;
			DOBaseCollection templates2 = bfVehicle.SelectVehicleTemplates(true, false);
			if (templates2.Count > 0)
			{
				sbSaleVehiclesPurchase_Split.Items.Insert(purchaseMenuItemIndex++, new AppMenuSeparator());
				foreach (DOVehicleTemplate doVehicleTemplate in templates2)
				{
					AppMenuItem item = new AppMenuItem(doVehicleTemplate.MenuCaption, "VehicleId|" + doVehicleTemplate.VehicleTemplateId.ToString());
					item.Enabled = HasSecurityRight(SecurityRight.EditSale);
					item.Click += new EventHandler(this.miSaleVehicles_ClickTemplate);
					sbSaleVehiclesPurchase_Split.Items.Insert(purchaseMenuItemIndex++, item);
				}
			}

			// Only the seven vehicle-type entries of the sale menu are passed here; the purchase
			// menu's designer entries are not.
			SetMenuItemEnabled(miSaleVehicle_AddBoat, SecurityRight.EditSale);
			SetMenuItemEnabled(miSaleVehicle_AddBoatAndTrailer, SecurityRight.EditSale);
			SetMenuItemEnabled(miSaleVehicle_AddMotor, SecurityRight.EditSale);
			SetMenuItemEnabled(miSaleVehicle_AddParts, SecurityRight.EditSale);
			SetMenuItemEnabled(miSaleVehicle_AddMotorcycle, SecurityRight.EditSale);
			SetMenuItemEnabled(miSaleVehicle_AddRecreational, SecurityRight.EditSale);
			SetMenuItemEnabled(miSaleVehicle_AddTrailer, SecurityRight.EditSale);

			DOSale doSale = doBase as DOSale;
			if (doSale != null)
			{
				this.Sale = doSale;
				// Each grid is rebuilt from its own collection of the sale.
				this.BindSaleVehicles(doSale.SaleVehicleSaleCol);
				this.BindSaleVehiclesPurchase(doSale.SaleVehiclePurchaseCol);
			}

			// The steps below run in order and later ones override earlier ones: all four buttons
			// are enabled, a read-only sale disables them, and the external-system branch can
			// disable them again and then re-enable the two purchase buttons.
			EnablePageButtons(true);
			if (bfTrade.IsSaleReadOnly(doSale))
			{
				gbSaleVehicle_SplitButtonMenu.Enabled = false;
				gbSaleVehicle_SplitRemove.Enabled = false;

				gbPurchaseVehicle_SplitButtonMenu.Enabled = false;
				gbPurchaseVehicle_SplitRemove.Enabled = false;
			}

			if (Sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
			{
				// The status lookup is loaded once and stored on the sale, so later binds of the
				// same sale skip the call.
				if (Sale.ExternalSystemStatus == null)
				{
					BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
					Sale.ExternalSystemStatus = bfEnvironment.SelectLookupExternal(Sale.ExternalSystemStatusId);
				}
				// The lookup's Code text is converted to an integer and cast to the status enum;
				// Convert.ToInt32 throws if the code is not numeric.
				DorsaFenApplicationStatusType appStatusType = (DorsaFenApplicationStatusType)Convert.ToInt32(Sale.ExternalSystemStatus.Code);
				if (!Sale.IsFinCentralWithdrawnDeclined(appStatusType))
				{
					EnablePageButtons(false);
					BFCompany bfCompany = GetBFCompany(CurrentUserContext);
					// With the buttons off, the purchase add and remove buttons come back only
					// when a trade-in amount above zero has no purchase vehicle yet, or when
					// IsInternalIPAddress returns true; the sale buttons stay disabled.
					if ((Sale.TradeInAmountTemp > 0 && Sale.SaleVehiclePurchaseCol.Count == 0) || bfCompany.IsInternalIPAddress())
					{
						gbPurchaseVehicle_SplitButtonMenu.Enabled = true;
						gbPurchaseVehicle_SplitRemove.Enabled = true;
					}
				}
			}

			// The fleet entry is enabled only when the sale has an opportunity id and at least one
			// activity of the approved-notification type is found for it.
			miSaleVehiclePurchase_NewFromFleet.Enabled = false;
			if (doSale.OpportId != Guid.Empty)
			{
				DOBaseCollection activities = bfTrade.SelectOpportunityActivitiesByType(doSale.OpportId, OpportunityActivityType.InyptApprovedNotificationSent, true);
				if (activities.Count > 0)
				{
					miSaleVehiclePurchase_NewFromFleet.Enabled = true;
				}
			}

			if (doSale != null)
			{
				if (!string.IsNullOrEmpty(doSale.Prompt))
				{
					// The prompt is shown only when there is no parent form or it is visible, and
					// cleared right after, so it appears once; while the parent is hidden the
					// prompt is kept for a later Bind.
					if (this.ParentForm == null || this.ParentForm.Visible)
					{
						this.ShowMessage(BFCommon.Constants.BusinessFacadeErrorID, doSale.Prompt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						doSale.Prompt = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Sets all four add and remove buttons of both grids to the same state.
		/// </summary>
		private void EnablePageButtons(bool enabled)
		{
			gbSaleVehicle_SplitButtonMenu.Enabled = enabled;
			gbSaleVehicle_SplitRemove.Enabled = enabled;
			gbPurchaseVehicle_SplitButtonMenu.Enabled = enabled;
			gbPurchaseVehicle_SplitRemove.Enabled = enabled;
		}

		private void BindSaleVehicles(DOBaseCollection saleVehicles)
		{
			BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);
			bfEnv.SelectConfigGeneral();

			// Old rows are dropped before the new ones are added, so repeated binds never
			// duplicate rows.
			gbSaleVehicleSaleCol.Controls.Clear();
			for (int i = 0; i < saleVehicles.Count; i++)
			{
				DOSaleVehicle doSaleVehicle = (DOSaleVehicle)saleVehicles[i];
				// The constructor flag is true only for the last row in the collection.
				PassengerSaleVehicleSale passengerSaleVehicle = new PassengerSaleVehicleSale(i == saleVehicles.Count - 1);
				passengerSaleVehicle.CurrentUserContext = this.CurrentUserContext;
				// IsBinding is raised only while Bind runs, and the handlers are attached after
				// it, so loading values does not raise commands through this view.
				passengerSaleVehicle.IsBinding = true;
				passengerSaleVehicle.Bind(doSaleVehicle);
				passengerSaleVehicle.IsBinding = false;
				passengerSaleVehicle.ValueChanged += new EventHandler(PassengerSaleVehicle_ValueChanged);
				passengerSaleVehicle.CommandInvoked += new CommandInvokedEventHandler(passengerSaleVehicle_CommandInvoked);
				gbSaleVehicleSaleCol.Controls.Add(passengerSaleVehicle);
				// Docked controls lay out from the back of the z-order, so bringing each new row
				// to the front docks it below the earlier ones and keeps the collection's order
				// top to bottom. It also leaves Controls holding the rows in reverse bind order.
				passengerSaleVehicle.Dock = DockStyle.Top;
				passengerSaleVehicle.BringToFront();
			}
		}

		/// <summary>
		/// Works like BindSaleVehicles but on the purchase grid, with purchase row controls and the
		/// purchase ValueChanged handler.
		/// </summary>
		private void BindSaleVehiclesPurchase(DOBaseCollection saleVehicles)
		{
			BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);
			bfEnv.SelectConfigGeneral();

			gbVehiclePurchaseCol.Controls.Clear();
			for (int i = 0; i < saleVehicles.Count; i++)
			{
				DOSaleVehicle doSaleVehicle = (DOSaleVehicle)saleVehicles[i];
				PassengerSaleVehiclePurchase passengerSaleVehicle = new PassengerSaleVehiclePurchase(i == saleVehicles.Count - 1);
				passengerSaleVehicle.CurrentUserContext = this.CurrentUserContext;
				passengerSaleVehicle.IsBinding = true;
				passengerSaleVehicle.Bind(doSaleVehicle);
				passengerSaleVehicle.IsBinding = false;
				passengerSaleVehicle.ValueChanged += new EventHandler(PassengerSaleVehiclePurchase_ValueChanged);
				passengerSaleVehicle.CommandInvoked += new CommandInvokedEventHandler(passengerSaleVehicle_CommandInvoked);
				gbVehiclePurchaseCol.Controls.Add(passengerSaleVehicle);
				passengerSaleVehicle.Dock = DockStyle.Top;
				passengerSaleVehicle.BringToFront();
			}
		}

		/// <summary>
		/// An unknown part (a vehicle) does not get mapped when we bind the sale since the 
		/// Product binding happens after we fab the sale, so this is used for then to apply this
		/// after the fact
		/// </summary>
		/// <param name="saleProduct"></param>
		public void BindSaleProduct(DOSaleProduct saleProduct)
		{
			if (saleProduct != null)
			{
				// Only the sale grid is searched; a product for a purchase vehicle finds no row
				// and is ignored.
				PassengerSaleVehicleSale psv = FindPassengerVehicle(saleProduct.VehicleId);
				if (psv != null)
				{
					// Toggle this so the Command don't get invoked due to the bind 
					try
					{
						psv.IsBinding = true;
						psv.BindSaleProduct(psv.SaleVehicle, saleProduct.ProductClass);
					}
					finally
					{
						psv.IsBinding = false;
					}
				}
			}
		}
		/// <summary>
		/// Same as the overload above but takes the vehicle id and product class directly, so there
		/// is no null check on an object.
		/// </summary>
		public void BindSaleProduct(Guid vehicleId, ProductClass productClass)
		{
			PassengerSaleVehicleSale psv = FindPassengerVehicle(vehicleId);
			if (psv != null)
			{
				// Toggle this so the Command don't get invoked due to the bind 
				try
				{
					psv.IsBinding = true;
					psv.BindSaleProduct(psv.SaleVehicle, productClass);
				}
				finally
				{
					psv.IsBinding = false;
				}
			}
		}

		/// <summary>
		/// Returns the first sale row whose vehicle id matches, or null when none does or a row has
		/// no vehicle.
		/// </summary>
		private PassengerSaleVehicleSale FindPassengerVehicle(Guid vehicleId)
		{
			foreach (Control c in gbSaleVehicleSaleCol.Controls)
			{
				PassengerSaleVehicleSale pv = c as PassengerSaleVehicleSale;
				if (pv != null && pv.SaleVehicle != null && pv.SaleVehicle.VehicleId == vehicleId)
				{
					return pv;
				}
			}
			return null;
		}

		/// <summary>
		/// Each row writes its edited values back into the DOSaleVehicle it was bound to.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			foreach (Control c in gbSaleVehicleSaleCol.Controls)
			{
				PassengerSaleVehicleSale psv = c as PassengerSaleVehicleSale;
				if (psv != null)
				{
					psv.Fill(psv.SaleVehicle);
				}
			}

			foreach (Control c in gbVehiclePurchaseCol.Controls)
			{
				PassengerSaleVehiclePurchase pvpur = c as PassengerSaleVehiclePurchase;
				if (pvpur != null)
				{
					pvpur.Fill(pvpur.SaleVehicle);
				}
			}
		}

		/// <summary>
		/// Rows are visited in Controls order, which is the reverse of bind order, so the bottom
		/// row's vehicle comes first in the result.
		/// </summary>
		public DOBaseCollection GetSelectedSaleVehicles()
		{
			DOBaseCollection selectedDetails = new DOBaseCollection();

			foreach (Control c in gbSaleVehicleSaleCol.Controls)
			{
				PassengerSaleVehicleSale svPass = c as PassengerSaleVehicleSale;
				if (svPass != null && svPass.Selected)
					selectedDetails.Add(svPass.SaleVehicle);
			}
			return selectedDetails;
		}

		public DOBaseCollection GetSelectedPurchaseVehicles()
		{
			DOBaseCollection selectedVehicles = new DOBaseCollection();

			foreach (Control c in gbVehiclePurchaseCol.Controls)
			{
				PassengerSaleVehiclePurchase svPass = c as PassengerSaleVehiclePurchase;
				if (svPass != null && svPass.Selected)
					selectedVehicles.Add(svPass.SaleVehicle);
			}
			return selectedVehicles;
		}

		#region Event Handlers

		private void gbSaleVehicle_SplitRemove_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.DeleteVehicle);
			OnCommandInvoked(this, command);
		}

		/// <summary>
		/// The main part of the sale split button always raises the generic add command, unlike the
		/// purchase button, which picks one by configuration.
		/// </summary>
		private void gbSaleVehicle_SplitButtonMenu_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddVehicle);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicles_Add_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddVehicle);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicle_AddBoat_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddBoat);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicle_AddBoatAndTrailer_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddBoatAndTrailer);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicle_AddMotor_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddMotor);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicle_AddParts_Click(object sender, EventArgs e)
		{
			// This entry raises AddPartsHeavy, and the motorcycle entry below raises
			// AddMotorcycleAndTrailerVehicle, not commands named after their captions.
			CommandEventArgs command = new CommandEventArgs(Commands.AddPartsHeavy);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicle_AddMotorcycle_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddMotorcycleAndTrailerVehicle);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicle_AddRecreational_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddRecreationalVehicle);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehicle_AddTrailer_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddTrailer);
			OnCommandInvoked(this, command);
		}

		/// <summary>
		/// With no vertical scroll bar the grid is padded on the right by the scroll bar width, so
		/// rows keep the same width whether or not the bar shows and stay aligned with the header.
		/// </summary>
		private void SaleVehicles_SizeChanged(object sender, EventArgs e)
		{
			if (gbSaleVehicleSaleCol.VerticalScroll.Visible)
				gbSaleVehicleSaleCol.Padding = new Padding(0);
			else
				gbSaleVehicleSaleCol.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
		}

		/// <summary>
		/// Price is calculated before the amounts are recalculated; both commands fire on every
		/// value change of any sale row.
		/// </summary>
		private void PassengerSaleVehicle_ValueChanged(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.CalculatePrice);
			OnCommandInvoked(this, command);

			CommandEventArgs recalc = new CommandEventArgs(Commands.RecalculateAmounts);
			OnCommandInvoked(this, recalc);
		}

		/// <summary>
		/// Chooses the purchase add command from the default vehicle class in the general
		/// configuration; for any class not listed here, no command is raised.
		/// </summary>
		private void gbPurchaseVehicle_SplitButtonMenu_Click(object sender, EventArgs e)
		{
			DOConfigGeneral doConfig = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

			if (doConfig.DefaultVehicleClass == VehicleClass.BoatSale)
			{
				CommandEventArgs command = new CommandEventArgs(Commands.AddBoatPur);
				OnCommandInvoked(this, command);
			}
			else if (doConfig.DefaultVehicleClass == VehicleClass.BoatAndTrailerSale)
			{
				CommandEventArgs command = new CommandEventArgs(Commands.AddBoatAndTrailerPur);
				OnCommandInvoked(this, command);
			}
			else if (doConfig.DefaultVehicleClass == VehicleClass.OutboardMotorSale)
			{
				CommandEventArgs command = new CommandEventArgs(Commands.AddMotorPur);
				OnCommandInvoked(this, command);
			}
			else if (doConfig.DefaultVehicleClass == VehicleClass.PartsAndAccessoriesSale)
			{
				CommandEventArgs command = new CommandEventArgs(Commands.AddPartsHeavyPur);
				OnCommandInvoked(this, command);
			}
			else if (doConfig.DefaultVehicleClass == VehicleClass.MotorcycleSale)
			{
				CommandEventArgs command = new CommandEventArgs(Commands.AddMotorcycleAndTrailerVehiclePur);
				OnCommandInvoked(this, command);
			}
			else if (doConfig.DefaultVehicleClass == VehicleClass.RecreationalSale)
			{
				CommandEventArgs command = new CommandEventArgs(Commands.AddRecreationalPur);
				OnCommandInvoked(this, command);
			}
			else if (doConfig.DefaultVehicleClass == VehicleClass.TrailerSale)
			{
				CommandEventArgs command = new CommandEventArgs(Commands.AddTrailerPur);
				OnCommandInvoked(this, command);
			}
		}

		private void miSaleVehiclePurchase_AddBoat_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddBoatPur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_AddBoatAndTrailer_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddBoatAndTrailerPur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_AddMotor_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddMotorPur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_AddParts_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddPartsHeavyPur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_AddMotorcycle_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddMotorcycleAndTrailerVehiclePur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_AddRecreational_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddRecreationalPur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_AddTrailer_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddTrailerPur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_Add_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.AddVehiclePur);
			OnCommandInvoked(this, command);
		}

		/// <summary>
		/// Purchase rows raise the same two commands in the same order as sale rows.
		/// </summary>
		void PassengerSaleVehiclePurchase_ValueChanged(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.CalculatePrice);
			OnCommandInvoked(this, command);

			CommandEventArgs recalc = new CommandEventArgs(Commands.RecalculateAmounts);
			OnCommandInvoked(this, recalc);
		}
		/// <summary>
		/// Passes the row's command on unchanged, keeping the row as sender rather than this view.
		/// </summary>
		void passengerSaleVehicle_CommandInvoked(object sender, CommandEventArgs e)
		{
			OnCommandInvoked(sender, e);
		}

		private void gbPurchaseVehicle_SplitRemove_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.DeleteVehiclePur);
			OnCommandInvoked(this, command);
		}

		private void miSaleVehiclePurchase_NewFromFleet_Click(object sender, EventArgs e)
		{
			CommandEventArgs command = new CommandEventArgs(Commands.GetNewInventoryVehicle);
			OnCommandInvoked(this, command);
		}
		/// <summary>
		/// Senders that are not AppMenuItem are ignored; template entries built in Bind are the
		/// only items wired here.
		/// </summary>
		private void miSaleVehicles_ClickTemplate(object sender, EventArgs e)
		{
			AppMenuItem menuItem = sender as AppMenuItem;
			if (menuItem != null)
			{
				CommandEventArgs command = new CommandEventArgs(menuItem.Command);
				OnCommandInvoked(this, command);
			}
		}

		/// <summary>
		/// Same padding rule as SaleVehicles_SizeChanged, applied to the purchase grid.
		/// </summary>
		private void VehiclePurchaseCol_SizeChanged(object sender, EventArgs e)
		{
			if (gbVehiclePurchaseCol.VerticalScroll.Visible)
				gbVehiclePurchaseCol.Padding = new Padding(0);
			else
				gbVehiclePurchaseCol.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
		}

		#endregion
	}
}
