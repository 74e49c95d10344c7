using System;
using System.IO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The sale and CRM jobs (contacts, opportunities, quotes and sales, accounting exports) through
	/// the facades that their forms call, with the session that Program.cs makes, on the stand-in.
	/// </summary>
	public class SalesJobsTests
	{
		private static ApplicationUserContext Context()
		{
			return new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
		}

		// New private contact and new business company (Home: CommandContactNewPrivate and
		// CommandContactNewBusinessCompany), saved as their forms save them and found again by name.
		[Fact]
		public void NewContactAndCompanyAreFoundAgainByName()
		{
			BFCompany company = new BFCompany(Context());
			string name = "i15" + Guid.NewGuid().ToString("N");

			DOContact contact = company.CreateContact(ContactType.Private);
			contact.FirstName = "Ana";
			contact.Name = name;
			company.SaveContactBase(null, contact);

			DOCompany business = company.CreateCompany(ContactType.Business);
			business.Name = name + " Ltd";
			company.SaveContactBase(null, business);

			DOBaseCollection found = company.SearchContacts(ContactView.ByName, name, ContactType.Private, ContactType.Business);
			Assert.Equal(2, found.Count);
			Assert.NotNull(found.Get(contact.Id));
			Assert.NotNull(found.Get(business.Id));
		}
	
		// The program's data access to the stand-in, as BusinessRulesTests makes it.
		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
		}

		// The single configuration row that the rules read ("itemid = 1"), in the base currency at
		// the given tax rate.
		private static void SaveConfigGeneral(decimal taxRate)
		{
			DAEnvironment database = Database();
			DOCurrency currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
			DOTaxStatus taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid(), TaxStatusEnum = TaxStatusEnum.IncludingTax };
			database.Save(null, currency);
			database.Save(null, taxStatus);
			foreach (DOBase old in database.SelectWhere(typeof(DOConfigGeneral), "itemid = 1"))
			{
				database.Delete(old);
			}
			database.Save(null, new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, BaseTaxRate = taxRate });
		}

		private static DOContact SavedCustomer(BFCompany company)
		{
			DOContact customer = company.CreateContact(ContactType.Private);
			customer.Name = "i15" + Guid.NewGuid().ToString("N");
			company.SaveContactBase(null, customer);
			return customer;
		}

		// A note logged for a customer (Home: CommandActionModify, the note form's
		// save): the activity is numbered and dated for the customer, and its save, which also
		// creates the opportunity, stops at the licence check while the licence can't be read.
		[Fact]
		public void NoteActivityIsMadeForTheCustomerAndItsSaveStopsAtTheLicenceCheck()
		{
			SaveConfigGeneral(15m);
			ApplicationUserContext context = Context();
			DOContact customer = SavedCustomer(new BFCompany(context));
			BFTrade trade = new BFTrade(context);

			DOOpportunityActivity activity = trade.CreateOpportunityActivity(OpportunityActivityType.Note, customer, null);
			Assert.Equal(customer.Id, activity.CustomerId);
			Assert.Equal(OpportunityActivityType.Note, activity.ActivityType);
			Assert.Equal(activity.StartDate, activity.EndDate);

			Assert.ThrowsAny<Exception>(() => trade.SaveOpportunityActivity(null, activity));
			Assert.Empty(Database().SelectWhere(typeof(DOOpportunityActivity), "CustomerId = {0}", customer.Id));
		}

		// Quote (Home: CommandOpportunityNewPassengerQuote): the summary of a quote with one vehicle
		// and one accessory, both tax-inclusive, shown without tax.
		[Fact]
		public void QuoteSummaryAddsTheVehicleAndProductLines()
		{
			SaveConfigGeneral(15m);
			ApplicationUserContext context = Context();
			BFTrade trade = new BFTrade(context);
			DOSale quote = trade.CreateSale(SaleRecordType.Quote, SavedCustomer(new BFCompany(context)), null);
			quote.SaleVehicleSaleCol.Add(new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SalePriceTaxStatusEnum = TaxStatusEnum.IncludingTax, SalePriceAmount = 11500m, SalePriceTaxAmount = 1500m });
			quote.SaleProducts.Add(new DOSaleProduct { SaleProductId = Guid.NewGuid(), ProductClass = ProductClass.Product, SaleTaxStatusEnum = TaxStatusEnum.IncludingTax, SaleAmount = 230m, SaleTaxAmount = 30m });

			DOCurrency baseCurrency = new BFEnvironment(context).SelectConfigGeneral().BaseCurrency;
			trade.CalculateSummary(quote, baseCurrency, TaxStatusEnum.ExcludingTax);

			Assert.Equal(10000m, quote.SummarySaleAmount);
			Assert.Equal(1500m, quote.SummarySaleTaxAmount);
			Assert.Equal(200m, quote.SummaryProductAmount);
			Assert.Equal(30m, quote.SummaryProductTaxAmount);
		}

		// Sell a vehicle (Home: CommandTradeNew, then the sale form's save): the licence can't be
		// read here, so the save is refused and no sale is stored.
		[Fact]
		public void SaleSaveIsRefusedByTheLicenceCheck()
		{
			SaveConfigGeneral(15m);
			ApplicationUserContext context = Context();
			BFTrade trade = new BFTrade(context);
			DOSale sale = trade.CreateSale(SaleRecordType.Sale, SavedCustomer(new BFCompany(context)), null);

			Exception refused = Record.Exception(() => trade.SaveSale(null, sale));
			Assert.NotNull(refused);
			Assert.Null(trade.SelectSale(sale.Id, false));
		}

		// Accounting export to Xero (Home: CommandOperationsAccountingRunExport, AccountingRunExport):
		// the receivables file for one sale line, and the line marked as exported.
		[Fact]
		public void XeroExportWritesTheReceivableLineAndMarksItExported()
		{
			ApplicationUserContext context = Context();
			DOContact customer = SavedCustomer(new BFCompany(context));
			string folder = Path.Combine(Path.GetTempPath(), "i15-" + Guid.NewGuid().ToString("N"));
			DOExtenSpec spec = new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.AccPackXero, Name = "Xero" };
			spec.AccPacParamOutputFolder = folder;
			spec.AccPacParamItemTemplateXero = "INV{0}";
			DOAccExportItem item = new DOAccExportItem { AccExportItemId = Guid.NewGuid(), ItemType = AccExportItemType.Receivable, PartyId = customer.Id, Party = customer, ItemDate = new DateTime(2026, 3, 2), DueDate = new DateTime(2026, 3, 9), Description = "Vehicle sale", AccountName = "200", ItemAmount = 115m, ItemTaxAmount = 15m, Active = true };
			spec.DataItems.Add(item);

			new BFAccounting(context).RunExport(spec, null);

			string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
			Assert.Equal(3, files.Length);
			string receivables = File.ReadAllText(Array.Find(files, f => File.ReadAllText(f).Contains("Vehicle sale")));
			Assert.Contains(customer.Caption, receivables);
			Assert.Contains("100.00", receivables);
			Assert.NotNull(Database().SelectById(typeof(DOAccExportItem), item.Id));
		}
	}
}
