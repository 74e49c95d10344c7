using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The sale and opportunity lists as a logged-in user sees them: the Sales tab's Find lists a saved
	/// sale in its grid, the opportunity form's activity list shows the opportunity's activity, a
	/// contact's sales list shows the contact's sale, and the sale form's admin dialog opens on a sale
	/// whose finance has no terms yet.
	/// </summary>
	public class SaleTabsTests
	{
		// A connection string of its own keeps the rules' caches (keyed by it) apart from other tests'.
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=SaleTabsTests";

		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		internal static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		// Runs job for a user (administrator) of a dealership of its own, logged in as Program.cs logs in,
		// with a configuration row of its own; puts the old configuration back afterwards.
		internal static void AsDealershipUser(Action<ApplicationUserContext, Guid> job, Action<DOContact> setUpUser = null)
		{
			DAEnvironment database = Database();
			var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
			var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid(), TaxStatusEnum = TaxStatusEnum.Inclusive };
			database.Save(null, currency);
			database.Save(null, taxStatus);
			var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
			DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
			try
			{
				string suffix = Guid.NewGuid().ToString("N");
				var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Tabs " + suffix, LegalReference = "Tabs " + suffix, Active = true };
				dealership.ParentId = dealership.ContactId;
				database.Save(null, dealership);
				var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "tabs" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Seller", IsSysAdmin = true, SalesStatusIncludeGroups = true, Active = true };
				setUpUser?.Invoke(user);
				database.Save(null, user);
				TestState.InvalidateCaches();

				UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
				var userContext = TestState.SignedIn(new ApplicationUserContext(session, UserInterface.ElbeLioDesktop));
				var company = new BFCompany(userContext);
				userContext.OwnerContact = company.SelectContact(userContext.OwnerId);
				userContext.OwnerCompany = company.SelectCompany(userContext.OwnerCompanyId);

				// The tabs load on a background worker and show the result through the UI thread's queue.
				SynchronizationContext previous = SynchronizationContext.Current;
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				try
				{
					job(userContext, dealership.ContactId);
				}
				finally
				{
					SynchronizationContext.SetSynchronizationContext(previous);
				}
			}
			finally
			{
				TestState.RestoreSingleRow(database, config, replaced);
			}
		}

		// Browse sales (Home's Sales tab): the user searches for a sale's number in the dealership's sales
		// and the tab's grid lists it (the grid's layout is the sales list's, ViewDefinitions.MainSale),
		// with its salesperson (the search left the results' salesperson unread).
		[Fact]
		public void SalesTabFindListsASavedSale()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				int saleNo = 1570000 + new Random().Next(10000);
				var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = saleNo, RecordType = SaleRecordType.Sale, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Tabs sale" };
				Database().Save(null, sale);

				using (var form = new Form())
				using (var tab = new TabSales())
				{
					// Home adds the tab to its content panel before initializing and binding it.
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					Field<AppComboBox>(tab, "appDealership").SelectedGuid = dealershipId;
					Field<AppTextBox>(tab, "appTextBoxSearchValue").Value = saleNo.ToString();
					typeof(TabSales).GetMethod("appButtonFind_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
					var grid = Field<ViewContainer>(tab, "viewContainer");
					TestState.PumpUntil(() => grid.HasItem(sale.SaleId), 60);
					Assert.True(grid.HasItem(sale.SaleId));
					Assert.Contains(TestState.AllControls(grid).OfType<DataGridView>().Single().Rows[0].Cells.Cast<DataGridViewCell>(), cell => Equals(cell.Value, "Seller"));
				}
			});
		}

		// Sales tab › right-click on a sale: the row menu (the grid asks the tab for it) holds Edit; clicked, Home's
		// open-sale branch opens the sale in its form (the menu held only the grid's "Menu...").
		[Fact]
		public void SalesTabRowMenuEditOpensTheSale()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 1580000 + new Random().Next(10000), RecordType = SaleRecordType.Sale, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Listed sale" };
				Database().Save(null, sale);
				DOLookupInternal month = new Welvorio.Package.Core.BusinessRules.BREnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown)).SelectLookupInternal(LookupInternalCollection.SaleFinTermPeriod, (int)TimePeriod.Month);
				Database().Save(null, new DOSaleFinance { SaleFinanceId = Guid.NewGuid(), SaleId = sale.SaleId, FinTermPeriodId = month.Id, AdminFeePeriodId = month.Id });

				using (var home = new Welvorio.RichClient.MC3Desktop.Home(userContext))
				{
					typeof(Welvorio.RichClient.MC3Desktop.Home).GetMethod("HomeTabInitialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { new TabChangedEventArgs(TabHeaderEnum.Sales, null, string.Empty) });
					TabSales tab = Field<Panel>(home, "panelContent").Controls.OfType<TabSales>().Single();
					var grid = Field<ViewContainer>(tab, "viewContainer");
					grid.RefreshView(new BFTrade(userContext).SearchSales(SaleView.Basic, sale.SaleId.ToString(), SaleSearchField.SaleId));
					grid.SetHighlightedItem(sale.SaleId);
					var menu = new ContextMenuStrip();
					typeof(ViewContainer).GetMethod("OnDataGridMenuCreated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new[] { sale.SaleId }, menu });
					AppMenuItem edit = menu.Items.OfType<AppMenuItem>().Single(item => item.Text == "Edit");
					typeof(ViewContainer).GetMethod("OnMenuItemSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new[] { sale.SaleId }, edit.Command });

					PassengerSaleForm form = Application.OpenForms.OfType<PassengerSaleForm>().Single();
					try
					{
						Assert.Equal(sale.SaleId, form.CurrentDataObject.Id);
					}
					finally
					{
						form.Close();
						form.Dispose();
					}
				}
			});
		}

		// Sales tab › Reports: a sale report made in Add Report with the type SaleMoreReports (the type list's
		// sale reports) is listed under the tab's Reports (the tab asked for the added UIInbox, 10030).
		[Fact]
		public void SalesTabReportsListASaleReport()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				var spec = new DOReportSpec { ReportSpecId = Guid.NewGuid(), Name = "Trade report", SpecType = ReportSpecType.SaleMoreReports, Active = true };
				Database().Save(null, spec);
				try
				{
					using (var form = new Form())
					using (var tab = new TabSales())
					{
						form.Controls.Add(tab);
						tab.Initialize(userContext);
						tab.Bind(null);
						Assert.Contains(Field<ToolStripDropDownButton>(tab, "toolStripButtonReports").DropDownItems.Cast<ToolStripItem>(), item => item.Text == spec.Name);
					}
				}
				finally
				{
					var inactive = (DOReportSpec)spec.Copy();
					inactive.Active = false;
					Database().Save(spec, inactive);
				}
			});
		}

		// The opportunity form's activity list (012 OpportunityActivities) shows the activities of the
		// opportunity it is bound to, in the layout ViewDefinitions.OpportunityActivities.
		[Fact]
		public void OpportunityActivityListShowsTheOpportunitysActivity()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				var opportunity = new DOOpportunity { OpportId = Guid.NewGuid(), OpportNo = 15700, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, OpenDate = DateTime.Today, Name = "Tabs opportunity" };
				Database().Save(null, opportunity);
				var activity = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), OpportId = opportunity.OpportId, CompanyId = dealershipId, ActivityType = OpportunityActivityType.Note, Name = "Called back", Active = true };
				Database().Save(null, activity);

				using (var form = new Form())
				using (var view = new OpportunityActivities())
				{
					form.Controls.Add(view);
					view.Initialize(userContext);
					view.Bind(new BFTrade(userContext).SelectOpportunity(opportunity.OpportId, true));
					var grid = Field<ViewContainer>(view, "_opportunityActivityResultScrollableTable");
					Assert.True(grid.HasItem(activity.OpportActivityId));
					Assert.Equal(activity.OpportActivityId, view.GetActivityResult(activity.OpportActivityId).OpportActivityId);
				}
			});
		}

		// A contact's sales (the contact form's Sales tab, 012 PartySales) list the sales the contact is a
		// customer of, in the layout ViewDefinitions.PartySales.
		[Fact]
		public void ContactSalesListShowsTheContactsSale()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				DAEnvironment database = Database();
				var customer = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = dealershipId, FirstName = "Ana", Name = "Tabs customer", Active = true };
				database.Save(null, customer);
				var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 15703, RecordType = SaleRecordType.Sale, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Tabs sale" };
				database.Save(null, sale);
				database.Save(null, new DOSaleCustomer { SaleCustomerId = Guid.NewGuid(), SaleId = sale.SaleId, ContactId = customer.ContactId });

				using (var form = new Form())
				using (var view = new PartySales())
				{
					form.Controls.Add(view);
					view.Initialize(userContext);
					view.Bind(customer);
					view.PopulateForm();
					Assert.True(Field<ViewContainer>(view, "ucVpSales").HasItem(sale.SaleId));
				}
			});
		}

		// Every amount box (AppCurrencyTaxBox) shows and edits its amount through the rules' display and
		// edit strings, with two decimals; the edit string is parsed back when the box is left.
		[Fact]
		public void AmountsAreShownAndEditedWithTheirDecimals()
		{
			var environment = new BFEnvironment(new ApplicationUserContext("key", ConnectionString));

			Assert.StartsWith(11500.5m.ToString("#,##0.00"), environment.GetCurrencyTaxDisplay(null, TaxStatusEnum.Inclusive, 11500.5m, 2m));
			Assert.StartsWith(11500.5m.ToString("0.00"), environment.GetCurrencyTaxEdit(null, TaxStatusEnum.Inclusive, 11500.5m, 2m));
		}

		// A sale of the dealership with one passenger vehicle on it, as a line of the given type and price.
		private static DOSale SaleOfVehicle(ApplicationUserContext userContext, Guid dealershipId, SaleVehicleType type, decimal price, decimal tax, out DOVehicle vehicle)
		{
			DAEnvironment database = Database();
			vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.VehicleNormal, StockNo = 1570000 + new Random().Next(10000), CompanyId = dealershipId, PurchaseDate = DateTime.Today, Active = true };
			database.Save(null, vehicle);
			var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 15702, RecordType = SaleRecordType.Sale, CompanyId = dealershipId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Tabs sale" };
			database.Save(null, sale);
			database.Save(null, new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SaleId = sale.SaleId, VehicleId = vehicle.VehicleId, SaleVehicleType = type, SalePriceAmount = price, SalePriceTaxAmount = tax });
			return sale;
		}

		// The sale form's admin command opens PassengerSaleAdmin on the sale: a cash sale's finance has no
		// term or admin fee period (the "none" lookup) and its finance profit is untaxed.
		[Fact]
		public void SaleAdminDialogOpensOnASaleWithoutFinanceTerms()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				DOSale sale = SaleOfVehicle(userContext, dealershipId, SaleVehicleType.Sale, 11500m, 1500m, out DOVehicle vehicle);

				DOSale opened = new BFTrade(userContext).SelectSale(sale.SaleId, true);
				using (var dialog = new PassengerSaleAdmin(userContext, opened))
				{
					Assert.Equal(sale.SaleId, dialog.CurrentDataObject.Id);
				}
			});
		}

		// Sale form: Basics' Communications and Delivery's Ready For Purchase keep the height they are laid out in
		// (a lower button shows no caption under Mono).
		[Fact]
		public void SaleFormKeepsItsCommunicationsAndReadyForPurchaseButtonsHeight()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			using (var form = new PassengerSaleForm(userContext, new BFTrade(userContext).SelectSale(saleId, true)))
			{
				form.Show();
				Assert.Equal(22, Field<AppButton>(Field<Control>(form, "vwBasics"), "btnSend").Height);
				Assert.Equal(22, Field<AppButton>(Field<Control>(form, "vwNotes"), "BtnSplit").Height);
			}
		}

		// Sale form, Vehicles tab: the trade-in row's stock number opens the trade-in's vehicle form, as the sale
		// row's does (the row raised a command of its own name that the sale form took nowhere).
		[Fact]
		public void TradeInStockNumberOpensItsVehicle()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				DOSale sale = SaleOfVehicle(userContext, dealershipId, SaleVehicleType.Purchase, 3000m, 0m, out DOVehicle vehicle);

				Guid opened = Guid.Empty;
				using (var form = new PassengerSaleForm(userContext, new BFTrade(userContext).SelectSale(sale.SaleId, true)))
				{
					form.Show();
					var row = TestState.AllControls(form).OfType<Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehiclePurchase>().Single();
					TestState.WhileOpen<Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase>(() => TestState.Invoke(TestState.Field<AppLabel>(row, "stockNoLabel"), "OnClick", EventArgs.Empty), vehicleForm =>
					{
						opened = vehicleForm.CurrentDataObject.Id;
						vehicleForm.Close();
					});
					form.Close();
				}

				Assert.Equal(vehicle.VehicleId, opened);
			});
		}

		// Money outstanding (Home's CommandToolMoneyOutstanding): Record Payment on the sale the user picked opens
		// that sale's payment dialog (the designer wired it to the settle-all-selected handler, which asked to mark
		// the selected payments received, as View Deal Jacket opened the payment and the settle button the sale).
		[Fact]
		public void MoneyOutstandingRecordPaymentOpensThePickedSalesPayment()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				DOSale sale = SaleOfVehicle(userContext, dealershipId, SaleVehicleType.Sale, 11500m, 1500m, out DOVehicle vehicle);

				Guid paid = Guid.Empty;
				var shown = new System.Collections.Generic.List<string>();
				using (System.Windows.Forms.Timer answer = TestState.Answer(DialogResult.No, shown))
				using (var form = new Welvorio.RichClient.MC3Desktop.Tools.MoneyOutstandingForm(userContext, userContext.OwnerContact))
				{
					form.Show();
					Field<ViewContainer>(Field<Control>(form, "ctlGrid"), "vc").SetHighlightedItem(sale.SaleId);
					TestState.WhileOpen<PassengerSalePayment>(() => Field<AppButton>(form, "ctlBtnRecordPayment").PerformClick(), dialog =>
					{
						paid = ((DOSalePayment)dialog.CurrentDataObject).SaleId;
						dialog.Close();
					});
					form.Close();
				}

				Assert.Empty(shown);
				Assert.Equal(sale.SaleId, paid);
			});
		}

		// Money outstanding: the label beside Close shows what the listed sales still owe (the list passes its sales up
		// under the name the form's summary branch compares; it read "Caption"), in two decimals as the lists show
		// amounts (it then read the database's four places, "Outstanding: 11500.5000").
		[Fact]
		public void MoneyOutstandingShowsTheOutstandingTotal()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				SaleOfVehicle(userContext, dealershipId, SaleVehicleType.Sale, 11500.5m, 1500m, out DOVehicle vehicle);

				using (var form = new Welvorio.RichClient.MC3Desktop.Tools.MoneyOutstandingForm(userContext, userContext.OwnerContact))
				{
					form.Show();
					Assert.Equal("Outstanding: " + 11500.5m.ToString("N2"), Field<AppLabel>(form, "ctlOutstandingTotal").Caption);
					form.Close();
				}
			});
		}

		// Money outstanding opened by a user whose sale scope is all companies (AllowAll, seeded) lists the sales: the
		// scope check refused that scope and let every other one (DenyAll) search all companies.
		[Fact]
		public void MoneyOutstandingOpensForAUserOfAllCompaniesScope()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				DOSale sale = SaleOfVehicle(userContext, dealershipId, SaleVehicleType.Sale, 11500m, 1500m, out DOVehicle vehicle);

				using (var form = new Welvorio.RichClient.MC3Desktop.Tools.MoneyOutstandingForm(userContext, userContext.OwnerContact))
				{
					form.Show();
					var list = Field<Welvorio.RichClient.MC3Controls.View.Tools.MoneyOutstanding>(form, "ctlGrid");
					Field<ViewContainer>(list, "vc").SetHighlightedItem(sale.SaleId);
					Assert.Equal(sale.SaleId, list.SelectedSaleResult.SaleId);
					form.Close();
				}
			}, user => { user.IsSysAdmin = false; user.SecurityScopes = "5eed0000-0000-4000-8000-000000260008"; });
		}

		// Money outstanding's Dealership column (the layout's CompanyCaption, read from the result's Company) shows the
		// sale's dealership: the search the list runs filled the salesperson only, so the column stayed empty.
		[Fact]
		public void MoneyOutstandingListsTheSalesDealership()
		{
			AsDealershipUser((userContext, dealershipId) =>
			{
				SaleOfVehicle(userContext, dealershipId, SaleVehicleType.Sale, 11500m, 1500m, out DOVehicle vehicle);

				DOSaleResult owing = (DOSaleResult)Assert.Single(new BFTrade(userContext).SearchSales(SaleView.MoneyOutstanding, string.Empty, dealershipId));
				Assert.Equal(userContext.OwnerCompany.Caption, owing.CompanyCaption);
			});
		}
	}
}
