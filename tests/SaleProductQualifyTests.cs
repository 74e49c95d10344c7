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
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The sale product qualify step as the sale form opens it: Home opens a sale with a vehicle, the
	/// sale form's insurance precheck builds the qualify form on the rules' insurance requirements, and
	/// what is typed in the fields its view shows for them is saved with the product's vehicle.
	/// </summary>
	public class SaleProductQualifyTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=SaleProductQualifyTests";

		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in AllControls(child))
					yield return grandChild;
			}
		}

		// A dealership user's session (an administrator, as the seeded dealer: the sale form shows its tabs by right) and a sale of theirs with a customer and a vehicle of 2005.
		private static ApplicationUserContext SaleWithVehicle(out Guid saleId, out Guid vehicleId)
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			string suffix = Guid.NewGuid().ToString("N");
			var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Qualify " + suffix, LegalReference = "Qualify " + suffix, Active = true };
			dealership.ParentId = dealership.ContactId;
			database.Save(null, dealership);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "qualify" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Seller", SalesStatusIncludeGroups = true, IsSysAdmin = true, Active = true };
			user.SecurityScopeIds = new[] { dealership.ContactId };
			database.Save(null, user);
			var vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = new Random().Next(900000, 999999), VehicleClass = VehicleClass.Car, ManuYear = 2005, Active = true };
			database.Save(null, vehicle);
			var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 24001, RecordType = SaleRecordType.Sale, CompanyId = dealership.ContactId, SalesPersonId = user.ContactId, SaleDate = DateTime.Today, Name = "Qualify sale" };
			database.Save(null, sale);
			var customer = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, ParentId = dealership.ContactId, FirstName = "Ana", Name = "Qualify customer", Active = true };
			database.Save(null, customer);
			database.Save(null, new DOSaleCustomer { SaleCustomerId = Guid.NewGuid(), SaleId = sale.SaleId, ContactId = customer.ContactId });
			database.Save(null, new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SaleId = sale.SaleId, VehicleId = vehicle.VehicleId, SaleVehicleType = SaleVehicleType.Sale });
			TestState.InvalidateCaches();

			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = TestState.SignedIn(new ApplicationUserContext(session, UserInterface.ElbeLioDesktop));
			var company = new BFCompany(userContext);
			userContext.OwnerContact = company.SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = company.SelectCompany(userContext.OwnerCompanyId);

			saleId = sale.SaleId;
			vehicleId = vehicle.VehicleId;
			return userContext;
		}

		// The dealership's Dealerzone insurance product as the product refresh stores it: a product of
		// its provider's insurance reference, with that provider (the seed's SurePath, the one supplier of that
		// name, which the refresh finds by name) as its preferred supplier.
		private static DOProduct DealerzoneInsuranceProduct(ApplicationUserContext userContext)
		{
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.Insurance, ProductSubClass.None);
			product.ProductRefEnum = ProductRefEnum.InterAutosureInsurance;
			product.PrefSupplierId = new Guid("5eed0000-0000-4000-8000-000000240003");
			product.Name = "CCI";
			product.Reference = "Comprehensive car insurance";
			trade.SaveProduct(null, product);
			return product;
		}

		// Answers each dialog over the sale form with its accept button, after handing it to look, on the tick
		// after the one that first sees it (its load has run).
		private static Timer AnswerDialogs(Action<Form> look)
		{
			Form seen = null;
			var timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => !(form is Home) && !(form is PassengerSaleForm));
				if (dialog == null || dialog != seen)
				{
					seen = dialog;
					return;
				}
				seen = null;
				look(dialog);
				// The product search picks with its own OK (TestState.SearchAndPick); the others accept.
				if (!(dialog is Welvorio.RichClient.MC3Controls.Dialog.ProductSearchDialog))
					((Button)dialog.AcceptButton).PerformClick();
			};
			timer.Start();
			return timer;
		}

		// The sale as Home opens it in the sale form.
		private static PassengerSaleForm OpenSale(Home home, Guid saleId)
		{
			home.GetType().GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(CommandEventArgs) }, null)
				.Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandTradeOpen, saleId) });
			return Application.OpenForms.OfType<PassengerSaleForm>().Single();
		}

		// The qualify view's payment day list on a monthly frequency shows the saved day of the month (it looked
		// the day up among the weekdays, Monday to Friday, and left a 15th unchosen).
		[Fact]
		public void MonthlyPaymentDayListShowsTheSavedDay()
		{
			using (var view = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductQualify())
			{
				var options = new Welvorio.Package.Core.DataObjects.DTI.DTIProductOrderDirectDebitOptions();
				foreach (int day in new[] { 1, 15, 28 })
					options.MonthlyDays.Add(new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Member = day, Name = day.ToString() });
				view.GetType().GetField("mvvmDTIDDO", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, options);
				view.CurrentSaleProduct = new DOSaleProduct { MviFields = new DOSaleProduct.DOSaleProductMvi { PaymentDay = 15 } };
				AppComboBox frequency = TestState.Field<AppComboBox>(view, "cmbPaymentFrequency");
				frequency.SetItems(new DOBaseCollection { new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Member = (int)TimePeriod.Month, Name = "Month" } });
				frequency.SelectedMember = (int)TimePeriod.Month;
				TestState.Invoke(view, "ReLoadPaymentDayCombo");
				Assert.Equal(15, TestState.Field<AppComboBox>(view, "cmbPaymentDay").SelectedMember);
			}
		}

		// The qualify view's weekly or fortnightly payment day picked as Wednesday, a weekday the provider sent no
		// debit dates for, clears and disables the date list that Monday's dates filled (it threw on the missing entry).
		[Fact]
		public void WeeklyPaymentDayWithNoDatesClearsTheDateList()
		{
			using (var view = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductQualify())
			{
				var options = new Welvorio.Package.Core.DataObjects.DTI.DTIProductOrderDirectDebitOptions();
				for (int weekday = 1; weekday < 6; weekday++)
					options.Weekdays.Add(new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Member = weekday, Name = ((DayOfWeek)weekday).ToString() });
				foreach (var dates in new[] { options.WeeklyDates, options.FortnightlyDates })
					dates.Add(new Welvorio.Package.Core.DataObjects.DTI.DTIProductOrderDirectDebitOptions.DTIProductOrderDirectDebitDate { Weekday = 1, Dates = new DOBaseCollection { new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Name = "02-03-2026", Reference = "2026-03-02" } } });
				view.GetType().GetField("mvvmDTIDDO", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, options);
				view.CurrentSaleProduct = new DOSaleProduct { MviFields = new DOSaleProduct.DOSaleProductMvi() };
				AppComboBox frequency = TestState.Field<AppComboBox>(view, "cmbPaymentFrequency");
				AppComboBox day = TestState.Field<AppComboBox>(view, "cmbPaymentDay");
				AppComboBox date = TestState.Field<AppComboBox>(view, "cmbPaymentDate");
				frequency.SetItems(new DOBaseCollection { new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Member = (int)TimePeriod.Week, Name = "Week" }, new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Member = (int)TimePeriod.Fortnight, Name = "Fortnight" } });
				foreach (TimePeriod period in new[] { TimePeriod.Week, TimePeriod.Fortnight })
				{
					frequency.SelectedMember = (int)period;
					TestState.Invoke(view, "ReLoadPaymentDayCombo");
					day.SelectedMember = (int)DayOfWeek.Monday;
					TestState.Invoke(view, "ReLoadPaymentDateCombo");
					Assert.True(date.Enabled && date.CountItems() > 0);
					day.SelectedMember = (int)DayOfWeek.Wednesday;
					TestState.Invoke(view, "ReLoadPaymentDateCombo");
					Assert.False(date.Enabled);
					Assert.Equal(0, date.CountItems());
				}
			}
		}

		// The sale form's Products tab: Add opens the product search view (it listed captions) on the
		// general products, a word typed and searched narrows it, and the product picked there with OK is added
		// to the sale and listed on the tab; the list's menu opens.
		[Fact]
		public void SaleProductsAddAddsTheProductPickedInTheSearch()
		{
			ApplicationUserContext userContext = SaleWithVehicle(out Guid saleId, out Guid vehicleId);
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.General, ProductSubClass.None);
			product.Reference = "Search" + Guid.NewGuid().ToString("N");
			trade.SaveProduct(null, product);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm saleForm = OpenSale(home, saleId);
				try
				{
					Guid[] listed = null;
					AppButton add = AllControls(saleForm).OfType<AppButton>().Single(button => button.Name == "appButtonAdd");
					TabPage products = AllControls(saleForm).OfType<TabPage>().Single(page => AllControls(page).Contains(add));
					((TabControl)products.Parent).SelectedTab = products;
					TestState.WhileOpen<Welvorio.RichClient.MC3Controls.Dialog.ProductSearchDialog>(add.PerformClick, search =>
					{
						var view = AllControls(search).OfType<Welvorio.RichClient.MC3Controls.View.Sale.ProductSearch>().Single();
						var results = TestState.Field<ViewContainer>(view, "appViewContainerSearch");
						Func<Guid[]> rows = () => TestState.Field<AppDataView>(results, "grdView").GetRows();
						TestState.PumpUntil(() => rows().Contains(product.ProductId));
						listed = rows();
						TestState.SearchAndPick(search, product.Reference, product.ProductId);
					});
					Assert.Contains(product.ProductId, listed);
					var sale = (DOSale)saleForm.CurrentDataObject;
					DOSaleProduct added = sale.SaleProducts.Cast<DOSaleProduct>().Single(saleProduct => saleProduct.ProductId == product.ProductId);
					Control list = AllControls(saleForm).Single(control => control.Name == "appViewContainerProducts");
					Assert.Contains(added.Id, TestState.Field<AppDataView>(list, "grdView").GetRows());
					// The list's right-click menu opens on this sale of no finance company (DorsaFen): its status
					// rule read that company's status, which such a sale has none of.
					list.GetType().GetMethod("OnDataGridMenuCreated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new Guid[0], new ContextMenuStrip() });
				}
				finally
				{
					saleForm.Close();
					saleForm.Dispose();
				}
			}
		}

		// The sale vehicle row's insurance Check (the sale form's precheck, on the row's vehicle) opens the
		// qualify step on the rules' insurance fields, and the year typed there is saved with the vehicle.
		[Fact]
		public void SaleVehicleRowPrecheckOpensTheQualifyStepAndSavesTheTypedYear()
		{
			ApplicationUserContext userContext = SaleWithVehicle(out Guid saleId, out Guid vehicleId);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm saleForm = OpenSale(home, saleId);
				try
				{
					bool yearShown = false;
					Timer timer = AnswerDialogs(dialog =>
					{
						if (dialog is PassengerSaleProductQualify)
						{
							AppDecimalBox year = AllControls(dialog).OfType<AppDecimalBox>().Single(box => box.Name == "FldVehicleYear");
							yearShown = year.Parent.Visible && year.Value == 2005m;
							year.Value = 2011m;
						}
					});
					var row = AllControls(saleForm).OfType<Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale>().Single();
					TabPage vehicles = AllControls(saleForm).OfType<TabPage>().Single(page => AllControls(page).Contains(row));
					((TabControl)vehicles.Parent).SelectedTab = vehicles;
					AppButton check = AllControls(row).OfType<AppButton>().Single(button => button.Name == Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleVehicleSale.InsurancePreCheck);
					// After the qualify step's OK the precheck saves the sale, which the licence check refuses.
					Assert.Throws<GarveRo.Core.Common.Exceptions.ValidationException>(() => check.PerformClick());
					timer.Dispose();
					Assert.True(yearShown);
					Assert.Equal(2011, new BFVehicle(userContext).SelectVehicle(vehicleId, false).ManuYear);
				}
				finally
				{
					saleForm.Close();
					saleForm.Dispose();
				}
			}
		}

		// The Payments tab's Equity Insurance button (the insurance view's EquityInsuranceEdit, the sale
		// form's GAP command) offers the dealership's Dealerzone GAP products; with the seeded post-sale
		// protection extension active, the one picked opens the qualify step, whose OK adds it to the sale.
		[Fact]
		public void EquityInsuranceButtonOpensTheQualifyStepOfThePickedGapProduct()
		{
			ApplicationUserContext userContext = SaleWithVehicle(out Guid saleId, out Guid vehicleId);
			var trade = new BFTrade(userContext);
			DOProduct gap = trade.CreateProduct(ProductClass.Gap, ProductSubClass.None);
			gap.ProductRefEnum = ProductRefEnum.InterAutosureGAP;
			gap.Name = "GAP";
			gap.Reference = "Qualify GAP " + Guid.NewGuid().ToString("N");
			trade.SaveProduct(null, gap);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm saleForm = OpenSale(home, saleId);
				try
				{
					DOSaleProduct qualified = null;
					int shownAnswers = -1;
					// The search's and the qualify step's OK, the pre-quote question's Yes, the policy message's OK.
					Timer timer = AnswerDialogs(dialog =>
					{
						if (dialog is Welvorio.RichClient.MC3Controls.Dialog.ProductSearchDialog)
						{
							TestState.SearchAndPick(dialog, gap.Reference, gap.ProductId);
						}
						else if (dialog is PassengerSaleProductQualify)
						{
							qualified = (DOSaleProduct)((PassengerSaleProductQualify)dialog).CurrentDataObject;
							shownAnswers = AllControls(dialog).OfType<AppRadioButton>().Count(answer => answer.Visible);
						}
					});
					var insurance = AllControls(saleForm).OfType<Welvorio.RichClient.MC3Controls.View.Sale.PassengerQuoteProductInsurance>().Single();
					insurance.GetType().GetMethod("btnEquityInsuranceEdit_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(insurance, new object[] { insurance, EventArgs.Empty });
					timer.Dispose();
					Assert.Equal(gap.ProductId, qualified.ProductId);
					// The rules ask that step for no fields, so none of its questions shows.
					Assert.Equal(0, shownAnswers);
					Assert.Equal(gap.ProductId, ((DOSale)saleForm.CurrentDataObject).GetSaleProduct(ProductClass.Gap).ProductId);
				}
				finally
				{
					saleForm.Close();
					saleForm.Dispose();
				}
			}
		}

		// The sale workflow's registration opens the sale product wizard on the products and their
		// merged requirements; its step is the qualify view, and its forward button saves the typed
		// vehicle year, then registers the dealership's Dealerzone product and closes.
		[Fact]
		public void SaleProductWizardSavesTheTypedVehicleYear()
		{
			ApplicationUserContext userContext = SaleWithVehicle(out Guid saleId, out Guid vehicleId);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm saleForm = OpenSale(home, saleId);
				try
				{
					var openedSale = (DOSale)saleForm.CurrentDataObject;
					var products = new DOBaseCollection { new DOSaleProduct { VehicleId = vehicleId, Sale = openedSale, Product = DealerzoneInsuranceProduct(userContext) } };
					var requirements = new BFDealerzone(userContext).GetValidationRequirements(ProductClass.Insurance);
					using (var wizard = new Welvorio.RichClient.MC3Desktop.Administration.SaleProduct.WizardSaleProduct(userContext, products, requirements))
					{
						wizard.Show();
						AppDecimalBox year = AllControls(wizard).OfType<AppDecimalBox>().Single(box => box.Name == "FldVehicleYear");
						Assert.Equal(2005m, year.Value);
						year.Value = 2013m;
						AllControls(wizard).OfType<Button>().Single(button => button.Name == "btnNext").PerformClick();
						Assert.Equal(DialogResult.OK, wizard.DialogResult);
					}
					Assert.Equal(2013, new BFVehicle(userContext).SelectVehicle(vehicleId, false).ManuYear);
				}
				finally
				{
					saleForm.Close();
					saleForm.Dispose();
				}
			}
		}
	}
}
