using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The sale form as Home opens it: its customer list's menu picks a contact, its vehicle picker
	/// shows the vehicles by stock number, and its finance view's initial payment changes its totals.
	/// </summary>
	public class SaleCustomerPaymentTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=SaleCustomerPaymentTests";

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in AllControls(child))
					yield return grandChild;
			}
		}

		// A dealership administrator's session, a sale of theirs, a private contact (as Home's new
		// contact makes it) and an in-stock vehicle.
		internal static ApplicationUserContext Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle)
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			string suffix = Guid.NewGuid().ToString("N");
			var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Payment " + suffix, LegalReference = "Payment " + suffix, Active = true };
			dealership.ParentId = dealership.ContactId;
			database.Save(null, dealership);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "payment" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Seller", SalesStatusIncludeGroups = true, IsSysAdmin = true, Active = true };
			user.SecurityScopeIds = new[] { dealership.ContactId };
			database.Save(null, user);
			vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = new Random().Next(900000, 999999), VIN = "PAYVIN" + suffix.Substring(0, 8), VehicleClass = VehicleClass.Car, ManuYear = 2011, CompanyId = dealership.ContactId, Active = true };
			database.Save(null, vehicle);
			var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 36001, RecordType = SaleRecordType.Sale, CompanyId = dealership.ContactId, SalesPersonId = user.ContactId, SaleDate = DateTime.Today, Name = "Payment sale" };
			database.Save(null, sale);
			customer = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = dealership.ContactId, FirstName = "Ana" + suffix, Name = "Payment customer " + suffix, Active = true };
			database.Save(null, customer);
			TestState.InvalidateCaches();

			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = TestState.SignedIn(new ApplicationUserContext(session, UserInterface.ElbeLioDesktop));
			var company = new BFCompany(userContext);
			userContext.OwnerContact = company.SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = company.SelectCompany(userContext.OwnerCompanyId);
			saleId = sale.SaleId;
			return userContext;
		}

		private static PassengerSaleForm OpenSale(Home home, Guid saleId)
		{
			home.GetType().GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(CommandEventArgs) }, null)
				.Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandTradeOpen, saleId) });
			return Application.OpenForms.OfType<PassengerSaleForm>().Single();
		}

		// Looks at the first search dialog of type T that opens, then picks its rows matching text with OK.
		internal static Timer Pick<T>(string text, Action<ListBox> look) where T : Form
		{
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				T search = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (search == null)
					return;
				timer.Stop();
				look(AllControls(search).OfType<ListBox>().Single());
				AllControls(search).OfType<TextBox>().Single().Text = text;
				AllControls(search).OfType<Button>().Single(button => button.Text == "Select All").PerformClick();
				AllControls(search).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
			};
			timer.Start();
			return timer;
		}

		// Basics' customer list: its menu's Find Customer searches the contact search view by the contact's first name
		// (not its namesake's) and picks it, which the list then shows.
		[Fact]
		public void CustomerListMenuFindAddsThePickedContact()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			SaleTabsTests.Database().Save(null, new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = customer.ParentId, FirstName = "Rena", Name = customer.Name, Active = true });
			using (var home = new Home(userContext))
			{
				PassengerSaleForm form = OpenSale(home, saleId);
				try
				{
					ViewContainer list = AllControls(form).OfType<PassengerQuoteBasics>().Single().Controls.Cast<Control>().SelectMany(AllControls).OfType<ViewContainer>().Single();
					var menu = new ContextMenuStrip();
					typeof(ViewContainer).GetMethod("OnDataGridMenuCreated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new Guid[0], menu });
					AppMenuItem find = menu.Items.OfType<AppMenuItem>().Single(item => item.Text == "Find Customer...");
					TestState.WhileOpen<ContactSearchDialog>(
						() => typeof(ViewContainer).GetMethod("OnMenuItemSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new Guid[0], find.Command }),
						search => TestState.SearchAndPick(search, customer.FirstName, customer.ContactId));

					var sale = (DOSale)form.CurrentDataObject;
					Assert.True(sale.SaleCustomersContains(customer.ContactId));
					DataGridView grid = AllControls(list).OfType<DataGridView>().Single();
					Assert.Equal(1, grid.Rows.Count);
					Assert.Contains(grid.Rows[0].Cells.Cast<DataGridViewCell>(), cell => (cell.Value as string ?? string.Empty).Contains(customer.Name));
				}
				finally
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		// Basics' Find Customer: the picked contact's physical city (its contact form's City) shows under Physical City.
		[Fact]
		public void FindCustomerShowsThePickedContactsPhysicalCity()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var city = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.City, Name = "Auckland " + Guid.NewGuid().ToString("N"), Active = true };
			SaleTabsTests.Database().Save(null, city);
			var person = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = customer.ParentId, FirstName = "Aroha" + Guid.NewGuid().ToString("N"), Name = "City customer", PhysicalCityId = city.LookupExternalId, Active = true };
			SaleTabsTests.Database().Save(null, person);
			TestState.InvalidateCaches();
			DOSale sale = new BFTrade(userContext).SelectSale(saleId, true);
			using (var form = new PassengerSaleForm(userContext, sale))
			{
				form.Show();
				TestState.WhileOpen<ContactSearchDialog>(() => TestState.Invoke(form, "CreateSaleCustomers", sale), search => TestState.SearchAndPick(search, person.FirstName, person.ContactId));
			}

			Assert.Equal(city.Name, ((DOSaleCustomer)sale.SaleCustomers[0]).CustomerPhysicalAddressCityCaption);
		}

		// Basics' New Person: the new contact's physical city (its Addresses City) shows under Physical City.
		[Fact]
		public void NewPersonShowsItsPhysicalCity()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var city = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.City, Name = "Wellington " + Guid.NewGuid().ToString("N"), Active = true };
			SaleTabsTests.Database().Save(null, city);
			TestState.InvalidateCaches();
			DOSale sale = new BFTrade(userContext).SelectSale(saleId, true);
			using (var form = new PassengerSaleForm(userContext, sale))
			{
				form.Show();
				TestState.WhileOpen<ContactForm>(() => TestState.Invoke(form, "CreateSaleCustomer", sale), made =>
				{
					AllControls(made).OfType<AppTextBox>().Single(box => box.Name == "txtFirstName").Value = "Mere";
					AllControls(made).OfType<AppTextBox>().Single(box => box.Name == "txtLastName").Value = "City new person";
					TestState.Field<AppComboBox>(AllControls(made).OfType<PartyAddressDetails>().Single(), "comboBoxPhysicalCity").SelectedGuid = city.LookupExternalId;
					AllControls(made).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
				});
			}

			Assert.Equal(city.Name, ((DOSaleCustomer)sale.SaleCustomers[sale.SaleCustomers.Count - 1]).CustomerPhysicalAddressCityCaption);
		}

		// Basics' Find Customer: a customer as the sale's New Person makes it (ContactType.Customer) is found
		// again by its first name (the search asked for Home's private and business contacts only).
		[Fact]
		public void FindCustomerFindsACustomerTheSaleMade()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var made = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Customer, ParentId = customer.ParentId, FirstName = "Hemi" + Guid.NewGuid().ToString("N"), Name = "Payment made", Active = true };
			SaleTabsTests.Database().Save(null, made);
			DOSale sale = new BFTrade(userContext).SelectSale(saleId, true);
			Guid[] found = null;
			using (var form = new PassengerSaleForm(userContext, sale))
			{
				form.Show();
				TestState.WhileOpen<ContactSearchDialog>(() => TestState.Invoke(form, "CreateSaleCustomers", sale), search =>
				{
					AllControls(search).OfType<AppTextBox>().Single().Value = made.FirstName;
					((Button)search.AcceptButton).PerformClick();
					ViewContainer results = AllControls(search).OfType<ViewContainer>().Single();
					TestState.PumpUntil(() => results.GetIds().SequenceEqual(new[] { made.ContactId }), 15);
					found = results.GetIds();
					search.Close();
				});
			}

			Assert.Equal(new[] { made.ContactId }, found);
		}

		// A sale linked to a DorsaFen application DorsaFen has given no status yet (its status id empty, as
		// SaveNewApplication leaves it) opens, and its DorsaFen menu reads the status as NotSet: Submit, no Withdraw.
		[Fact]
		public void DorsaFenSaleWithNoStatusOpens()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var linked = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 76004, RecordType = SaleRecordType.Sale, CompanyId = userContext.OwnerCompanyId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "DorsaFen sale", ExternalSystemProviderType = ExtenSpecKey.DorsaFen, ExternalSystemId = Guid.NewGuid() };
			SaleTabsTests.Database().Save(null, linked);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm form = OpenSale(home, linked.SaleId);
				try
				{
					ToolStripDropDownButton dorsaFen = AllControls(form).OfType<ToolStrip>().SelectMany(strip => strip.Items.OfType<ToolStripDropDownButton>()).Single(button => button.Text == "Finance central");
					TestState.Invoke(form, "mfOnFinCentralDropDownOpening", dorsaFen, EventArgs.Empty);
					ToolStripItem[] items = dorsaFen.DropDownItems.Cast<ToolStripItem>().ToArray();
					Assert.True(items.Single(item => item.Text == "Submit finance application").Enabled);
					Assert.False(items.Single(item => item.Text == "Withdraw finance application").Available);
				}
				finally
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		// The Vehicles tab's add: the picker lists the in-stock vehicle by its stock number and VIN, and the picked one joins the sale.
		[Fact]
		public void VehiclePickerShowsStockNumberAndAddsThePickedVehicle()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm form = OpenSale(home, saleId);
				try
				{
					var shown = new List<string>();
					Timer pick = Pick<VehicleSearchDialog>(vehicle.VIN, rows => shown.AddRange(rows.Items.Cast<string>()));
					typeof(PassengerSaleForm).GetMethod("vwVehicles_CommandInvoked", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(form, new object[] { form, new CommandEventArgs(Commands.AddVehicle) });
					pick.Stop();

					Assert.Contains(shown, row => row.StartsWith(vehicle.StockNo + "  " + vehicle.VIN));
					Assert.True(((DOSale)form.CurrentDataObject).SaleVehiclesContains(vehicle.VehicleId));
				}
				finally
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		// The Payments tab's finance view: an initial payment of 2000 changes the sale's totals.
		[Fact]
		public void InitialPaymentChangesTheSaleTotals()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm form = OpenSale(home, saleId);
				try
				{
					var sale = (DOSale)form.CurrentDataObject;
					decimal before = sale.SummaryBalanceUnallocated;
					AppDecimalBox initialPayment = AllControls(form).OfType<PassengerQuotePayments>().Single().Controls.Cast<Control>().SelectMany(AllControls).OfType<AppDecimalBox>().Single(box => box.Name == "ndcPayment1Amount");
					initialPayment.Value = 2000m;

					Assert.Equal(2000m, sale.Payment1Amount);
					Assert.NotEqual(before, sale.SummaryBalanceUnallocated);
				}
				finally
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		// The Payments tab: below the finance and insurance views, the payments list (whose menu holds New Payment...)
		// has room for its rows at the form's size (the finance view kept its own 501-px height, which filled the page).
		[Fact]
		public void PaymentsTabHasRoomForThePaymentsList()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			using (var form = new PassengerSaleForm(userContext, new BFTrade(userContext).SelectSale(saleId, true)))
			{
				form.Show();
				TestState.Field<TabControl>(form, "tabMain").SelectedTab = TestState.Field<TabPage>(form, "tpgPayments");
				PassengerSalePayments payments = AllControls(form).OfType<PassengerSalePayments>().Single();

				Assert.True(TestState.Field<ListView>(payments, "lvPayments").Height >= 150);
				Assert.True(AllControls(payments).OfType<GroupBox>().All(group => group.Bottom <= group.Parent.Height));
			}
		}

		// The Vehicles tab's price and the Writebacks tab's writeback: the summary's Vehicles and Writebacks
		// lines show them and the writebacks row the new price (the form compared neither view's command).
		[Fact]
		public void VehiclePriceAndWritebackChangeTheSummary()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOSale sale = trade.SelectSale(saleId, true);
			DOSaleVehicle saleVehicle = trade.CreateSaleVehicle(sale, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true), SaleVehicleType.Sale);
			saleVehicle.SalePriceTaxStatusEnum = TaxStatusEnum.Zero;
			sale.SaleVehicles.Add(saleVehicle);
			using (var form = new PassengerSaleForm(userContext, sale))
			{
				form.Show();
				TestState.Field<AppCurrencyTaxBox>(AllControls(form).OfType<PassengerSaleVehicleSale>().Single(), "salePriceEditor").Value = 25000m;
				PassengerSaleVehicleWriteback writeback = AllControls(form).OfType<PassengerSaleVehicleWriteback>().Single();
				Assert.Contains(25000m.ToString("N2"), TestState.Field<AppLabel>(writeback, "labelSalePrice").Caption);
				TestState.Field<AppCurrencyTaxBox>(writeback, "textBoxWritebackAmount").Value = 500m;

				string[] lines = AllControls(AllControls(form).OfType<PassengerSaleSummary>().Single()).Select(label => label.Text).ToArray();
				Assert.NotEqual(0m, sale.SummarySaleAmount);
				Assert.NotEqual(0m, sale.SummarySaleWritebackAmount);
				Assert.Equal(sale.SummarySaleAmount.ToString("N2"), lines[Array.IndexOf(lines, "Vehicles") + 1]);
				Assert.Equal(sale.SummarySaleWritebackAmount.ToString("N2"), lines[Array.IndexOf(lines, "Writebacks") + 1]);
			}
		}

		// The Writebacks tab's Sale Writebacks: the column of the sold vehicles' prices is captioned Sale (as the
		// trade-ins' is Purchase), not Writeback, the caption of the writeback column beside it.
		[Fact]
		public void SaleWritebacksPriceColumnIsCaptionedSale()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			using (var form = new PassengerSaleForm(userContext, new BFTrade(userContext).SelectSale(saleId, true)))
			{
				form.Show();
				Assert.Equal("Sale", TestState.Field<AppLabel>(AllControls(form).OfType<PassengerSaleWritebacks>().Single(), "labelSale").Caption);
			}
		}

		// The Payments tab's equity insurance: the price typed for the sale's GAP product (the seeded Autosure GAP)
		// shows on the summary's Equity insurance line (the form compared no name the insurance panel raised).
		[Fact]
		public void EquityInsurancePriceChangesTheSummary()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOSale sale = trade.SelectSale(saleId, true);
			sale.AddSaleProduct(trade.CreateSaleProduct(sale, new Guid("5eed0000-0000-4000-8000-000000240002")));
			using (var form = new PassengerSaleForm(userContext, sale))
			{
				form.Show();
				TestState.Field<AppCurrencyTaxBox>(AllControls(form).OfType<PassengerQuoteProductInsurance>().Single(), "txtEquityInsurancePriceX").Value = 800m;

				string[] lines = AllControls(AllControls(form).OfType<PassengerSaleSummary>().Single()).Select(label => label.Text).ToArray();
				Assert.NotEqual(0m, sale.SummaryEquityInsuranceAmount);
				Assert.Equal(sale.SummaryEquityInsuranceAmount.ToString("N2"), lines[Array.IndexOf(lines, "Equity insurance") + 1]);
			}
		}

		// Basics' Referral list: <Add New...> opens the lookup dialog, and the method named there is saved
		// and becomes the sale's referral method (the form compared a name the basics view never raised).
		[Fact]
		public void ReferralAddNewGivesTheSaleTheNewMethod()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).SelectSale(saleId, true);
			string name = "referral " + Guid.NewGuid().ToString("N");
			using (var form = new PassengerSaleForm(userContext, sale))
			{
				form.Show();
				PassengerQuoteBasics basics = AllControls(form).OfType<PassengerQuoteBasics>().Single();
				TestState.WhileOpen<EditLookupExternalDialog>(() => TestState.Invoke(basics, "cboReferralMethod_AddNewSelected", basics, EventArgs.Empty), dialog =>
				{
					AllControls(dialog).OfType<AppTextBox>().First(text => text.Name == "Name").Value = name;
					TestState.Invoke(dialog, "OnFormAccept");
				});

				Assert.Equal(name, new BFEnvironment(userContext).SelectLookupExternal(sale.ReferralMethodId).Name);
			}
		}

		// The vehicle form's Activities, Passenger Quote: the quote shows its vehicle, and its vehicle
		// view's Add opens the vehicle picker.
		[Fact]
		public void QuoteFromVehicleActivitiesShowsItsVehicleAndItsAddOpensThePicker()
		{
			ApplicationUserContext userContext = Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			vehicle = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			var shownVehicles = new List<Guid>();
			bool pickerOpened = false;
			var timer = new Timer { Interval = 150 };
			timer.Tick += (sender, e) =>
			{
				VehicleSearchDialog picker = Application.OpenForms.OfType<VehicleSearchDialog>().FirstOrDefault();
				if (picker != null)
				{
					pickerOpened = true;
					picker.Close();
					return;
				}
				PassengerQuoteForm quote = Application.OpenForms.OfType<PassengerQuoteForm>().FirstOrDefault();
				if (quote == null || !quote.Visible)
					return;
				if (pickerOpened)
				{
					timer.Stop();
					quote.Close();
					return;
				}
				PassengerQuoteVehicles vehicles = AllControls(quote).OfType<PassengerQuoteVehicles>().Single();
				shownVehicles.AddRange(AllControls(vehicles).OfType<PassengerSaleAdminVehicleSale>().Select(row => row.SaleVehicle.VehicleId));
				AppButton add = AllControls(vehicles).OfType<AppButton>().Single(button => button.Name == "abtnPassengerQuoteVehicleMenu");
				quote.BeginInvoke((Action)(() => add.PerformClick()));
			};
			using (var activities = new Welvorio.RichClient.MC3Desktop.Opportunity.OpportunityActivitiesForm(userContext, vehicle))
			{
				activities.Show();
				timer.Start();
				typeof(Welvorio.RichClient.MC3Desktop.Opportunity.OpportunityActivitiesForm).GetMethod("m_miActivityPassengerQuote_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(activities, new object[] { activities, EventArgs.Empty });
				timer.Stop();
				activities.Close();
			}

			Assert.Equal(new[] { vehicle.VehicleId }, shownVehicles);
			Assert.True(pickerOpened);
		}
	}
}
