using System;
using Welvorio.Package.Core.BusinessFacade;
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
		// The SQL Server stand-in (stubs/TdsServer/start.sh), as in SqlStandInTests.
		private static readonly string ConnectionString = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("TDS_PORT") ?? "14330") +
			";Initial Catalog=Dealership;User ID=dealership;Password=dealership;Encrypt=False;Connect Timeout=5";

		private static BFEnvironment Environment_()
		{
			return new BFEnvironment(new ApplicationUserContext("key", ConnectionString));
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

		// Start: Program.cs tests a new connection by reading the database's version.
		[Fact]
		public void SelectConfigVersionReadsTheDatabaseVersion()
		{
			DOConfigVersion version = Environment_().SelectConfigVersion(false);
			Assert.NotNull(version);
		}
	}
}
