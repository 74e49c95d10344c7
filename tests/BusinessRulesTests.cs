using System;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// Jobs of the rich client through its facades (009) and their rules (010), with the session that
	/// Program.cs makes: new ApplicationUserContext(encryptionKey, connectionString).
	/// </summary>
	public class BusinessRulesTests
	{
		// The SQL Server stand-in (stubs/TdsServer/start.sh).
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		private static BFEnvironment Environment_()
		{
			return new BFEnvironment(new ApplicationUserContext("key", ConnectionString));
		}

		// The program's data access to the stand-in, as the rules make it; the empty zone gives the
		// database clock of DABase (Eastern Standard Time, linked on Linux by .ci/run).
		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		// Start: the version row of the database, read with the given "itemid = 1".
		[Fact]
		public void SelectConfigVersionReturnsTheStoredVersionRow()
		{
			DOConfigVersion stored = new DOConfigVersion { ConfigVersionId = Guid.NewGuid(), Major = 4, Minor = 2, Active = true };
			DOBaseCollection replaced = TestState.ReplaceSingleRow(Database(), stored);
			try
			{
				DOConfigVersion version = Environment_().SelectConfigVersion(false);
				Assert.Equal(stored.Id, version.Id);
				Assert.Equal(4, version.Major);
				Assert.Equal(2, version.Minor);
			}
			finally
			{
				TestState.RestoreSingleRow(Database(), stored, replaced);
			}
		}

		// Login against the database's users: the right password opens a session owned by the user;
		// a wrong one is refused with SecurityException and logged as a login error event.
		[Fact]
		public void LoginChecksTheHashedPasswordOfTheUser()
		{
			DAEnvironment database = Database();
			DOCurrency currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
			DOTaxStatus taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
			database.Save(null, currency);
			database.Save(null, taxStatus);
			DOConfigGeneral config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id };
			DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
			try
			{
				string username = "user" + Guid.NewGuid().ToString("N");
				DOContact user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = username, Password = Hashing.ComputeHash("S3cret"), Active = true };
				database.Save(null, user);

				UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
				Assert.Equal(user.Id, session.OwnerId);

				Assert.Throws<SecurityException>(() => new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(username, "S3cre", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid()));
				Assert.Single(database.SelectWhere(typeof(DOSystemEvent), "Reference = {0} and EventCategory = {1}", username, (int)SystemEventCategory.SecurityLoginError));
			}
			finally
			{
				TestState.RestoreSingleRow(database, config, replaced);
			}
		}

		// Taxes and fees calculator: the tax inside an inclusive price, on top of an exclusive one,
		// and the entered amount for an override status.
		[Fact]
		public void CalculateTaxFollowsTheTaxStatus()
		{
			BFEnvironment environment = Environment_();
			Assert.Equal(15.00m, environment.CalculateTax(TaxStatusEnum.IncludingTax, 115m, 15m, 0m));
			Assert.Equal(15.00m, environment.CalculateTax(TaxStatusEnum.ExcludingTax, 100m, 15m, 0m));
			Assert.Equal(7.25m, environment.CalculateTax(TaxStatusEnum.IncludingTaxIn, 115m, 15m, 7.25m));
			Assert.Equal(0m, environment.CalculateTax(TaxStatusEnum.IncludingTax, 115m, 0m, 0m));
		}

		// Cost calculator: an amount in another currency, tax included, brought to a currency at
		// half its rate and shown without tax.
		[Fact]
		public void CalculateCurrencyTaxConvertsCurrencyThenTaxStatus()
		{
			DOCurrency source = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 2m };
			DOCurrency target = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
			decimal amount, taxAmount;
			Environment_().CalculateCurrencyTax(source, TaxStatusEnum.IncludingTax, 230m, 30m, target, TaxStatusEnum.ExcludingTax, out amount, out taxAmount);
			Assert.Equal(100m, amount);
			Assert.Equal(15m, taxAmount);
		}

		// Forced password change: the dialog stores this hash, which Login later compares with the
		// hash of the entered password; a confirmation that differs is refused.
		[Fact]
		public void HashPasswordGivesTheLoginHashOnlyWhenBothEntriesMatch()
		{
			BFCompany company = new BFCompany(new ApplicationUserContext("key", ConnectionString));
			DOContact contact = new DOContact();
			Assert.Equal(Hashing.ComputeHash("N3w pass"), company.HashPassword(contact, "N3w pass", "N3w pass"));
			Assert.Throws<ValidationException>(() => company.HashPassword(contact, "N3w pass", "N3w pas"));
		}

		// The web enquiry's salesperson rotation: the last salesperson saved for a dealership is the
		// one read back, kept in one system variable row.
		[Fact]
		public void SystemVariableKeepsTheLastWebSalespersonOfADealership()
		{
			BREnvironment rules = new BREnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown));
			Guid dealershipId = Guid.NewGuid(), salespersonId = Guid.NewGuid();
			rules.SaveSystemVariableOpportWebLastSalespersonId(dealershipId, Guid.NewGuid());
			rules.SaveSystemVariableOpportWebLastSalespersonId(dealershipId, salespersonId);
			Assert.Equal(salespersonId, rules.SelectSystemVariableOpportWebLastSalespersonId(dealershipId));
			Assert.Single(Database().SelectWhere(typeof(DOUserVariable), "Name = {0}", "OpportunityWebLastSalespersonId-" + dealershipId));
		}

		// A price typed as "currency amount tax status" with spaces keeps the typed tax status.
		[Fact]
		public void ParseCurrencyTaxReadsTheTaxStatusAfterASpacedAmount()
		{
			DOCurrency currency;
			TaxStatusEnum taxStatus;
			decimal amount;
			Environment_().ParseCurrencyTax("NZD 100 EX", false, null, TaxStatusEnum.Inclusive, out currency, out taxStatus, out amount);
			Assert.Equal(TaxStatusEnum.Exempt, taxStatus);
			Assert.Equal(100m, amount);
		}

		// Image overlays and report specs edited by another program: once the check interval has
		// passed, the cached list serves the edit, whichever row an unordered read gives first.
		[Fact]
		public void LookupExtImageCacheReloadsAfterAnyImageChangesElsewhere()
		{
			AssertCacheServesEditElsewhere<DOLookupExtImage>((rules, id) => rules.SelectLookupExtImage(id));
		}

		[Fact]
		public void ReportSpecCacheReloadsAfterAnySpecChangesElsewhere()
		{
			AssertCacheServesEditElsewhere<DOReportSpec>((rules, id) => rules.SelectReportSpec(id));
		}

		private static void AssertCacheServesEditElsewhere<T>(Func<BREnvironment, Guid, DOBase> read) where T : DOBase, new()
		{
			DAEnvironment database = Database();
			T[] rows = { new T(), new T() };
			foreach (T row in rows)
			{
				row.Id = Guid.NewGuid();
				row.Name = "Before";
				row.Active = true;
				database.Save(null, row);
			}
			BREnvironment rules = new BREnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown)) { CacheSecondsUser = 0, CacheSecondsLicence = 0 };
			rules.InvalidateCache();
			Assert.Equal("Before", read(rules, rows[0].Id).Name);
			System.Threading.Thread.Sleep(1100);
			T edited = database.SelectWhereSingleObject(typeof(T), "Active = 1").Id == rows[0].Id ? rows[1] : rows[0];
			edited.Name = "After";
			database.Save(null, edited);
			Assert.Equal("After", read(rules, edited.Id).Name);
			foreach (T row in rows)
			{
				database.Delete(row);
			}
		}
	}
}
