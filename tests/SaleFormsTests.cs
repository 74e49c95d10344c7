using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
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
	/// The sale form as the program joins it: Home's dispatcher opens a sale of the user's dealership
	/// (the Sales tab's open command) in the sale form, and the form's own save is refused by the
	/// licence check with its message.
	/// </summary>
	public class SaleFormsTests
	{
		// A connection string of its own keeps the rules' caches (keyed by it) apart from other tests'.
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=SaleFormsTests";

		[Fact]
		public void SaleOpenedFromHomeRefusesItsSaveWithTheLicenceMessage()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
			var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid(), TaxStatusEnum = TaxStatusEnum.Inclusive };
			database.Save(null, currency);
			database.Save(null, taxStatus);
			var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
			DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
			try
			{
				string suffix = Guid.NewGuid().ToString("N");
				var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Sale " + suffix, LegalReference = "Sale " + suffix, Active = true };
				dealership.ParentId = dealership.ContactId;
				database.Save(null, dealership);
				var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "sale" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Seller", SalesStatusIncludeGroups = true, Active = true };
				user.SecurityScopeIds = new[] { dealership.ContactId };
				database.Save(null, user);
				var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 15501, RecordType = SaleRecordType.Sale, CompanyId = dealership.ContactId, SalesPersonId = user.ContactId, SaleDate = DateTime.Today, Name = "Forms sale" };
				database.Save(null, sale);
				// Its finance in monthly terms, the seeded period list's Month: the sale's summary prices the finance term.
				DOLookupInternal month = new BREnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown)).SelectLookupInternal(LookupInternalCollection.SaleFinTermPeriod, (int)TimePeriod.Month);
				database.Save(null, new DOSaleFinance { SaleFinanceId = Guid.NewGuid(), SaleId = sale.SaleId, FinTermPeriodId = month.Id, AdminFeePeriodId = month.Id });
				TestState.InvalidateCaches();

				UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
				var userContext = TestState.SignedIn(new ApplicationUserContext(session, UserInterface.ElbeLioDesktop));
				var company = new BFCompany(userContext);
				userContext.OwnerContact = company.SelectContact(userContext.OwnerId);
				userContext.OwnerCompany = company.SelectCompany(userContext.OwnerCompanyId);

				using (var home = new Home(userContext))
				{
					home.GetType().GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(CommandEventArgs) }, null)
						.Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandTradeOpen, sale.SaleId) });

					PassengerSaleForm form = Application.OpenForms.OfType<PassengerSaleForm>().Single();
					try
					{
						Assert.Equal(sale.SaleId, form.CurrentDataObject.Id);

						ValidationException refused = Assert.Throws<ValidationException>(() => form.Save());
						Assert.Contains("licence", refused.Message);
					}
					finally
					{
						form.Close();
						form.Dispose();
					}
				}
			}
			finally
			{
				TestState.RestoreSingleRow(database, config, replaced);
			}
		}

		// Sale › Products, a product's row double-clicked: the sale product dialog opens on it (the
		// form waited for a command the list never raises) and shows it (its view was never bound); a quantity
		// typed for its part reprices the purchase price after the 750 ms pause, answered Yes, and Save & Close
		// keeps it (the dialog's two buttons were swapped).
		[Fact]
		public void SaleProductQuantityRepricesAfterItsPause()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var parts = new BFPart(userContext);
			DOPart part = TestState.SavePart(parts, "Car mats");
			part.PurAmount = 12.50m;
			parts.SavePart(null, part);
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.General, ProductSubClass.None);
			product.Name = "Car mats";
			trade.SaveProduct(null, product);
			DOSale sale = trade.SelectSale(saleId, true);
			DOSaleProduct saleProduct = trade.CreateSaleProduct(sale, product.ProductId);
			sale.AddSaleProduct(saleProduct);
			using (var form = new PassengerSaleForm(userContext, sale))
			using (TestState.Answer(DialogResult.Yes, new List<string>()))
			{
				form.Show();
				var list = (ViewContainer)TestState.AllControls(form).Single(control => control.Name == "appViewContainerProducts");
				list.SetHighlightedItem(saleProduct.Id);
				TestState.WhileOpen<PassengerSaleProduct>(() => TestState.Invoke(list, "OnRowsSelected", new object[] { new[] { saleProduct.Id } }), dialog =>
				{
					var view = TestState.Field<Control>(dialog, "vwPassengerSaleProduct");
					TestState.Field<AppComboBox>(view, "cboPart").SelectedGuid = part.PartId;
					TestState.Field<AppDecimalBox>(view, "decQuantity").Value = 3;
					var purchase = TestState.Field<AppCurrencyTaxBox>(view, "ctePurchasePrice");
					TestState.PumpUntil(() => purchase.Value == 37.50m);
					TestState.Field<Button>(dialog, "btnOK").PerformClick();
				});
			}
			Assert.Equal(37.50m, saleProduct.PurAmount);
		}

		// Sale › Products › a product's Category › <Add New...>: the category made there is picked in the box
		// (it was made among the boats' inventory categories, which the box doesn't list, so picking it threw).
		[Fact]
		public void SaleProductCategoryAddedOnTheProductDialogIsPickedThere()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.General, ProductSubClass.None);
			product.Name = "Floor mats";
			trade.SaveProduct(null, product);
			DOSaleProduct saleProduct = trade.CreateSaleProduct(trade.SelectSale(saleId, true), product.ProductId);
			using (var dialog = new PassengerSaleProduct(userContext, saleProduct))
			{
				dialog.Show();
				var view = TestState.Field<Control>(dialog, "vwPassengerSaleProduct");
				TestState.WhileOpen<Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic.EditLookupExternalDialog>(() => TestState.Invoke(view, "OnCategoryIncludeSelected", view, EventArgs.Empty), add =>
				{
					TestState.AllControls(add).OfType<AppTextBox>().First(text => text.Name == "Name").Value = "Category " + Guid.NewGuid().ToString("N");
					TestState.Invoke(add, "OnFormAccept");
				});
				Assert.NotEqual(Guid.Empty, saleProduct.CategoryId);
				Assert.Equal(saleProduct.CategoryId, TestState.Field<AppComboBox>(view, "cboCategory").SelectedGuid);
			}
		}

		// Sale › Products of a read-only sale (a trade sale past the lockdown's month) keeps Add and Remove off
		// (the bind turned them on again after the read-only rule).
		[Fact]
		public void ReadOnlySaleProductsKeepAddAndRemoveOff()
		{
			var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var environment = new BFEnvironment(context);
			string code = ((int)SystemSettings.SaleLockdownCondition).ToString();
			try
			{
				DOConfigContainer config = environment.SelectConfigContainer(true);
				var original = (DOConfigContainer)config.Copy();
				config.SaleLockdownCondition = SaleLockdownCondition.MonthPassed;
				environment.SaveConfigContainer(original, config, false);
				environment.ReloadConfigContainer();
				using (var view = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProducts())
				{
					view.Initialize(context);
					view.Bind(new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Trade, SaleDate = DateTime.Today.AddDays(-60) });
					Assert.False(TestState.Field<AppButton>(view, "appButtonAdd").Enabled);
				}
			}
			finally
			{
				foreach (DOLookupExternal setting in environment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettings).Cast<DOLookupExternal>().Where(s => s.Code == code).ToList())
					environment.DeleteLookupExternal(setting);
				environment.ReloadConfigContainer();
			}
		}

		// Sale › Products, the Insurance company list's <Add New...>: the company form opens on a new insurance
		// supplier, and its OK makes it the sale's insurance company (the form waited for a command the view never raised).
		[Fact]
		public void InsuranceCompanyAddNewMakesTheSalesInsuranceCompany()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).SelectSale(saleId, true);
			string name = "Sale insurer " + Guid.NewGuid().ToString("N");
			using (var form = new PassengerSaleForm(userContext, sale))
			{
				form.Show();
				var view = TestState.AllControls(form).OfType<Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProducts>().Single();
				ComboBox list = TestState.AllControls(TestState.Field<AppComboBox>(view, "appComboBoxInsuranceCompany")).OfType<ComboBox>().Single();
				TestState.WhileOpen<Welvorio.RichClient.MC3Desktop.Contact.CompanyForm>(() => list.SelectedItem = list.Items.Cast<object>().Single(item => item.ToString() == "<Add New...>"), company =>
				{
					TestState.AllControls(company).OfType<AppTextBox>().Single(box => box.Name == "companyNameTextBox").Value = name;
					((Button)company.AcceptButton).PerformClick();
				});
			}
			Assert.Equal(name, new BFCompany(userContext).SelectContactBase(sale.InsCompanyId, false)?.Name);
		}

		// The product search offers the class asked for: ProductClass.None, the sale's Products tab's,
		// gives the general products, not a product of another class with the same word nor the none product
		// (empty id); the add-on class its add-on. A word of the description, which the rows show, finds it too.
		[Fact]
		public void ProductSearchOffersTheClassAskedFor()
		{
			var trade = new BFTrade(TestState.LogInAdministrator("Products"));
			string word = "Products" + Guid.NewGuid().ToString("N");
			DOProduct general = trade.CreateProduct(ProductClass.General, ProductSubClass.None);
			general.Reference = word + " mats";
			general.Description = "Floor mats, set of four";
			trade.SaveProduct(null, general);
			DOProduct addOn = trade.CreateProduct(ProductClass.AddOnProduct, ProductSubClass.AddOns);
			addOn.Reference = word + " warranty";
			trade.SaveProduct(null, addOn);
			Assert.Equal(new[] { general.ProductId }, trade.SearchProducts(ProductClass.None, null, null, word + " floor").Ids);
			Assert.Equal(new[] { addOn.ProductId }, trade.SearchProducts(ProductClass.AddOnProduct, null, null, word).Ids);
			Assert.DoesNotContain(Guid.Empty, trade.SearchProducts(ProductClass.None, null, null, string.Empty).Ids);
		}
	}
}
