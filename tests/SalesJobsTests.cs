using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Accounting;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop.Accounting;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The sale and CRM jobs (contacts, opportunities, quotes and sales, accounting exports) through
	/// the facades that their forms call, with the session that Program.cs makes, on the stand-in.
	/// </summary>
	public class SalesJobsTests : IDisposable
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
			string name = "Sales" + Guid.NewGuid().ToString("N");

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

		// The base currency and tax status of these tests, stored once under ids of their own.
		private static readonly Guid CurrencyId = new Guid("15151515-0000-4000-8000-000000000001");
		private static readonly Guid TaxStatusId = new Guid("15151515-0000-4000-8000-000000000002");

		// The configuration row as it was before this test changed it, put back when the test ends.
		private DOConfigGeneral originalConfig;

		// The single configuration row that the rules read ("itemid = 1"): this test's base
		// currency and tax status at the given tax rate, with no sandbox.
		private void SaveConfigGeneral(decimal taxRate)
		{
			DAEnvironment database = Database();
			if (database.SelectById(typeof(DOCurrency), CurrencyId) == null)
			{
				database.Save(null, new DOCurrency { CurrencyId = CurrencyId, ExchangeRate = 1m });
			}
			if (database.SelectById(typeof(DOTaxStatus), TaxStatusId) == null)
			{
				database.Save(null, new DOTaxStatus { TaxStatusId = TaxStatusId, TaxStatusEnum = TaxStatusEnum.IncludingTax });
			}
			DOBaseCollection rows = database.SelectWhere(typeof(DOConfigGeneral), "itemid = 1");
			if (rows.Count == 0)
			{
				database.Save(null, new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid() });
				rows = database.SelectWhere(typeof(DOConfigGeneral), "itemid = 1");
			}
			DOConfigGeneral changedConfig = (DOConfigGeneral)rows[0];
			originalConfig = (DOConfigGeneral)changedConfig.Copy();
			changedConfig.BaseCurrencyId = CurrencyId;
			changedConfig.BaseTaxStatusId = TaxStatusId;
			changedConfig.BaseTaxRate = taxRate;
			changedConfig.SandboxMode = SandboxMode.Normal;
			database.Save(originalConfig, changedConfig);
			TestState.InvalidateCaches();
		}

		public void Dispose()
		{
			if (originalConfig != null)
			{
				using (var connection = new SqlConnection(SqlStandInTests.ConnectionString))
				using (var command = new SqlCommand("update ConfigGeneral set BaseCurrencyId = @p0, BaseTaxStatusId = @p1, BaseTaxRate = @p2, SandboxMode = @p3 where ConfigGeneralId = @p4", connection))
				{
					command.Parameters.AddWithValue("@p0", originalConfig.BaseCurrencyId);
					command.Parameters.AddWithValue("@p1", originalConfig.BaseTaxStatusId);
					command.Parameters.AddWithValue("@p2", originalConfig.BaseTaxRate);
					command.Parameters.AddWithValue("@p3", (int)originalConfig.SandboxMode);
					command.Parameters.AddWithValue("@p4", originalConfig.ConfigGeneralId);
					connection.Open();
					command.ExecuteNonQuery();
				}
				TestState.InvalidateCaches();
			}
		}

		private static DOContact SavedCustomer(BFCompany company)
		{
			DOContact customer = company.CreateContact(ContactType.Private);
			customer.Name = "Sales" + Guid.NewGuid().ToString("N");
			company.SaveContactBase(null, customer);
			return customer;
		}

		// A note logged for a customer (Home: CommandActionModify, the note form's save), which
		// would also open the customer's opportunity: the licence check refuses the save with its
		// message and stores neither.
		[Fact]
		public void ActivitySaveIsRefusedByTheLicenceCheck()
		{
			SaveConfigGeneral(15m);
			ApplicationUserContext context = Context();
			DOContact customer = SavedCustomer(new BFCompany(context));
			DOOpportunityActivity activity = new DOOpportunityActivity { OpportActivityId = Guid.NewGuid(), ActivityType = OpportunityActivityType.Note, CustomerId = customer.Id, Customer = customer };

			ValidationException refused = Assert.Throws<ValidationException>(() => new BFTrade(context).SaveOpportunityActivity(null, activity));
			Assert.Contains("licence", refused.Message);
			Assert.Empty(Database().SelectWhere(typeof(DOOpportunityActivity), "CustomerId = {0}", customer.Id));
			Assert.Empty(Database().SelectWhere(typeof(DOOpportunity), "CustomerId = {0}", customer.Id));
		}

		// Quote totals (the quote form's summary): one vehicle and one general product (the Products line), both
		// tax-inclusive, shown without tax.
		[Fact]
		public void QuoteSummaryAddsTheVehicleAndProductLines()
		{
			SaveConfigGeneral(15m);
			ApplicationUserContext context = Context();
			DOSale quote = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Quote };
			// Monthly finance terms, the seeded period list's Month.
			DOLookupInternal month = new BREnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown)).SelectLookupInternal(LookupInternalCollection.SaleFinTermPeriod, (int)TimePeriod.Month);
			quote.SaleFinance = new DOSaleFinance { SaleId = quote.SaleId, FinTermPeriodId = month.Id, AdminFeePeriodId = month.Id };
			quote.SaleVehicles.Add(new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SaleVehicleType = SaleVehicleType.Sale, SalePriceTaxStatusEnum = TaxStatusEnum.IncludingTax, SalePriceAmount = 11500m, SalePriceTaxAmount = 1500m });
			quote.SaleProducts.Add(new DOSaleProduct { SaleProductId = Guid.NewGuid(), ProductClass = ProductClass.General, SaleTaxStatusEnum = TaxStatusEnum.IncludingTax, SaleAmount = 230m, SaleTaxAmount = 30m });

			DOCurrency baseCurrency = new BFEnvironment(context).SelectConfigGeneral().BaseCurrency;
			new BFTrade(context).CalculateSummary(quote, baseCurrency, TaxStatusEnum.ExcludingTax);

			Assert.Equal(10000m, quote.SummarySaleAmount);
			Assert.Equal(1500m, quote.SummarySaleTaxAmount);
			Assert.Equal(200m, quote.SummaryProductAmount);
			Assert.Equal(30m, quote.SummaryProductTaxAmount);
		}

		// Sale summary without tax: the customer's initial payment (stored gross) is shown without its tax too, so a
		// vehicle of 11500 including tax paid in full leaves nothing unallocated.
		[Fact]
		public void SaleSummaryWithoutTaxTakesThePaymentWithoutTax()
		{
			SaveConfigGeneral(15m);
			ApplicationUserContext context = Context();
			DOSale sale = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Sale, Payment1Amount = 11500m };
			DOLookupInternal month = new BREnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown)).SelectLookupInternal(LookupInternalCollection.SaleFinTermPeriod, (int)TimePeriod.Month);
			sale.SaleFinance = new DOSaleFinance { SaleId = sale.SaleId, FinTermPeriodId = month.Id, AdminFeePeriodId = month.Id };
			sale.SaleVehicles.Add(new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SaleVehicleType = SaleVehicleType.Sale, SalePriceTaxStatusEnum = TaxStatusEnum.IncludingTax, SalePriceTaxRate = 15m, SalePriceAmount = 11500m, SalePriceTaxAmount = 1500m });

			new BFTrade(context).CalculateSummary(sale, new BFEnvironment(context).SelectConfigGeneral().BaseCurrency, TaxStatusEnum.ExcludingTax);

			Assert.Equal(10000m, sale.SummaryPaymentDOSAmount);
			Assert.Equal(0m, sale.SummaryBalanceUnallocated);
		}

		// Sell a vehicle (the sale form's save): the licence check refuses the save with its
		// message, and no sale is stored.
		[Fact]
		public void SaleSaveIsRefusedByTheLicenceCheck()
		{
			SaveConfigGeneral(15m);
			ApplicationUserContext context = Context();
			DOContact customer = SavedCustomer(new BFCompany(context));
			DOSale sale = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Sale };
			sale.SaleCustomers.Add(new DOSaleCustomer { SaleCustomerId = Guid.NewGuid(), SaleId = sale.SaleId, ContactId = customer.Id });
			BFTrade trade = new BFTrade(context);

			ValidationException refused = Assert.Throws<ValidationException>(() => trade.SaveSale(null, sale));
			Assert.Contains("licence", refused.Message);
			Assert.Null(trade.SelectSale(sale.SaleId, false));
		}

		// Accounting export to Xero (Home: CommandOperationsAccountingRunExport, AccountingRunExport):
		// the payables file for one supplier line (the package writes its contacts, payables and
		// receivables files), and the line stored as exported; the receivables file's sale line has a
		// value under each column of its header (its reference under Reference), as the payables line has.
		[Fact]
		public void XeroExportWritesThePayableLineAndStoresItExported()
		{
			ApplicationUserContext context = Context();
			DOContact supplier = SavedCustomer(new BFCompany(context));
			string folder = Path.Combine(Path.GetTempPath(), "sales-" + Guid.NewGuid().ToString("N"));
			DOExtenSpec spec = new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.AccPackXero, Name = "Xero" };
			spec.AccPacParamOutputFolder = folder;
			spec.AccPacParamItemTemplateXero = "INV{0}";
			DOAccExportItem item = new DOAccExportItem { AccExportItemId = Guid.NewGuid(), ItemType = AccExportItemType.Payable, PartyId = supplier.Id, Party = supplier, ItemDate = new DateTime(2026, 3, 2), DueDate = new DateTime(2026, 3, 9), Description = "Vehicle purchase", AccountName = "300", ItemAmount = 115m, ItemTaxAmount = 15m, Active = true };
			spec.DataItems.Add(item);
			spec.DataItems.Add(new DOAccExportItem { AccExportItemId = Guid.NewGuid(), ItemType = AccExportItemType.Receivable, PartyId = supplier.Id, Party = supplier, ItemDate = new DateTime(2026, 3, 2), DueDate = new DateTime(2026, 3, 9), Reference = "R12", Description = "Vehicle sale", AccountName = "200", ItemAmount = 115m, ItemTaxAmount = 15m, Active = true });

			new BFAccounting(context).RunExport(spec, null);

			string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
			string payables = File.ReadAllText(Assert.Single(files, file => file.EndsWith("Payables.csv")));
			Assert.Contains(supplier.Caption, payables);
			Assert.Contains("Vehicle purchase", payables);
			Assert.Contains("100.00", payables);
			Assert.NotNull(Database().SelectById(typeof(DOAccExportItem), item.Id));
			string[] lines = File.ReadAllLines(Assert.Single(files, file => file.EndsWith("Receivables.csv")));
			string[] header = lines[0].Split(new[] { "\",\"" }, StringSplitOptions.None);
			string[] values = lines[1].Split(new[] { "\",\"" }, StringSplitOptions.None);
			Assert.Equal(header.Length, values.Length);
			Assert.Equal("R12", values[Array.IndexOf(header, "Reference")]);
		}

		// Accounting export (Home: CommandOperationsAccountingRunExport): its export button (View Account) pressed
		// before any items are listed reaches the run's own checks (no accounting export extension: its error box);
		// the pending list's cache of hidden items was still null there: NullReferenceException.
		[Fact]
		public void RunExportButtonBeforeAnyListReachesTheRunsChecks()
		{
			ApplicationUserContext context = Context();
			var shown = new List<string>();
			using (var form = new AccountingRunExport(context, new DOContact()))
			using (TestState.Answer(DialogResult.OK, shown))
			{
				form.Show();
				TestState.Invoke(TestState.Field<AccExportInvoices>(form, "_AccExportInvoices"), "btnViewAccount_Click", null, EventArgs.Empty);
				Assert.Single(shown);
			}
		}

		// Customer statement (StatementParameterDialog, BFAccounting.PopulateStatementParam) of the transactions
		// between two dates: an unpaid sale invoice is listed, what it is owed is the closing balance and ages as
		// current (only paid invoices were read, so the statement left out what is owed and its ageing stayed zero).
		[Fact]
		public void StatementBetweenDatesListsAnUnpaidInvoice()
		{
			DAEnvironment database = Database();
			var customer = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Private, Name = "Statement " + Guid.NewGuid().ToString("N"), Active = true };
			database.Save(null, customer);
			var invoice = new DOAccSaleInvoice { AccSaleInvoiceId = Guid.NewGuid(), CustomerId = customer.Id, InvoiceDate = DateTime.Today.AddDays(-3), DueDate = DateTime.Today.AddDays(10), Active = true };
			database.Save(null, invoice);
			database.Save(null, new DOAccSaleInvoiceItem { AccSaleInvoiceItemId = Guid.NewGuid(), AccSaleInvoiceId = invoice.Id, UnitQty = 1m, UnitAmount = 100m });
			var statement = new DOStatementParam { CreationMode = StatementCreationMode.TransactionsBetweenDates, StatementFrom = DateTime.Today.AddDays(-30), StatementTo = DateTime.Today, StatementDate = DateTime.Today };

			new BFAccounting(Context()).PopulateStatementParam(statement, customer);

			Assert.Equal(100m, statement.BalanceClose);
			Assert.Equal(100m, statement.AgedCurrent);
		}

		// The sale's workflow item (PassengerSaleWorkflowItem, BFDealerzone.BuildInsuranceProductDescription): a
		// sale product without its product record still gets its summary line (the summary read the product's
		// claim limit: NullReferenceException).
		[Fact]
		public void InsuranceSummaryListsASaleProductWithoutItsProduct()
		{
			var saleProduct = new DOSaleProduct { ProductClass = ProductClass.ExtendedWarranty, Reference = "Cover" };

			string summary = new BFDealerzone(Context()).BuildInsuranceProductDescription(new DOBaseCollection { saleProduct });

			Assert.Equal("MBI: Cover", summary);
		}

		// The sale's workflow item's Mark As Lost, answered Yes, marks the product Lost (it marked it Complete).
		[Fact]
		public void WorkflowItemMarkAsLostMarksTheProductLost()
		{
			var sale = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Sale, SaleFinance = new DOSaleFinance() };
			var saleProduct = new DOSaleProduct { SaleProductId = Guid.NewGuid(), ProductClass = ProductClass.ExtendedWarranty, Product = new DOProduct(), Sale = sale, WorkflowStatusEnum = WorkflowStatus.Pending };
			using (var form = new Form())
			using (var item = new PassengerSaleWorkflowItem(true) { CurrentUserContext = Context() })
			{
				form.Controls.Add(item);
				item.Bind(saleProduct);
				using (TestState.Answer(DialogResult.Yes, new List<string>()))
					TestState.Invoke(item, "menuItemLost_Click", item, EventArgs.Empty);
			}
			Assert.Equal(WorkflowStatus.Lost, saleProduct.WorkflowStatusEnum);
		}

		// The sale's workflow list (PassengerSaleWorkflow): batch products with neither a contract nor a
		// vehicle get one combined entry per supplier (only the first supplier's were listed).
		[Fact]
		public void WorkflowListsTheBatchProductsOfEachSupplier()
		{
			Assert.Equal(2, WorkflowMultiEntries(new DOContact { ContactId = Guid.NewGuid(), Name = "Alpha" }, new DOContact { ContactId = Guid.NewGuid(), Name = "Beta" }));
		}

		// A combined entry whose products have no supplier is listed (its product line read the
		// supplier of none: NullReferenceException).
		[Fact]
		public void WorkflowListsBatchProductsWithoutASupplier()
		{
			Assert.Equal(1, WorkflowMultiEntries((DOContact)null));
		}

		// Binds the workflow view to a sale with two vehicle-less batch products per supplier given.
		private static int WorkflowMultiEntries(params DOContact[] suppliers)
		{
			var sale = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Sale };
			foreach (DOContact supplier in suppliers)
				for (int i = 0; i < 2; i++)
					sale.SaleProducts.Add(new DOSaleProduct { SaleProductId = Guid.NewGuid(), ProductClass = ProductClass.TradeInVehicle, Product = new DOProduct { SupportsInsPolicyBatch = true }, SupplierId = supplier?.ContactId ?? Guid.Empty, Supplier = supplier, Sale = sale });
			using (var form = new Form())
			using (var view = new PassengerSaleWorkflow())
			{
				form.Controls.Add(view);
				view.Initialize(Context());
				view.Bind(sale);
				return TestState.Field<Panel>(view, "panelSaleProductList").Controls.OfType<PassengerSaleWorkflowItemMulti>().Count();
			}
		}

		// Take payments on outstanding sales (Home: CommandToolMoneyOutstanding, MoneyOutstandingForm's
		// settle command): each selected sale gets a payment of what it still owes, saved in one call.
		[Fact]
		public void MoneyOutstandingSettlesEachSaleWithItsOutstandingAmount()
		{
			BFTrade trade = new BFTrade(Context());
			DOSaleResult owing = new DOSaleResult { SaleId = Guid.NewGuid(), FinanceOutAmount = 1500.50m, PaymentAmount = 300m };

			DOSalePayment payment = trade.CreateSalePayment(owing);
			payment.PaymentAmount = owing.FinanceOutstanding;
			payment.Reference = "Sales settle";
			trade.SaveSalePayments(null, new DOBaseCollection { payment });

			DOSalePayment stored = (DOSalePayment)Assert.Single(Database().SelectWhere(typeof(DOSalePayment), "SaleId = {0}", owing.SaleId));
			Assert.Equal(1200.50m, stored.PaymentAmount);
			// The payment is dated today in the dealership's time zone (the rules' data access), which the host's
			// date differs from around midnight.
			Assert.Equal(payment.PaymentDate, stored.PaymentDate);
		}

		// Browse sales (the Sales tab, TabSales' search): a sale saved with its sold vehicle and a
		// payment is found with the tab's arguments (a list view, no text, the dealership, status
		// All), with the amounts summed from its lines.
		[Fact]
		public void SalesTabSearchFindsASavedSaleWithItsAmounts()
		{
			Guid dealershipId = Guid.NewGuid();
			DAEnvironment database = Database();
			DOSale sale = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Sale, CompanyId = dealershipId, SaleDate = DateTime.Today, Name = "Search sale" };
			database.Save(null, sale);
			database.Save(null, new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SaleId = sale.SaleId, SaleVehicleType = SaleVehicleType.Sale, SalePriceAmount = 11500m, SalePriceTaxAmount = 1500m });
			database.Save(null, new DOSalePayment { SalePaymentId = Guid.NewGuid(), SaleId = sale.SaleId, PaymentDate = DateTime.Today, PaymentAmount = 300m });

			DOBaseCollection found = new BFTrade(Context()).SearchSales(SaleView.AllRecentSales, string.Empty, dealershipId, SaleStatus.All);

			DOSaleResult result = Assert.IsType<DOSaleResult>(Assert.Single(found));
			Assert.Equal(sale.SaleId, result.SaleId);
			Assert.Equal(11500m, result.SaleVehicleAmount);
			Assert.Equal(300m, result.PaymentAmount);
		}
	}
}
