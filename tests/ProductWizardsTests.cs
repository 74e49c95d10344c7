/*
 * Drives the product wizard and the product family wizard through their own controls, found by
 * type and name with AllControls, and reads the results back through DAEnvironment or the wizard's
 * list. Each test gives its product a reference carrying a fresh Guid, so the lookups by reference
 * on the shared database match only that test's product. Control lookups use Single, so a step
 * showing none or several matching controls fails the test instead of acting on the wrong one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.Product;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Administration, pricing: the product wizard's jobs.
	/// </summary>
	public class ProductWizardsTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		// A product added from the list is saved by the edit step's forward button and read back.
		[Fact]
		public void ProductWizardEditStepSavesTheAddedProduct()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			database.Save(null, new DOTaxStatus { TaxStatusId = Guid.NewGuid(), Code = "prod", Active = true });
			string reference = "Product wizard " + Guid.NewGuid().ToString("N");

			var userContext = new ApplicationUserContext("key", ConnectionString);
			// The context fixes the vehicle class and the product class, and the saved product's
			// class is checked against Retail below.
			using (var wizard = new AppWizardBase<DOProduct>(userContext, new WizardContextProduct(userContext, VehicleClass.PassengerVehicle, ProductClass.Retail)))
			{
				wizard.Show();
				ListAction list = AllControls(wizard).OfType<ListAction>().Single();
				// Add on the list moves the wizard to its edit step, so the reference box and
				// forward button are looked up only after this click.
				AllControls(list).OfType<Button>().Single(button => button.Name == "btnAdd").PerformClick();

				AllControls(wizard).OfType<AppTextBox>().Single(box => box.Name == "txtReference").Value = reference;
				AllControls(wizard).OfType<Button>().Single(button => button.Name == "btnNext").PerformClick();

				// Exactly one list after the forward click shows that the wizard returned from the
				// edit step to its list.
				Assert.Single(AllControls(wizard).OfType<ListAction>());
			}
			// The {0} placeholder takes the reference, and the result is cast straight to
			// DOProduct, so a missing row surfaces in the NotNull check.
			DOProduct saved = (DOProduct)database.SelectWhereSingleObject(typeof(DOProduct), "reference = {0}", reference);
			Assert.NotNull(saved);
			Assert.Equal(ProductClass.Retail, saved.ProductClass);
		}

		// The edit step's Retail Price is the product's sale amount (the list's Sale Price), its Purchase Price the purchase amount.
		[Fact]
		public void ProductWizardSavesTheRetailPriceAsTheSaleAmount()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			string reference = "Product family " + Guid.NewGuid().ToString("N");
			var userContext = new ApplicationUserContext("key", ConnectionString);
			using (var wizard = new AppWizardBase<DOProduct>(userContext, new WizardContextProduct(userContext, VehicleClass.PassengerVehicle, ProductClass.Retail)))
			{
				wizard.Show();
				AllControls(AllControls(wizard).OfType<ListAction>().Single()).OfType<Button>().Single(button => button.Name == "btnAdd").PerformClick();
				AllControls(wizard).OfType<AppTextBox>().Single(box => box.Name == "txtReference").Value = reference;
				// The boxes are told apart by caption, and the values go through the box's own
				// parsing, as typed text would.
				AllControls(wizard).OfType<AppCurrencyTaxBox>().Single(box => box.Caption == "Retail Price").ParseCurrencyTax("123.45");
				AllControls(wizard).OfType<AppCurrencyTaxBox>().Single(box => box.Caption == "Purchase Price").ParseCurrencyTax("100");
				AllControls(wizard).OfType<Button>().Single(button => button.Name == "btnNext").PerformClick();
			}
			DOProduct saved = (DOProduct)database.SelectWhereSingleObject(typeof(DOProduct), "reference = {0}", reference);
			// "123.45" parsed by the Retail Price box must land in SaleAmount, and "100" in
			// PurAmount, not the other way round.
			Assert.Equal(123.45m, saved.SaleAmount);
			Assert.Equal(100m, saved.PurAmount);
		}

		// The product wizard's list shows a product's Purchase Cost and Sale Price.
		[Fact]
		public void ProductWizardListShowsAProductsPurchaseCostAndSalePrice()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			var trade = new Welvorio.Package.Core.BusinessFacade.BFTrade(userContext);
			// The product is made and saved through BFTrade before the wizard opens, so the list
			// loads it with its amounts already stored.
			DOProduct product = trade.CreateProduct(ProductClass.Wholesale, ProductSubClass.None);
			product.Reference = "Product family " + Guid.NewGuid().ToString("N");
			product.PurAmount = 20m;
			product.SaleAmount = 45m;
			product.PurTaxStatusEnum = product.SaleTaxStatusEnum = TaxStatusEnum.Exclusive;
			trade.SaveProduct(null, product);
			using (var wizard = new AppWizardBase<DOProduct>(userContext, new WizardContextProduct(userContext, VehicleClass.PassengerVehicle, ProductClass.Wholesale)))
			{
				wizard.Show();
				// The list may hold other tests' wholesale products, so the row is chosen by this
				// product's reference.
				DOProduct listed = AllControls(wizard).OfType<Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer>().Single().GetObjects().Cast<DOProduct>().Single(row => row.Reference == product.Reference);
				// Contains checks only for the two-decimal figure inside each display string,
				// whatever else the string carries.
				Assert.Contains("20.00", listed.PurCurrencyDisplay);
				Assert.Contains("45.00", listed.SaleCurrencyDisplay);
			}
		}


		// The product family wizard (breakdown insurance) shows a family's product with its Purchase Cost and Sale Price.
		[Fact]
		public void ProductFamilyWizardShowsAFamilyProductsPurchaseCostAndSalePrice()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			var trade = new Welvorio.Package.Core.BusinessFacade.BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.BreakdownInsurance, ProductSubClass.None);
			product.Reference = "Roadside " + Guid.NewGuid().ToString("N");
			product.ProductVariant = "Gold";
			product.PurAmount = 100m;
			product.SaleAmount = 150m;
			product.PurTaxStatusEnum = product.SaleTaxStatusEnum = TaxStatusEnum.Exclusive;
			trade.SaveProduct(null, product);
			using (var wizard = new Welvorio.RichClient.MC3Desktop.Administration.ProductFamily.WizardProductFamily(userContext, VehicleClass.PassengerVehicle, ProductClass.BreakdownInsurance))
			{
				wizard.Show();
				// The family list holds families, not products, so the row is matched by the
				// product's reference and then unpacked.
				DOProductFamily family = AllControls(wizard).OfType<Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer>().Single().GetObjects().Cast<DOProductFamily>().Single(row => row.Reference == product.Reference);
				// Single asserts that the family holds exactly this one product, whose display
				// strings are then checked.
				DOProduct listed = family.Products.Cast<DOProduct>().Single();
				Assert.Contains("100.00", listed.PurCurrencyDisplay);
				Assert.Contains("150.00", listed.SaleCurrencyDisplay);
			}
		}
	}
}
