/*
 * Turns a provider's authorised product options into local DOProduct records and supports related
 * lookups. The PPI, GAP and simple builders pass the pricing fields of their option into a chain
 * of GetDOProduct overloads. Each overload fills defaults for the next, until the full overload
 * resolves tax rates, product class, supplier and product ref, and then prices the product.
 * Purchase and sale prices each combine two components through CalculatePurPrices, which blends
 * mixed tax statuses via CalculatePriceTaxRate and ComputeUntaxedAmount. Separately, product refs
 * map back to provider order types to fetch add-on questions, and a sale's insurance products are
 * summarised into a multi-line description.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using L = Welvorio.Package.Core.BusinessRules.DealerzoneService;

using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
#endregion

namespace Welvorio.Package.Core.BusinessRules
{

	public partial class BRDealerzone : BRBase
	{
		/// <summary>
		/// Maps the PPI option and pricing onto the full GetDOProduct overload. The term becomes
		/// the period count, the second wholesale and retail percentages travel in the
		/// purchase-discount and sale-discount slots, and the dealership commission becomes the
		/// sale commission, derived from margins when it is zero.
		/// </summary>
		private DOProduct GetDOProductPPI(L.ProductOrderProvider provider, L.DOProductOrderAuthorizedProduct authorizedProduct, L.DTOProductOrderOptionDetail detail, L.DTOProductOrderOption_PPI Option, L.DTOProductOrderOption_PPI_Pricing Pricing)
		{
			int Benefit = 0;
			// Any '+' is removed before parsing, so a term rendered as "60+" gives 60; a term that
			// still fails to parse leaves Benefit at 0, because TryParse writes 0 on failure.
			int.TryParse(Option.Term.ToString().Replace("+", string.Empty), out Benefit);
			decimal intermediaryCommission = Pricing.DealershipCommissionPercentage;
			// A commission is derived only when none is given and at least one wholesale and one
			// retail percentage are positive; with non-negative retail values this keeps the
			// weighted-average divisor above zero.
			if (intermediaryCommission == 0 && (Pricing.WholesalePercentage > 0 || Pricing.WholesalePercentage2 > 0) && (Pricing.RetailPercentage > 0 || Pricing.RetailPercentage2 > 0))
			{
				decimal wholesaleMargin = 0;
				// Each margin is a percent of retail: retail 10 and wholesale 8 give (10 - 8) / 10
				// * 100 = 20.
				if (Pricing.WholesalePercentage > 0 && Pricing.RetailPercentage > 0)
					wholesaleMargin = (Pricing.RetailPercentage - Pricing.WholesalePercentage) / Pricing.RetailPercentage * 100;
				decimal wholesaleMargin2 = 0;
				// A pair with a zero side contributes a margin of 0, but its retail percentage
				// still weights the average.
				if (Pricing.WholesalePercentage2 > 0 && Pricing.RetailPercentage2 > 0)
					wholesaleMargin2 = (Pricing.RetailPercentage2 - Pricing.WholesalePercentage2) / Pricing.RetailPercentage2 * 100;
				// Weighted average of the two margins by retail: margins 20 and 0 with retail 10
				// and 0 give (20*10 + 0*0) / 10 = 20; margins 20 and 50 with retail 10 and 10 give
				// 35.
				intermediaryCommission = ((wholesaleMargin * Pricing.RetailPercentage) + (wholesaleMargin2 * Pricing.RetailPercentage2)) / (Pricing.RetailPercentage + Pricing.RetailPercentage2);
				// Four decimals with midpoints away from zero, e.g. 12.34565 becomes 12.3457.
				intermediaryCommission = Math.Round(intermediaryCommission, 4, MidpointRounding.AwayFromZero);  
			}

			// Passes 0 for excess, benefit-from and claim limit, and false into the underwriting
			// slot; the explicit tax amounts go through, so only zero ones fall back to the base
			// rate.
			return GetDOProduct(provider, authorizedProduct, detail, Benefit, 0m, 0, Pricing.JointFactor
				, MapTaxStatus(Pricing.WholesalePercentageTaxStatus), Pricing.WholesalePercentage, Pricing.WholesalePercentageTaxAmount
				, MapTaxStatus(Pricing.WholesalePercentage2TaxStatus), Pricing.WholesalePercentage2, Pricing.WholesalePercentage2TaxAmount
				, MapTaxStatus(Pricing.RetailPercentageTaxStatus), Pricing.RetailPercentage, Pricing.RetailPercentageTaxAmount
				, MapTaxStatus(Pricing.RetailPercentage2TaxStatus), Pricing.RetailPercentage2, Pricing.RetailPercentageTaxAmount
				, MapTaxStatus(Pricing.DealershipCommissionPercentageTaxStatus), intermediaryCommission
				, Pricing.ProductCode, Pricing.ProductName, Pricing.ProductOptionName, Pricing.IsDorsaFenProduct, false, Pricing.SupportsBatchingPolicies, 0m, ProductFlags.None);
		}

		/// <summary>
		/// A GAP product carries only wholesale and recommended retail, with a zero Exclusive
		/// commission and no period; the option name becomes the product name and the variant is
		/// empty.
		/// </summary>
		private DOProduct GetDOProductGAP(L.ProductOrderProvider provider, L.DOProductOrderAuthorizedProduct authorizedProduct, L.DTOProductOrderOptionDetail detail, L.DTOProductOrderOption_GAP Option)
		{
			return GetDOProduct(provider, authorizedProduct, detail, 0, 0m, 0, 0m, MapTaxStatus(Option.WholesaleTaxStatus), Option.Wholesale, MapTaxStatus(Option.RecommendedRetailTaxStatus)
				, Option.RecommendedRetail, TaxStatusEnum.Exclusive, 0, Option.ProductCode, Option.ProductOptionName, string.Empty, Option.IsDorsaFenProduct, false, Option.SupportsBatchingPolicies, 0m, ProductFlags.None);
		}

		/// <summary>
		/// Same as GAP, except the option's product name goes into the variant slot while the
		/// option name stays the product name.
		/// </summary>
		private DOProduct GetDOProductSimple(L.ProductOrderProvider provider, L.DOProductOrderAuthorizedProduct authorizedProduct, L.DTOProductOrderOptionDetail detail, L.DTOProductOrderOption_Simple Option)
		{
			return GetDOProduct(provider, authorizedProduct, detail, 0, 0m, 0, 0m, MapTaxStatus(Option.WholesaleTaxStatus), Option.Wholesale, MapTaxStatus(Option.RecommendedRetailTaxStatus)
				, Option.RecommendedRetail, TaxStatusEnum.Exclusive, 0, Option.ProductCode, Option.ProductOptionName, Option.ProductName, Option.IsDorsaFenProduct, false, Option.SupportsBatchingPolicies, 0m, ProductFlags.None);
		}

		/// <summary>
		/// Short form without discounts. Each discount slot reuses the matching main tax status
		/// with a zero amount, so CalculatePurPrices leaves the main price unchanged. The
		/// isElectricVehicle flag is forwarded into the next overloads' RequiresUnderwriting
		/// position.
		/// </summary>
		private DOProduct GetDOProduct(L.ProductOrderProvider provider, L.DOProductOrderAuthorizedProduct authorizedProduct, L.DTOProductOrderOptionDetail detail, int PeriodCount, decimal ExcessAmount
			, int BenefitFrom, decimal JointFactor, TaxStatusEnum PurTaxStatus, decimal PurAmount, TaxStatusEnum SaleTaxStatus, decimal SaleAmount, TaxStatusEnum SaleComTaxStatus, decimal SaleComAmount
			, string ProductCode, string ProductName, string ProductVariant, bool isDorsaFen, bool isElectricVehicle, bool SupportsInsPolicyBatch, decimal ClaimLimit, ProductFlags productFlags)
		{
			return GetDOProduct(provider, authorizedProduct, detail, PeriodCount, ExcessAmount, BenefitFrom, JointFactor, PurTaxStatus, PurAmount, PurTaxStatus, 0m
				, SaleTaxStatus, SaleAmount, SaleTaxStatus, 0m, SaleComTaxStatus, SaleComAmount
				, ProductCode, ProductName, ProductVariant, isDorsaFen, isElectricVehicle, SupportsInsPolicyBatch, ClaimLimit, productFlags);
		}

		/// <summary>
		/// Adds zero tax amounts for all four price components; the full overload replaces each
		/// zero with the configured base tax rate.
		/// </summary>
		private DOProduct GetDOProduct(L.ProductOrderProvider provider, L.DOProductOrderAuthorizedProduct authorizedProduct, L.DTOProductOrderOptionDetail detail, int PeriodCount, decimal ExcessAmount
			, int BenefitFrom, decimal JointFactor
			, TaxStatusEnum PurTaxStatus, decimal PurAmount
			, TaxStatusEnum PurDiscountTaxStatus, decimal PurDiscountAmount
			, TaxStatusEnum SaleTaxStatus, decimal SaleAmount
			, TaxStatusEnum SaleDiscountTaxStatus, decimal SaleDiscountAmount
			, TaxStatusEnum SaleComTaxStatus, decimal SaleComAmount
			, string ProductCode, string ProductName, string ProductVariant, bool isDorsaFen, bool isElectricVehicle, bool SupportsInsPolicyBatch, decimal ClaimLimit, ProductFlags productFlags)
		{
			return GetDOProduct(provider, authorizedProduct, detail, PeriodCount, ExcessAmount, BenefitFrom, JointFactor
				, PurTaxStatus, PurAmount, 0m
				, PurDiscountTaxStatus, PurDiscountAmount, 0m
				, SaleTaxStatus, SaleAmount, 0m
				, SaleDiscountTaxStatus, SaleDiscountAmount, 0m
				, SaleComTaxStatus, SaleComAmount
				, ProductCode, ProductName, ProductVariant, isDorsaFen, isElectricVehicle, SupportsInsPolicyBatch, ClaimLimit, productFlags);
		}

		/// <summary>
		/// Gives the name used to find or create the supplier contact. Providers not listed use
		/// their enum name, e.g. Protecta gives "Protecta", while the two Autosure providers get
		/// fixed names.
		/// </summary>
		private string GetProviderName(L.ProductOrderProvider provider)
		{
			string supplierName = provider.ToString();
			switch (provider)
			{
				case L.ProductOrderProvider.Autosure:
				{
					supplierName = BuildAutosureLegacySupplierName();
					break;
				}

				case L.ProductOrderProvider.AutosureV2:
				{
					supplierName = "AutoSure";
					break;
				}
			}
			return supplierName;
		}

		/// <summary>
		/// In this overload the tax "amounts" act as percentage rates, and a zero takes the base
		/// rate from general config. It then sets class and subclass from the order type, finds or
		/// creates the supplier, picks the product ref, and creates and prices the product.
		/// </summary>
		private DOProduct GetDOProduct(L.ProductOrderProvider provider, L.DOProductOrderAuthorizedProduct authorizedProduct, L.DTOProductOrderOptionDetail detail, int PeriodCount, decimal ExcessAmount
			, int BenefitFrom, decimal JointFactor
			, TaxStatusEnum PurTaxStatus, decimal PurAmount, decimal PurTaxAmount
			, TaxStatusEnum PurDiscountTaxStatus, decimal PurDiscountAmount, decimal PurDiscountTaxAmount
			, TaxStatusEnum SaleTaxStatus, decimal SaleAmount, decimal SaleTaxAmount
			, TaxStatusEnum SaleDiscountTaxStatus, decimal SaleDiscountAmount, decimal SaleDiscountTaxAmount
			, TaxStatusEnum SaleComTaxStatus, decimal SaleComAmount
			, string ProductCode, string ProductName, string ProductVariant, bool isDorsaFen, bool RequiresUnderwriting, bool SupportsInsPolicyBatch, decimal ClaimLimit, ProductFlags productFlags)
		{

			// Read once; its BaseTaxRate serves as the default rate and as the rate for commission
			// tax and non-insurance sale tax below.
			DOConfigGeneral configGeneral = this.BREObject.SelectConfigGeneral();

			if (PurTaxAmount == 0)
				PurTaxAmount = configGeneral.BaseTaxRate;

			if (SaleTaxAmount == 0)
				SaleTaxAmount = configGeneral.BaseTaxRate;

			if (PurDiscountTaxAmount == 0)
				PurDiscountTaxAmount = configGeneral.BaseTaxRate;

			if (SaleDiscountTaxAmount == 0)
				SaleDiscountTaxAmount = configGeneral.BaseTaxRate;

			// Statuses are adjusted only after zero rates are replaced, so FixTaxStatus sees the
			// resolved rate rather than a zero placeholder.
			PurTaxStatus = FixTaxStatus(PurTaxStatus, PurTaxAmount, configGeneral.BaseTaxRate);
			PurDiscountTaxStatus = FixTaxStatus(PurDiscountTaxStatus, PurDiscountTaxAmount, configGeneral.BaseTaxRate);
			SaleTaxStatus = FixTaxStatus(SaleTaxStatus, SaleTaxAmount, configGeneral.BaseTaxRate);
			SaleDiscountTaxStatus = FixTaxStatus(SaleDiscountTaxStatus, SaleDiscountTaxAmount, configGeneral.BaseTaxRate);

			// Order types not listed keep ProductClass.None, and so also ProductRefEnum.None
			// below.
			var productClass = ProductClass.None;
			var productSubClass = ProductSubClass.None;
			if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.MBI)
			{
				productClass = ProductClass.ServiceContract;
				productSubClass = ProductSubClass.None;
			}
			else if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.LPI)
			{
				productClass = ProductClass.Insurance;
				productSubClass = ProductSubClass.None;
			}
			else if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.PPI)
			{
				productClass = ProductClass.Insurance;
				productSubClass = ProductSubClass.PaymentProtectionHealthAndCredit;
			}
			else if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.GAP)
			{
				productClass = ProductClass.GAP;
				productSubClass = ProductSubClass.None;
			}
			else if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.CCI)
			{
				productClass = ProductClass.Insurance;
				productSubClass = ProductSubClass.None;
			}
			else if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.MVI)
			{
				productClass = ProductClass.ExtendedWarranty;
				productSubClass = ProductSubClass.None;
			}

			string supplierName = GetProviderName(provider);

			// Suppliers are matched by exact, case-sensitive name; when none matches, a
			// supplier-choice company with that name is created and saved before use.
			DOContactBase defaultSupplier = this.BRCObject.SelectSuppliers(SalesStatus.SupplierChoice, Guid.Empty, false).GetFirstItem<DOContactBase>((DOContactBase supplier) =>
			 {
				 return supplier.Name == supplierName;
			 });
			if (defaultSupplier == null)
			{
				defaultSupplier = this.BRCObject.CreateCompany(ContactType.Supplier);
				defaultSupplier.SalesStatus = SalesStatus.SupplierChoice;
				defaultSupplier.Name = supplierName;
				this.BRCObject.SaveContactBase(null, defaultSupplier);
			}

			// A combination of class, subclass and provider not listed here stays None, which
			// GetProviderProductOrderType maps to ProviderProductOrderTypes.None.
			ProductRefEnum productRef = ProductRefEnum.None;
			if (productClass == ProductClass.ServiceContract)
			{
				if (provider == L.ProductOrderProvider.Autosure)
					productRef = ProductRefEnum.InterAutosureCSC;
				else if (provider == L.ProductOrderProvider.Protecta)
					productRef = ProductRefEnum.InterProtectaCSC;
				else if (provider == L.ProductOrderProvider.Mainstream)
					productRef = ProductRefEnum.InterMainstreamCSC;
				else if (provider == L.ProductOrderProvider.Quest)
					productRef = ProductRefEnum.InterQuestCSC;
				else if (provider == L.ProductOrderProvider.AutosureV2)
					productRef = ProductRefEnum.InterAutosureV2CSC;
			}
			else if (productClass == ProductClass.Insurance)
			{
				// Plain insurance covers both LPI and CCI orders; Quest has no plain insurance ref
				// and gets InterQuestPPI here.
				if (productSubClass == ProductSubClass.None)
				{
					if (provider == L.ProductOrderProvider.Autosure)
						productRef = ProductRefEnum.InterAutosureInsurance;
					else if (provider == L.ProductOrderProvider.Protecta)
						productRef = ProductRefEnum.InterProtectaInsurance;
					else if (provider == L.ProductOrderProvider.Mainstream)
						productRef = ProductRefEnum.InterMainstreamInsurance;
					else if (provider == L.ProductOrderProvider.Quest)
						productRef = ProductRefEnum.InterQuestPPI;
					else if (provider == L.ProductOrderProvider.AutosureV2)
						productRef = ProductRefEnum.InterAutosureV2Insurance;
				}
				else if (productSubClass == ProductSubClass.PaymentProtectionHealthAndCredit)
				{
					if (provider == L.ProductOrderProvider.Autosure)
						productRef = ProductRefEnum.InterAutosurePPI;
					else if (provider == L.ProductOrderProvider.Protecta)
						productRef = ProductRefEnum.InterProtectaPPI;
					else if (provider == L.ProductOrderProvider.Mainstream)
						productRef = ProductRefEnum.InterMainstreamPPI;
					else if (provider == L.ProductOrderProvider.Quest)
						productRef = ProductRefEnum.InterQuestPPI;
					else if (provider == L.ProductOrderProvider.AutosureV2)
						productRef = ProductRefEnum.InterAutosureV2PPI;
				}
			}
			else if (productClass == ProductClass.GAP)
			{
				if (provider == L.ProductOrderProvider.Autosure)
					productRef = ProductRefEnum.InterAutosureGAP;
				else if (provider == L.ProductOrderProvider.Protecta)
					productRef = ProductRefEnum.InterProtectaGAP;
				else if (provider == L.ProductOrderProvider.Mainstream)
					productRef = ProductRefEnum.InterMainstreamGAP;
				else if (provider == L.ProductOrderProvider.Quest)
					productRef = ProductRefEnum.InterQuestGAP;
				else if (provider == L.ProductOrderProvider.AutosureV2)
					productRef = ProductRefEnum.InterAutosureV2GAP;
			}
			else if (productClass == ProductClass.ExtendedWarranty)
			{
				// Only Protecta and Quest have an extended-warranty ref; MVI products from other
				// providers stay at None.
				if (provider == L.ProductOrderProvider.Protecta)
					productRef = ProductRefEnum.InterProtectaMSI;
				else if (provider == L.ProductOrderProvider.Quest)
					productRef = ProductRefEnum.InterQuestMSI;
			}


			DOProduct product = BRTObject.CreateProduct(productClass, productSubClass);
			product.PrefSupplierId = defaultSupplier.ContactId;
			product.PrefSupplier = defaultSupplier;
			product.Name = ProductCode;
			product.Reference = ProductName;
			product.ProductVariant = ProductVariant;

			if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.MVI)
				product.Description = product.ProductVariant;

			product.QuoteReference = authorizedProduct.QuoteReference;

			product.RequiresUnderwriting = RequiresUnderwriting;
			SetPropertyValues(product);

			decimal PurTaxRate = PurTaxAmount;
			TaxStatusEnum newPurTaxStatus;
			decimal newPurAmount;

			// Merges the wholesale price with its second component; the out rate equals the input
			// rate unless mixed statuses produce a blended rate.
			CalculatePurPrices(PurTaxStatus, PurAmount, PurDiscountTaxStatus, PurDiscountAmount, PurTaxAmount, out newPurAmount, out newPurTaxStatus, out PurTaxRate);
			product.PurTaxStatusEnum = newPurTaxStatus;
			product.PurAmount = newPurAmount;

			// For LPI, PPI and CCI the tax field stores the rate itself; other order types store a
			// tax computed from status, amount and rate.
			if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.LPI
				|| authorizedProduct.ProductOrderType == L.ProductOrderTypes.PPI
				|| authorizedProduct.ProductOrderType == L.ProductOrderTypes.CCI)
			{
				product.PurTaxAmount = PurTaxRate;
			}
			else
			{
				product.PurTaxAmount = this.BREObject.CalculateTax(product.PurTaxStatusEnum, product.PurAmount, PurTaxRate, product.PurTaxAmount);
			}

			decimal SaleTaxRate = SaleTaxAmount;
			TaxStatusEnum newSaleTaxStatus;
			decimal newSaleAmount;

			// Same merge for the retail price; the resulting SaleTaxRate is used only for LPI, PPI
			// and CCI below.
			CalculatePurPrices(SaleTaxStatus, SaleAmount, SaleDiscountTaxStatus, SaleDiscountAmount, SaleTaxAmount, out newSaleAmount, out newSaleTaxStatus, out SaleTaxRate);
			product.SaleTaxStatusEnum = newSaleTaxStatus;
			product.SaleAmount = newSaleAmount;

			if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.LPI
				|| authorizedProduct.ProductOrderType == L.ProductOrderTypes.PPI
				|| authorizedProduct.ProductOrderType == L.ProductOrderTypes.CCI)
			{
				product.SaleTaxAmount = SaleTaxRate;
			}
			else
			{
				product.SaleTaxAmount = this.BREObject.CalculateTax(product.SaleTaxStatusEnum, product.SaleAmount, configGeneral.BaseTaxRate, product.SaleTaxAmount);
			}

			product.SaleComTaxStatusEnum = SaleComTaxStatus;
			product.SaleComAmount = SaleComAmount;

			// PPI stores the base rate itself in the commission's tax field; other types compute
			// the commission tax at the base rate.
			if (authorizedProduct.ProductOrderType == L.ProductOrderTypes.PPI)
			{
				product.SaleComTaxAmount = configGeneral.BaseTaxRate;
			}
			else
			{
				product.SaleComTaxAmount = this.BREObject.CalculateTax(product.SaleComTaxStatusEnum, product.SaleComAmount, configGeneral.BaseTaxRate, product.SaleComTaxAmount);
			}

			// Periods are in months; the benefit range collapses to the single value BenefitFrom,
			// with no step.
			product.PeriodCount = PeriodCount;
			product.PeriodEnum = TimePeriod.Month;
			product.ExcessAmount = ExcessAmount;
			product.BenefitFrom = BenefitFrom;
			product.BenefitTo = BenefitFrom;
			product.BenefitStep = 0;
			product.ClaimLimit = ClaimLimit;
			product.ProductFlags = productFlags;

			// A joint factor above 1 becomes its percentage loading, so 1.25 gives 25; 1 or less
			// gives 0.
			if (JointFactor > 1)
				product.JointFactor = (JointFactor - 1) * 100;
			else
				product.JointFactor = 0;

			product.ProductRefEnum = productRef;
			product.IsDorsaFenProduct = isDorsaFen;
			product.SupportsInsPolicyBatch = SupportsInsPolicyBatch;

			return product;
		}

		public string BuildAutosureLegacySupplierName()
		{
			return "SurePath";
		}

		/// <summary>
		/// Combines a price with a second component that may carry a different tax status. A
		/// non-positive second amount leaves the first unchanged, and a zero first amount is
		/// replaced by the second. Equal statuses simply add, e.g. 100 and 20 Exclusive give 120
		/// Exclusive. Mixed statuses give a NoneShowTax total with a blended percentage rate.
		/// </summary>
		void CalculatePurPrices(TaxStatusEnum PurTaxStatus, decimal PurAmount, TaxStatusEnum PurTaxStatus2, decimal PurAmount2, decimal PurTaxRate, out decimal newPurAmount, out TaxStatusEnum newPurTaxStatus, out decimal newPurTaxRate)
		{
			newPurAmount = PurAmount;
			newPurTaxStatus = PurTaxStatus;
			newPurTaxRate = PurTaxRate;
			if (PurAmount2 > 0)
			{
				if (newPurAmount == 0)
				{
					newPurTaxStatus = PurTaxStatus2;
					newPurAmount = PurAmount2;
				}
				else if (newPurTaxStatus == PurTaxStatus2)
				{
					newPurAmount += PurAmount2;
				}
				else
				{
					// A non-inclusive first price is converted to its tax-inclusive equivalent,
					// with its tax computed to 4 decimals, before the two parts are added.
					if (newPurTaxStatus != TaxStatusEnum.Inclusive)
					{
						decimal newPurTaxAmount = this.BREObject.CalculateTax(newPurTaxStatus, newPurAmount, newPurTaxRate, 0m, 4);
						decimal newAmount;
						decimal newTax;

						this.BREObject.CalculateCurrencyTax(newPurTaxStatus, newPurAmount, newPurTaxAmount, TaxStatusEnum.Inclusive, out newAmount, out newTax);

						newPurTaxStatus = TaxStatusEnum.Inclusive;
						newPurAmount = newAmount;
					}

					// CalculatePriceTaxRate returns a fraction; multiplying by 100 restores the
					// percent form that ComputeUntaxedAmount expects, so 0.15 becomes 15.
					newPurTaxRate = CalculatePriceTaxRate(newPurTaxStatus, newPurAmount, PurTaxStatus2, PurAmount2, newPurTaxRate);
					newPurTaxRate *= 100;
					newPurTaxStatus = TaxStatusEnum.NoneShowTax;
					// The second amount is added as given, still in its own tax status.
					newPurAmount += PurAmount2;
				}
			}
		}

		/// <summary>
		/// Returns the tax portion of a price for a percent rate. Inclusive: amount / (1 + 1 /
		/// rate), so 115 at 15 gives 115 / 7.667 = 15. Exclusive: amount * rate, so 100 at 15 gives
		/// 15. TaxOnly: the amount itself. Any other status gives 0.
		/// </summary>
		decimal ComputeUntaxedAmount(TaxStatusEnum priceTaxStatus, decimal priceAmount, decimal priceTaxRate)
		{
			decimal value;
			if (priceTaxStatus == TaxStatusEnum.Inclusive)
			{
				decimal priceTaxPercent = priceTaxRate / 100;
				// A zero rate would divide by zero in 1 / priceTaxPercent, so an inclusive price
				// at 0 percent counts as having no tax.
				if (priceTaxPercent == 0)
				{
					value = 0;
				}
				else
				{
					value = priceAmount / (1 + (1 / priceTaxPercent));
				}
			}
			else if (priceTaxStatus == TaxStatusEnum.Exclusive)
			{
				decimal priceTaxPercent = priceTaxRate / 100;
				value = priceAmount * priceTaxPercent;
			}
			else if (priceTaxStatus == TaxStatusEnum.TaxOnly)
			{
				value = priceAmount;
			}
			else
			{
				value = 0; // default
			}
			return value;
		}

		/// <summary>
		/// Blended rate for two components that share priceTaxRate: the sum of their tax portions
		/// over the sum of their tax-exclusive amounts, as a fraction. Tax portions 15 and 15 over
		/// exclusive amounts 100 and 100 give 30 / 200 = 0.15.
		/// </summary>
		decimal CalculatePriceTaxRate(TaxStatusEnum priceTaxStatus, decimal priceAmount, TaxStatusEnum priceTaxStatus2, decimal priceAmount2, decimal priceTaxRate)
		{
			decimal amount = ComputeUntaxedAmount(priceTaxStatus, priceAmount, priceTaxRate);

			decimal amount2 = ComputeUntaxedAmount(priceTaxStatus2, priceAmount2, priceTaxRate);

			decimal amount1b;
			decimal tax1b;

			this.BREObject.CalculateCurrencyTax(priceTaxStatus, priceAmount, amount, TaxStatusEnum.Exclusive, out amount1b, out tax1b);

			decimal amount2b;
			decimal tax2b;

			this.BREObject.CalculateCurrencyTax(priceTaxStatus2, priceAmount2, amount2, TaxStatusEnum.Exclusive, out amount2b, out tax2b);

			// The guard tests the summed prices, not the divisor; prices that cancel to zero give
			// 0.
			if (priceAmount + priceAmount2 != 0)
				return (amount + amount2) / (amount1b + amount2b);

			return 0;
		}

		/// <summary>
		/// Builds a provider product order from the sale, vehicle and product, asks the service for
		/// its add-on questions and maps each one to a local question. Question types missing from
		/// the switch keep the CheckBoxHirevehicle default set in the initializer.
		/// </summary>
		private List<DODealerzoneQuestion> GetAdditionalQuestionsInternal(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle saleVehicle)
		{
			L.ProviderProductOrderTypes providerProductOrderType = this.GetProviderProductOrderType(productRef);
			L.DOProductOrder productOrder = Service.CreateProductOrder(providerProductOrderType);
			this.PopulateProductOrder(productOrder, sale, saleVehicle, product, saleProduct, L.ProductOrderStatus.None);
			L.DOProductOrderAddOnQuestion[] source = this.Service.ProductOrderGetProductAddOnQuestions(productOrder);
			List<DODealerzoneQuestion> questions = new List<DODealerzoneQuestion>();
			foreach (L.DOProductOrderAddOnQuestion current in source)
			{
				DODealerzoneQuestion question = new DODealerzoneQuestion
				{
					QuestionText = current.QuestionText,
					QuestionType = FormFieldType.CheckBoxHirevehicle,
					IsElectricVehicleOnly = current.IsElectricVehicleOnly,
					Answer = MapProductOrderAdditionalQuestionAnswer(current.Answer),
					PremiumAddOnAmountRetail = current.PremiumAddOnAmountRetail,
					PremiumAddOnAmountWholesale = current.PremiumAddOnAmountWholesale
				};
				switch (current.QuestionType)
				{
					case L.ProductOrderAdditionalQuestionType.VehicleUse_HireReward:
						question.QuestionType = FormFieldType.CheckBoxHirevehicle;
						break;
					case L.ProductOrderAdditionalQuestionType.RoadsideAssistance:
						question.QuestionType = FormFieldType.CheckBox;
						break;
					case L.ProductOrderAdditionalQuestionType.AdditionalTowingAllowance:
						question.QuestionType = FormFieldType.CheckBoxAdditionalTowingAllowance;
						break;
					case L.ProductOrderAdditionalQuestionType.ConsumableCover:
						question.QuestionType = FormFieldType.CheckBoxConsumableCover;
						break;
					case L.ProductOrderAdditionalQuestionType.DiagnosticCover:
						question.QuestionType = FormFieldType.CheckBoxDiagnosticCover;
						break;
				}
				questions.Add(question);
			}
			return questions;
		}

		/// <summary>
		/// The provider order type for a Dealerzone product ref: the quote refs and the products
		/// built from the authorised options (see GetDOProduct). Any other ref gives None.
		/// </summary>
		private L.ProviderProductOrderTypes GetProviderProductOrderType(ProductRefEnum productRef)
		{
			switch (productRef)
			{
				// Each provider's quote ref shares the MBI order type with its service-contract
				// ref.
				case ProductRefEnum.InsuranceQuote_Autosure:
				case ProductRefEnum.InterAutosureCSC:
					return L.ProviderProductOrderTypes.Autosure_MBI;
				case ProductRefEnum.InterAutosureGAP:
					return L.ProviderProductOrderTypes.Autosure_GAP;
				case ProductRefEnum.InterAutosurePPI:
					return L.ProviderProductOrderTypes.Autosure_PPI;
				// GetDOProduct gives a provider's Insurance ref to both LPI and CCI orders, so the
				// ref maps back to one type: CCI for Autosure, AutosureV2 and Mainstream, and LPI
				// for Protecta.
				case ProductRefEnum.InterAutosureInsurance:
					return L.ProviderProductOrderTypes.Autosure_CCI;
				case ProductRefEnum.InsuranceQuote_AutosureV2:
				case ProductRefEnum.InterAutosureV2CSC:
					return L.ProviderProductOrderTypes.AutosureV2_MBI;
				case ProductRefEnum.InterAutosureV2GAP:
					return L.ProviderProductOrderTypes.AutosureV2_GAP;
				case ProductRefEnum.InterAutosureV2PPI:
					return L.ProviderProductOrderTypes.AutosureV2_PPI;
				case ProductRefEnum.InterAutosureV2Insurance:
					return L.ProviderProductOrderTypes.AutosureV2_CCI;
				case ProductRefEnum.InsuranceQuote_Protecta:
				case ProductRefEnum.InterProtectaCSC:
					return L.ProviderProductOrderTypes.Protecta_MBI;
				case ProductRefEnum.InterProtectaGAP:
					return L.ProviderProductOrderTypes.Protecta_GAP;
				case ProductRefEnum.InterProtectaPPI:
					return L.ProviderProductOrderTypes.Protecta_PPI;
				case ProductRefEnum.InterProtectaInsurance:
					return L.ProviderProductOrderTypes.Protecta_LPI;
				case ProductRefEnum.InterProtectaMSI:
					return L.ProviderProductOrderTypes.Protecta_MVI;
				case ProductRefEnum.InsuranceQuote_Mainstream:
				case ProductRefEnum.InterMainstreamCSC:
					return L.ProviderProductOrderTypes.Mainstream_MBI;
				case ProductRefEnum.InterMainstreamGAP:
					return L.ProviderProductOrderTypes.Mainstream_GAP;
				case ProductRefEnum.InterMainstreamPPI:
					return L.ProviderProductOrderTypes.Mainstream_PPI;
				case ProductRefEnum.InterMainstreamInsurance:
					return L.ProviderProductOrderTypes.Mainstream_CCI;
				case ProductRefEnum.InsuranceQuote_Quest:
				case ProductRefEnum.InterQuestCSC:
					return L.ProviderProductOrderTypes.Quest_MBI;
				case ProductRefEnum.InterQuestGAP:
					return L.ProviderProductOrderTypes.Quest_GAP;
				// Quest's plain insurance products also carry InterQuestPPI from GetDOProduct, so
				// they come back as Quest_PPI.
				case ProductRefEnum.InterQuestPPI:
					return L.ProviderProductOrderTypes.Quest_PPI;
				case ProductRefEnum.InsuranceQuote_QuestInsuranceMVI:
				case ProductRefEnum.InterQuestMSI:
					return L.ProviderProductOrderTypes.Quest_MVI;
				default:
					return L.ProviderProductOrderTypes.None;
			}
		}

		/// <summary>
		/// Any answer other than Yes or No becomes QuestionResult.None.
		/// </summary>
		private QuestionResult MapProductOrderAdditionalQuestionAnswer(L.PopulatedValueType answer)
		{
			switch (answer)
			{
				case L.PopulatedValueType.Yes:
					return QuestionResult.Yes;
				case L.PopulatedValueType.No:
					return QuestionResult.No;
				default:
					return QuestionResult.None;
			}
		}

		public string GetInsurancePrefix()
		{
			return "Inter";
		}

		/// <summary>
		/// Appends the provider's enum name to the prefix, e.g. Protecta gives "InterProtecta".
		/// </summary>
		private string GetSupplierName(L.ProductOrderProvider provider)
		{
			return string.Format("{0}{1}", this.GetInsurancePrefix(), provider);
		}

		/// <summary>
		/// ExtendedWarranty shows as MBI and ServiceContract as CSC; classes not listed use their
		/// enum name.
		/// </summary>
		public string GetInsuranceProductShortname(ProductClass productClass)
		{
			switch (productClass)
			{
				case ProductClass.GAP:
					return "GAP";
				case ProductClass.Insurance:
					return "INS";
				case ProductClass.ExtendedWarranty:
					return "MBI";
				case ProductClass.ServiceContract:
					return "CSC";
				default:
					return productClass.ToString();
			}
		}

		/// <summary>
		/// Builds an optional first line for the vehicle of the first product without a subclass.
		/// It then adds one line per product, sorted by class, in the form "SHORT: detail, detail",
		/// and joins the lines with newlines.
		/// </summary>
		public string BuildInsuranceProductDescription(DOBaseCollection insuranceProducts)
		{
			List<string> lines = new List<string>();
			// A null item is passed over, while an item with no Product counts as having no
			// subclass.
			DOSaleProduct firstProduct = insuranceProducts.GetFirstItem<DOSaleProduct>((DOSaleProduct itm) =>
			{
				bool hasNoSubClass;
				if (itm == null)
				{
					hasNoSubClass = false;
				}
				else
				{
					DOProduct product = itm.Product;
					hasNoSubClass = ((product != null ? product.ProductSubClass : ProductSubClass.None) == ProductSubClass.None);
				}
				return hasNoSubClass;
			});
			// The vehicle caption appears only when that product names a vehicle that is found
			// among its sale's vehicles.
			if (firstProduct != null && firstProduct.VehicleId != Guid.Empty)
			{
				DOSaleVehicle saleVehicle = firstProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>((DOSaleVehicle itm) =>
				{
					return itm.VehicleId == firstProduct.VehicleId;
				});
				if (saleVehicle != null)
				{
					lines.Add(saleVehicle.Caption);
				}
			}
			// Every item must be a DOSaleProduct or Cast throws; OrderBy is stable, so products of
			// one class keep their collection order.
			foreach (DOSaleProduct saleProduct in insuranceProducts.Cast<DOSaleProduct>().OrderBy((DOSaleProduct itm) => itm.ProductClass))
			{
				List<string> details = new List<string>();
				string insuranceProductShortname = this.GetInsuranceProductShortname(saleProduct.ProductClass);
				// Protecta and Quest MSI products show only their description. All others list
				// period, reference, variant, excess and claim limit, each only when present.
				if (saleProduct.ProductClass == ProductClass.ExtendedWarranty && saleProduct.Product != null && (saleProduct.Product.ProductRefEnum == ProductRefEnum.InterProtectaMSI || saleProduct.Product.ProductRefEnum == ProductRefEnum.InterQuestMSI))
				{
					if (!string.IsNullOrWhiteSpace(saleProduct.Description))
					{
						details.Add(saleProduct.Description);
					}
				}
				else
				{
					if (saleProduct.PeriodCount > 0)
					{
						details.Add(saleProduct.PeriodCaption);
					}
					// The reference is skipped when it only repeats the short name, ignoring case,
					// e.g. "gap" on a GAP product.
					if (!string.IsNullOrWhiteSpace(saleProduct.Reference) && !saleProduct.Reference.Equals(insuranceProductShortname, StringComparison.InvariantCultureIgnoreCase))
					{
						details.Add(saleProduct.Reference);
					}
					if (!string.IsNullOrWhiteSpace(saleProduct.ProductVariant))
					{
						details.Add(saleProduct.ProductVariant);
					}
					if (saleProduct.ExcessAmount > 0m)
					{
						details.Add(saleProduct.ExcessAmount.ToString(CurrencyHelper.GetDefaultFormatDecimal()) + " Excess");
					}
					if (saleProduct.Product != null && saleProduct.Product.ClaimLimit > 0m)
					{
						details.Add(saleProduct.Product.ClaimLimit.ToString(CurrencyHelper.GetDefaultFormatDecimal()) + " Limit");
					}
				}
				// A product with no details still yields a line such as "GAP: ".
				lines.Add(insuranceProductShortname + ": " + string.Join(", ", details));
			}
			return string.Join(Environment.NewLine, lines);
		}
	}
}
