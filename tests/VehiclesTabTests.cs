using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The Vehicles tab as Home opens it: its New and New items reach Home's new-vehicle
	/// branch, its row menu the row's branches; the vehicle search lists stock only; the motorcycle
	/// form keeps its buttons' height; on-behalf purchase and return act on the on-behalf vehicle.
	/// </summary>
	public class VehiclesTabTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		// The seeded dealer, logged in as Home's user is.
		private static ApplicationUserContext Dealer()
		{
			TestState.InvalidateCaches();
			TestState.EnsureTaxStatus(TaxStatusEnum.None);
			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login("dealer", "dealer-password", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = new ApplicationUserContext(session, UserInterface.ElbeLioDesktop);
			userContext.OwnerContact = new BFCompany(userContext).SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = new BFCompany(userContext).SelectCompany(userContext.OwnerCompanyId);
			return userContext;
		}

		// Answers the dialogs that Home shows modally on the way: the dealership choice (when the
		// database holds more than one) with its first, the reason dialog with reason.
		private static System.Windows.Forms.Timer AnswerDialogs(string reason)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
				{
					var text = open as CustomTextDialog;
					if (text != null)
						text.TextValue = reason;
					if ((open is DealershipDialog || text != null) && open.Visible)
						((Button)open.AcceptButton).PerformClick();
				}
			};
			timer.Start();
			return timer;
		}

		// Home with its Vehicles tab open (HomeTabInitialize, as the tab strip's Vehicles does).
		private static TabVehicles OpenVehiclesTab(Home home)
		{
			typeof(Home).GetMethod("HomeTabInitialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { new TabChangedEventArgs(TabHeaderEnum.Vehicles, null, string.Empty) });
			return Field<Panel>(home, "panelContent").Controls.OfType<TabVehicles>().Single();
		}

		/// <summary>
		/// The tab's New opens a new vehicle of the configured default class (the seed's passenger
		/// vehicle) in its form; its Auction item, a motorcycle in the motorcycle form.
		/// </summary>
		[Fact]
		public void NewAndItsItemsOpenTheirClassForms()
		{
			ApplicationUserContext userContext = Dealer();
			using (var home = new Home { CurrentUserContext = userContext })
			using (System.Windows.Forms.Timer timer = AnswerDialogs(null))
			{
				TabVehicles tab = OpenVehiclesTab(home);
				Field<ToolStripSplitButton>(tab, "tsbtnNewVehicleRetailCar").PerformButtonClick();
				Form passenger = home.OwnedForms.Single();
				Assert.IsType<PassengerVehicleForm>(passenger);
				passenger.Dispose();

				Field<ToolStripMenuItem>(tab, "tsbtnNewVehicleWholesaleBackDeck").PerformClick();
				Form motorcycle = home.OwnedForms.Single(form => !form.IsDisposed);
				Assert.IsType<MotorcycleForm>(motorcycle);
				Assert.Equal(VehicleClass.Motorcycle, ((DOVehicle)((VehicleFormBase)motorcycle).CurrentDataObject).VehicleClass);
				motorcycle.Dispose();
			}
		}

		/// <summary>
		/// After Go (which puts the Default location entry first in the View list), the view picked
		/// from the list is the one the tab lists and keeps, not the one above it.
		/// </summary>
		[Fact]
		public void ViewPickedAfterGoStaysPicked()
		{
			ApplicationUserContext userContext = Dealer();
			using (var form = new Form())
			using (var tab = new TabVehicles { Dock = DockStyle.Fill })
			{
				form.Controls.Add(tab);
				form.Show();
				tab.Initialize(userContext);
				tab.Bind((DOBase)null);
				var views = Field<AppComboBox>(tab, "cboComp");
				views.SelectedMember = (int)VehicleView.None;
				Field<AppButton>(tab, "cbtnSearch").PerformClick();
				var list = Field<ComboBox>(views, "m_comboBox");
				list.SelectedItem = list.Items.Cast<DOBase>().Single(item => item is DOLookupInternal && ((DOLookupInternal)item).Member == (int)VehicleView.StockPurchase);
				Assert.Equal((int)VehicleView.StockPurchase, views.SelectedMember);
				Assert.Equal("StockPurchase", list.Text);
			}
		}

		/// <summary>
		/// A row's menu (as the grid asks the tab for it on a right-click) holds Deactivate; clicked,
		/// Home asks for the reason and deactivates the vehicle, logging the reason.
		/// </summary>
		[Fact]
		public void RowMenuDeactivatesTheVehicleWithAReason()
		{
			ApplicationUserContext userContext = Dealer();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle vehicle = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
			bfVehicle.InitializeVehicle(vehicle);
			bfVehicle.SaveVehicle(null, vehicle);
			string reason = "Sold privately " + Guid.NewGuid().ToString("N");

			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var home = new Home { CurrentUserContext = userContext })
				using (System.Windows.Forms.Timer timer = AnswerDialogs(reason))
				{
					TabVehicles tab = OpenVehiclesTab(home);
					var grid = Field<ViewContainer>(tab, "mViewVehicles");
					grid.RefreshView(bfVehicle.SearchVehicles(VehicleView.Main, vehicle.VehicleId.ToString(), VehicleSearchField.VehicleId, Guid.Empty, Guid.Empty, VehicleSoldState.All));
					grid.SetHighlightedItem(vehicle.VehicleId);
					var menu = new ContextMenuStrip();
					typeof(ViewContainer).GetMethod("OnDataGridMenuCreated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new[] { vehicle.VehicleId }, menu });
					var hook = typeof(ViewContainer).GetMethod("OnMenuItemSelected", BindingFlags.NonPublic | BindingFlags.Instance);
					AppMenuItem deactivate = menu.Items.OfType<AppMenuItem>().Single(item => item.Command == ViewCommands.VehicleDeactivate);
					hook.Invoke(grid, new object[] { new[] { vehicle.VehicleId }, deactivate.Command });
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}

			Assert.False(bfVehicle.SelectVehicle(vehicle.VehicleId, false).Active);
			using (var connection = new SqlConnection(ConnectionString))
			using (var command = new SqlCommand("select count(*) from SystemEvent where Reference = @p0 and Description like @p1", connection))
			{
				command.Parameters.AddWithValue("@p0", vehicle.StockNo.ToString());
				command.Parameters.AddWithValue("@p1", "%" + reason);
				connection.Open();
				Assert.Equal(1, Convert.ToInt32(command.ExecuteScalar()));
			}
		}

		/// <summary>
		/// A vehicle opened from the tab's list (its row menu's Edit) and saved in its form shows its
		/// new VIN in the list at once, without Go: the form's change reaches Home, which rebinds the tab.
		/// </summary>
		[Fact]
		public void VehicleSavedInItsFormShowsInTheListAtOnce()
		{
			ApplicationUserContext userContext = Dealer();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle vehicle = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
			bfVehicle.InitializeVehicle(vehicle);
			bfVehicle.SaveVehicle(null, vehicle);
			string vin = "I8VIN" + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();

			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var home = new Home { CurrentUserContext = userContext })
				{
					TabVehicles tab = OpenVehiclesTab(home);
					var grid = Field<ViewContainer>(tab, "mViewVehicles");
					// Go keeps the tab's filters as the dealer's; they are put back as they were after.
					var dealership = Field<AppComboBox>(tab, "cboDealership");
					var searchField = Field<AppComboBox>(tab, "cmbSearchField");
					var searchText = Field<AppTextBox>(tab, "ctlSearchText");
					Guid dealershipBefore = dealership.SelectedGuid, searchFieldBefore = searchField.SelectedGuid;
					string searchTextBefore = searchText.Value;
					dealership.SelectedGuid = vehicle.CompanyId;
					searchField.SelectedMember = (int)VehicleSearchField.StockNo;
					searchText.Value = vehicle.StockNo.ToString();
					Invoke(tab, "cbtnSearch_Click", tab, EventArgs.Empty);
					PumpUntil(() => grid.HasItem(vehicle.VehicleId), 30);
					Assert.True(grid.HasItem(vehicle.VehicleId));
					grid.SetHighlightedItem(vehicle.VehicleId);
					typeof(ViewContainer).GetMethod("OnMenuItemSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new[] { vehicle.VehicleId }, ViewCommands.VehicleEdit });
					using (var form = home.OwnedForms.OfType<PassengerVehicleForm>().Single())
					{
						Field<AppTextBox>(Field<PassengerVehicleBasics>(form, "viewBasicDetails"), "txtVIN").Value = vin;
						form.Save();
					}

					PumpUntil(() => ((DOVehicle)grid.GetObject(vehicle.VehicleId))?.VIN == vin, 30);
					string listed = ((DOVehicle)grid.GetObject(vehicle.VehicleId))?.VIN;
					dealership.SelectedGuid = dealershipBefore;
					searchField.SelectedGuid = searchFieldBefore;
					searchText.Value = searchTextBefore;
					Invoke(tab, "SaveUserVariableFields", tab, tab.Name);
					Assert.Equal(vin, listed);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		/// <summary>
		/// A vehicle template (Add Vehicle Template's) is no stock: the stock search lists the stock
		/// vehicle and not the template.
		/// </summary>
		[Fact]
		public void StockSearchLeavesOutVehicleTemplates()
		{
			ApplicationUserContext userContext = Dealer();
			var bfVehicle = new BFVehicle(userContext);
			string regNo = "TAB" + new string(Guid.NewGuid().ToString("N").Select(c => (char)('A' + c % 26)).Take(5).ToArray());
			var stock = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.VehicleNormal, StockNo = 3400000 + new Random().Next(100000), RegNo = regNo, PurchaseDate = DateTime.Today, Active = true };
			var template = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.Template, StockNo = stock.StockNo + 1, RegNo = regNo, PurchaseDate = DateTime.Today, Active = true };
			bfVehicle.SaveVehicle(null, stock);
			bfVehicle.SaveVehicle(null, template);

			DOBaseCollection found = bfVehicle.SearchVehicles(VehicleView.Main, regNo, VehicleSearchField.AllFields, Guid.Empty, Guid.Empty, VehicleSoldState.All);

			Assert.Contains(stock.VehicleId, found.Ids);
			Assert.DoesNotContain(template.VehicleId, found.Ids);
		}

		/// <summary>
		/// The motorcycle form's buttons keep the height they are laid out in, as the passenger
		/// form's do (a lower button shows no caption under Mono).
		/// </summary>
		[Fact]
		public void MotorcycleFormKeepsItsButtonsHeight()
		{
			ApplicationUserContext userContext = Dealer();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle vehicle = bfVehicle.CreateVehicle(VehicleClass.Motorcycle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
			bfVehicle.InitializeVehicle(vehicle);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				var basics = Field<MotorcycleBasics>(form, "viewMotorcycleBasics");
				Assert.Equal("Generate Stock No.", Field<AppButton>(basics, "btnGenerateStockNo2").Text);
				Assert.Equal(22, Field<AppButton>(basics, "btnGenerateStockNo2").Height);
			}
		}

		// The height of the named button in the form of a new vehicle of the class, as the form shows it.
		private static int ButtonHeightInClassForm(VehicleClass vehicleClass, string button)
		{
			ApplicationUserContext userContext = Dealer();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle vehicle = bfVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
			bfVehicle.InitializeVehicle(vehicle);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				form.Show();
				return form.Controls.Find(button, true).Single().Height;
			}
		}

		/// <summary>
		/// The motorhome form's stock number button (Show / Change) keeps the height it is laid out in
		/// (a lower button shows no caption under Mono).
		/// </summary>
		[Fact]
		public void MotorhomeFormKeepsItsButtonsHeight()
		{
			Assert.Equal(22, ButtonHeightInClassForm(VehicleClass.Motorhome, "btnShowStockNo"));
		}

		/// <summary>
		/// The boat form's stock number button (Change) keeps the height it is laid out in.
		/// </summary>
		[Fact]
		public void BoatFormKeepsItsButtonsHeight()
		{
			Assert.Equal(22, ButtonHeightInClassForm(VehicleClass.Boat, "m_refreshStock"));
		}

		/// <summary>
		/// The caravan form's stock number button keeps the height it is laid out in.
		/// </summary>
		[Fact]
		public void CaravanFormKeepsItsButtonsHeight()
		{
			Assert.Equal(22, ButtonHeightInClassForm(VehicleClass.Caravan, "btnStockNo"));
		}

		/// <summary>
		/// The machine form's stock number button keeps the height it is laid out in.
		/// </summary>
		[Fact]
		public void MachineFormKeepsItsButtonsHeight()
		{
			Assert.Equal(22, ButtonHeightInClassForm(VehicleClass.Machine, "buttonStockNo"));
		}

		/// <summary>
		/// An on-behalf vehicle (purchase type OnBehalf, for which the vehicle form offers them): its
		/// purchase makes it the dealership's stock (Standard), its return deactivates it.
		/// </summary>
		[Fact]
		public void OnBehalfVehicleIsPurchasedOrReturned()
		{
			ApplicationUserContext userContext = Dealer();
			var bfVehicle = new BFVehicle(userContext);
			var bfEnvironment = new BFEnvironment(userContext);
			DOVehicle purchased = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.OnBehalf, userContext.OwnerCompanyId);
			bfVehicle.InitializeVehicle(purchased);
			bfVehicle.SaveVehicle(null, purchased);
			DOVehicle returned = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.OnBehalf, userContext.OwnerCompanyId);
			bfVehicle.InitializeVehicle(returned);
			bfVehicle.SaveVehicle(null, returned);

			bfVehicle.OnBehalfVehiclePurchase(null, bfVehicle.SelectVehicle(purchased.VehicleId, true));
			bfVehicle.OnBehalfVehicleReturn(null, bfVehicle.SelectVehicle(returned.VehicleId, true));

			DOVehicle stock = bfVehicle.SelectVehicle(purchased.VehicleId, false);
			// The purchased vehicle, active stock that every export takes, leaves the exports of later tests.
			bfVehicle.SetActiveVehicle(stock, false);
			Assert.Equal(bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.Standard).LookupInternalId, stock.PurchaseTypeId);
			Assert.False(bfVehicle.SelectVehicle(returned.VehicleId, false).Active);
		}
	}
}
