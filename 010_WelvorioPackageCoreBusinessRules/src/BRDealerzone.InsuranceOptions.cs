/*
 * Turns Dealerzone provider data into the lookup collections and product objects the package uses
 * for insurance products. Each lookup getter first tries DealerzoneCache under a key from GetKey.
 * On a miss it fetches provider lookups through GetProductOrderLookups, converts them, and stores
 * the result stamped with DAObject.CurrentDateTime. Direct debit options are not cached: a product
 * order is created and populated, the provider is asked for available days and dates, and these
 * are reshaped into internal lookups. Authorised products are expanded level by level (product,
 * option detail, option, then pricing or benefit) by a chain of GetInsuranceOptions overloads that
 * give nested collections whose leaves are products.
 */
#region Imports

using System;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Extensions;
using DOLookupInternal = Welvorio.Package.Core.DataObjects.DOLookupInternal;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;

#endregion

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : BRBase
    {
        /// <summary>
        /// Returns the gender lookups for a product, with a blank entry first when the provider
        /// supplies any. The key includes productRef, so each product reference caches its own
        /// list. SetCollection is called even when the converted list is empty.
        /// </summary>
        public DOBaseCollection GetInsuranceProductGenders(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            string cacheKey = GetKey("DealerzoneGenders" + productRef.ToString());
            DOBaseCollection dLookups = DealerzoneCache.GetCollection(cacheKey);

            // A cache hit returns at once and skips the provider call entirely.
            if (dLookups is not null)
                return dLookups;

            DOProductOrderLookupWrapper productOrderLookup = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);
            // Passing true puts a blank item ahead of the provider's genders, unless the provider
            // returned none.
            dLookups = ConvertLookups(productOrderLookup.Genders, true);

            DealerzoneCache.SetCollection(cacheKey, dLookups, this.DAObject.CurrentDateTime);

            return dLookups;
        }

        /// <summary>
        /// Returns payment method lookups. When the provider gives no payment methods, nothing is
        /// cached and the null from the cache miss is returned, so each later call asks the
        /// provider again.
        /// </summary>
        public DOBaseCollection GetInsuranceProductPaymentMethods(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            string cacheKey = GetKey("DealerzonePaymentMethods" + productRef.ToString());
            DOBaseCollection dLookups = DealerzoneCache.GetCollection(cacheKey);

            if (dLookups is not null)
                return dLookups;

            DOProductOrderLookupWrapper productOrderLookup = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

            // This check guards the Count() call below, which throws on a null array. Example:
            // three methods give a blank plus three items, four in all. A single method gives just
            // that one item, so it is the first and only choice.
            if(productOrderLookup.PaymentMethods is not null)
            {
                //Because single payment option doesn't require user input set the select item to true to ensure it is selected
                dLookups = ConvertLookups(productOrderLookup.PaymentMethods, productOrderLookup.PaymentMethods.Count() > 1);

                // Only a non-null provider list reaches the cache.
                DealerzoneCache.SetCollection(cacheKey, dLookups, this.DAObject.CurrentDateTime);
            }

            return dLookups;
        }

        /// <summary>
        /// Follows the gender pattern: a blank item comes first when the provider returns any
        /// periods, and the result is cached per productRef even if empty.
        /// </summary>
        public DOBaseCollection GetInsuranceProductPaymentPeriods(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            string cacheKey = GetKey("DealerzonePaymentPeriods" + productRef.ToString());
            DOBaseCollection dLookups = DealerzoneCache.GetCollection(cacheKey);

            if (dLookups != null)
                return dLookups;

            DOProductOrderLookupWrapper productOrderLookup = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

            dLookups = ConvertLookups(productOrderLookup.PaymentPeriods, true);

            DealerzoneCache.SetCollection(cacheKey, dLookups, this.DAObject.CurrentDateTime);

            return dLookups;
        }

        /// <summary>
        /// Builds direct debit choices without caching. Each call creates and populates a new
        /// product order and asks the provider for the days and dates it allows for that order.
        /// </summary>
        public DTIProductOrderDirectDebitOptions GetInsuranceProductDirectDebitOptions(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            // The order type derived from productRef decides what CreateProductOrder is asked to
            // create.
            ProviderProductOrderTypes productOrderType = GetProviderProductOrderType(productRef);
            DOProductOrder productOrder = Service.CreateProductOrder(productOrderType);

            //Set the product order
            PopulateProductOrder(productOrder, sale, vehicle, product, saleProduct, ProductOrderStatus.None);

            // The provider works out available dates from the order, so PopulateProductOrder must fill
            // it in before this call.
            DTOProductOrderDirectDebitOptions productOrderDDOptions = Service.ProductOrderGetAvailableDirectDebitOptions(productOrder);

            // The result holds four lists: monthly days, weekly and fortnightly dates grouped by
            // weekday, and a fixed Monday to Friday weekday list.
            DTIProductOrderDirectDebitOptions internalDDOptions = new DTIProductOrderDirectDebitOptions();

            // Each monthly day number becomes both the Member and the displayed text, so day 15
            // appears as Member 15 with Name "15".
            foreach (int monthOption in productOrderDDOptions.MonthlyDays)
                internalDDOptions.MonthlyDays.Add(new DOLookupInternal { Member = monthOption, Name = monthOption.ToString() });

            foreach (DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate weekOption in productOrderDDOptions.WeeklyDates)
            {
                DTIProductOrderDirectDebitOptions.DTIProductOrderDirectDebitDate weekDate = new(){ Weekday = weekOption.Weekday };

                // A blank first entry is added to each weekday group before its dates. The group
                // therefore starts with an empty choice even when the provider lists no dates for
                // it.
                weekDate.Dates.Add(new DOLookupExternal { Name = string.Empty });

                foreach (DateTime date in weekOption.Dates)
                    weekDate.Dates.Add(new DOLookupExternal { Name = date.ToString("dd-MM-yyyy"), Reference = date.ToString("yyyy-MM-dd") });

                internalDDOptions.WeeklyDates.Add(weekDate);
            }

            foreach (DTOProductOrderDirectDebitOptions.DTOProductOrderDirectDebitDate fortOption in productOrderDDOptions.FortnightlyDates)
            {
                DTIProductOrderDirectDebitOptions.DTIProductOrderDirectDebitDate fortDate = new(){ Weekday = fortOption.Weekday };

                // Fortnightly groups use the weekly layout: a blank entry first, then each date in
                // both formats.
                fortDate.Dates.Add(new DOLookupExternal { Name = string.Empty });

                foreach (DateTime date in fortOption.Dates)
                    fortDate.Dates.Add(new DOLookupExternal { Name = date.ToString("dd-MM-yyyy"), Reference = date.ToString("yyyy-MM-dd") });

                internalDDOptions.FortnightlyDates.Add(fortDate);
            }

            // DayOfWeek numbers Sunday as 0, so values 1 to 5 give Monday through Friday and
            // weekends are never offered in this list.
            for (int wd = 1; wd < 6; wd++)
                internalDDOptions.Weekdays.Add(new DOLookupInternal { Member = wd, Name = ((DayOfWeek)wd).ToString() });

            return internalDDOptions;
        }

        /// <summary>
        /// Converts a provider lookup array into internal lookups. When selectFirstItem is true, a
        /// blank item with empty Id, empty Name and Member 0 is put at the front. A null or empty
        /// array gives an empty collection.
        /// </summary>
        private DOBaseCollection ConvertLookups(DealerzoneService.DOLookupInternal[] providerLookups, bool selectFirstItem)
        {
            DOBaseCollection dLookups = new();

            //Add blank item if required. Only add if there are lookups from the provider
            if (selectFirstItem && providerLookups != null && providerLookups.Length > 0)
            {
                DODealerzoneLookupInternal blankLookup = new();
                blankLookup.Id = Guid.Empty;
                blankLookup.Name = string.Empty;
                blankLookup.Member = 0;

                dLookups.Add(blankLookup);
            }

            // With a null array the lifted comparison i < null is false, so the loop does not run
            // and no exception is thrown.
            for (int i = 0; i < providerLookups?.Length; i++)
            {
                DODealerzoneLookupInternal doLookupInternal = new();
                doLookupInternal.Member = providerLookups[i].Member;
                // Id is computed from the provider's Member value, while Name takes the provider's
                // display text.
                doLookupInternal.Id = GetGuidFromDealerzoneIndex(doLookupInternal.Member);
                doLookupInternal.Name = providerLookups[i].DisplayName;

                dLookups.Add(doLookupInternal);
            }

            return dLookups;
        }

        /// <summary>
        /// Returns the general question texts as lookups numbered by position. The cache key
        /// carries no productRef, so while cached one list is returned for every product reference.
        /// </summary>
        public DOBaseCollection GetInsuranceProductGeneralQuestions(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            string cacheKey = GetKey("DealerzoneGeneralQuestions");
            DOBaseCollection dLookups = DealerzoneCache.GetCollection(cacheKey);
            if (dLookups is not null)
                return dLookups;

            DOProductOrderLookupWrapper productOrderLookup = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

            dLookups = new DOBaseCollection();

            // When the questions array is null, an empty collection is returned and nothing is
            // cached, so the provider is asked again on the next call.
            if (productOrderLookup.MviLookups.GeneralQuestions != null)
            {
                for (int i = 0; i < productOrderLookup.MviLookups.GeneralQuestions.Length; i++)
                {
                    DODealerzoneLookupInternal doLookupInternal = new();
                    // Members are 1-based positions: the first question gets Member 1 and the
                    // third gets Member 3. No question therefore has Member 0, the value
                    // ConvertLookups gives its blank item.
                    doLookupInternal.Member = i + 1;
                    doLookupInternal.Id = GetGuidFromDealerzoneIndex(doLookupInternal.Member);
                    doLookupInternal.Name = productOrderLookup.MviLookups.GeneralQuestions[i];

                    dLookups.Add(doLookupInternal);
                }

                DealerzoneCache.SetCollection(cacheKey, dLookups, this.DAObject.CurrentDateTime);
            }
            return dLookups;
        }

        /// <summary>
        /// Returns answer choices for the general questions, keyed per productRef. Member is the
        /// provider's AnswerType enum value cast to int, so answers keep the provider's numbering
        /// rather than their positions. A null answers array returns an empty, uncached collection.
        /// </summary>
        public DOBaseCollection GetInsuranceProductGeneralAnswers(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            string cacheKey = GetKey("DealerzoneGeneralAnswers" + productRef.ToString());
            DOBaseCollection dLookups = DealerzoneCache.GetCollection(cacheKey);

            if (dLookups is not null)
                return dLookups;

            DOProductOrderLookupWrapper productOrderLookup = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

            dLookups = new DOBaseCollection();

            if (productOrderLookup.MviLookups.GeneralQuestionsAnswers != null)
            {
                for (int i = 0; i < productOrderLookup.MviLookups.GeneralQuestionsAnswers.Length; i++)
                {
                    // This list uses DOLookupInternal, not the DODealerzoneLookupInternal the
                    // other lookups use.
                    DOLookupInternal doLookupInternal = new();
                    doLookupInternal.Member = (int)productOrderLookup.MviLookups.GeneralQuestionsAnswers[i].AnswerType;
                    doLookupInternal.Id = GetGuidFromDealerzoneIndex(doLookupInternal.Member);
                    doLookupInternal.Name = productOrderLookup.MviLookups.GeneralQuestionsAnswers[i].Description;

                    dLookups.Add(doLookupInternal);
                }

                DealerzoneCache.SetCollection(cacheKey, dLookups, this.DAObject.CurrentDateTime);
            }
            return dLookups;
        }

        /// <summary>
        /// Returns licence countries as 1-based positional lookups. As with the questions, the key
        /// has no productRef, and a null provider list gives an empty, uncached collection.
        /// </summary>
        public DOBaseCollection GetInsuranceProductLicenceCountries(ProductRefEnum productRef, DOSale sale, DOProduct product, DOSaleProduct saleProduct, DOVehicle vehicle)
        {
            string cacheKey = GetKey("DealerzoneLicenceCountries");
            DOBaseCollection dLookups = DealerzoneCache.GetCollection(cacheKey);

            if (dLookups is not null)
                return dLookups;

            DOProductOrderLookupWrapper productOrderLookup = GetProductOrderLookups(productRef, sale, product, saleProduct, vehicle);

            dLookups = new DOBaseCollection();

            if (productOrderLookup.LicenceCountries != null)
            {
                for (int i = 0; i < productOrderLookup.LicenceCountries.Length; i++)
                {
                    DODealerzoneLookupInternal doLookupInternal = new();
                    doLookupInternal.Member = i + 1;
                    doLookupInternal.Id = GetGuidFromDealerzoneIndex(doLookupInternal.Member);
                    doLookupInternal.Name = productOrderLookup.LicenceCountries[i];

                    dLookups.Add(doLookupInternal);
                }

                DealerzoneCache.SetCollection(cacheKey, dLookups, this.DAObject.CurrentDateTime);
            }
            return dLookups;
        }

        /// <summary>
        /// Top of the option expansion: each authorised product becomes one inner collection, so
        /// the result is a collection of collections rather than a flat product list. A null array
        /// gives an empty collection.
        /// </summary>
        private DOBaseCollection GetAuthorisedProducts(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct[] authorisedOptions)
        {
            DOBaseCollection dProducts = new();

            if (authorisedOptions is not null)
            {
                foreach (DOProductOrderAuthorizedProduct authorisedOption in authorisedOptions)
                    dProducts.Add(GetInsuranceOptions(productOrderProvider, authorisedOption));
            }

            return dProducts;
        }

        /// <summary>
        /// Adds one entry per authorised option detail, each itself the collection built for that
        /// detail by its product order type.
        /// </summary>
        private DOBaseCollection GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct)
        {
            DOBaseCollection dInsuranceOptions = new();

            foreach (DTOProductOrderOptionDetail dOptionDetail in dAuthorisedProduct.AuthorizedOptions)
                dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail));

            return dInsuranceOptions;
        }

        /// <summary>
        /// Chooses the option list by ProductOrderType. MBI, LPI, PPI and CCI iterate a list of
        /// options that each expand further. GAP and MVI each hold a single option and add exactly
        /// one item. Any other type gives an empty collection.
        /// </summary>
        private DOBaseCollection GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail)
        {
            DOBaseCollection dInsuranceOptions = new();

            if (dAuthorisedProduct.ProductOrderType == ProductOrderTypes.MBI)
            {
                foreach (DTOProductOrderOption_MBI option in dOptionDetail.MBI_Options)
                    dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail, option));
            }
            else if (dAuthorisedProduct.ProductOrderType == ProductOrderTypes.LPI)
            {
                foreach (DTOProductOrderOption_LPI option in dOptionDetail.LPI_Options)
                    dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail, option));
            }
            else if (dAuthorisedProduct.ProductOrderType == ProductOrderTypes.PPI)
            {
                foreach (DTOProductOrderOption_PPI option in dOptionDetail.PPI_Options)
                    dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail, option));
            }
            else if (dAuthorisedProduct.ProductOrderType == ProductOrderTypes.CCI)
            {
                foreach (DTOProductOrderOption_CCI option in dOptionDetail.CCI_Options)
                    dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail, option));
            }
            else if (dAuthorisedProduct.ProductOrderType == ProductOrderTypes.GAP)
            {
                // GAP and MVI go to their own builders instead of further GetInsuranceOptions
                // overloads.
                dInsuranceOptions.Add(GetDOProductGAP(productOrderProvider, dAuthorisedProduct, dOptionDetail, dOptionDetail.GAP_Option));
            }
            else if (dAuthorisedProduct.ProductOrderType == ProductOrderTypes.MVI)
            {
                dInsuranceOptions.Add(GetDOProductSimple(productOrderProvider, dAuthorisedProduct, dOptionDetail, dOptionDetail.MVI_Option));
            }

            return dInsuranceOptions;
        }

        /// <summary>
        /// Each MBI option gives one product per excess pricing row, so two pricing rows give two
        /// products.
        /// </summary>
        private DOBaseCollection GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail, DTOProductOrderOption_MBI dMbiOption)
        {
            DOBaseCollection dInsuranceOptions = new();

            foreach (DTOProductOrderOptionExcessPricing dExcessPricing in dMbiOption.Pricing)
                dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail, dMbiOption, dExcessPricing));

            return dInsuranceOptions;
        }

        /// <summary>
        /// Builds one MBI product from an option and one pricing row. Wholesale and recommended
        /// retail values are passed as given, with no conversion to percentages as LPI does.
        /// </summary>
        private DOProduct GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail, DTOProductOrderOption_MBI dMbiOption, DTOProductOrderOptionExcessPricing dExcessPricing)
        {
            int term = 0;
            // The term comes from the enum name with "Term" removed, so a value named Term24 gives
            // 24. If what remains is not a number, TryParse leaves term at 0.
            int.TryParse(dExcessPricing.Term.ToString().Replace("Term", string.Empty), out term);

            // Flags start empty and are combined one at a time, so when both conditions are true
            // both flags are set.
            ProductFlags productFlags = 0;
            if (dMbiOption.HasAdditionalQuestions)
                productFlags = productFlags.Add(ProductFlags.ShowAdditionalQuestions);

            if (dMbiOption.DisplayZeroClaimLimitAsMarketValue)
                productFlags = productFlags.Add(ProductFlags.ShowMetersAsMarketValue);

            // Benefit amount and joint factor are fixed at zero for MBI. The excess, claim limit
            // and product details come from the option, and underwriter approval comes from the
            // pricing row.
            return GetDOProduct(productOrderProvider, dAuthorisedProduct, dOptionDetail, term, dMbiOption.Excess, 0, decimal.Zero,
                                            GetTaxStatus(dExcessPricing.WholesaleTaxStatus), dExcessPricing.Wholesale,
                                            GetTaxStatus(dExcessPricing.RecommendedRetailTaxStatus), dExcessPricing.RecommendedRetail,
                                            TaxStatusEnum.Taxable, decimal.Zero, dMbiOption.ProductCode, dMbiOption.ProductName,
                                            dMbiOption.ProductOptionName, dMbiOption.IsDorsaFenProduct, dExcessPricing.RequiresUnderwriterApproval, dMbiOption.SupportsBatchingPolicies,
                                            dMbiOption.ClaimLimit, productFlags);
        }

        /// <summary>
        /// Each LPI option gives one product per benefit.
        /// </summary>
        private DOBaseCollection GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail, DTOProductOrderOption_LPI dLpiOption)
        {
            DOBaseCollection dInsuranceOptions = new();

            foreach (DTOProductOrderLpiBenefit dBenefit in dLpiOption.Benefits)
                dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail, dLpiOption, dBenefit));

            return dInsuranceOptions;
        }

        /// <summary>
        /// Converts an LPI benefit's prices into percentages of the total benefit over the term,
        /// then builds the product from them.
        /// </summary>
        private DOProduct GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail,
                                                DTOProductOrderOption_LPI dLpiOption, DTOProductOrderLpiBenefit dBenefit)
        {
            int term = 0;
            // Uses the same enum-name parsing as MBI. A term of 0 from a failed parse disables the
            // percentage step below.
            int.TryParse(dLpiOption.Term.ToString().Replace("Term", string.Empty), out term);

            decimal wholesalePercentage = 0;
            decimal wholesale2Percentage = 0;
            decimal recommendedRetailPercentage = 0;
            decimal recommendedRetail2Percentage = 0;

            // Guards the division: with a zero or negative benefit amount, or a term of 0, all
            // four percentages stay 0 rather than dividing by zero.
            if (dBenefit.BenefitAmount > 0 && term > 0)
            {
                // The price is divided by benefit times term, then multiplied by 100. Example:
                // Wholesale 72, BenefitAmount 100 and term 12 give 72 / 1200 × 100 = 6.0000.
                wholesalePercentage = dBenefit.Wholesale / (dBenefit.BenefitAmount * term) * 100;
                // Rounded to four decimals with halves away from zero, so 6.12345 becomes 6.1235.
                wholesalePercentage = Math.Round(wholesalePercentage, 4, MidpointRounding.AwayFromZero);

                wholesale2Percentage = dBenefit.Wholesale2 / (dBenefit.BenefitAmount * term) * 100;
                wholesale2Percentage = Math.Round(wholesale2Percentage, 4, MidpointRounding.AwayFromZero);

                recommendedRetailPercentage = dBenefit.RecommendedRetail / (dBenefit.BenefitAmount * term) * 100;
                recommendedRetailPercentage = Math.Round(recommendedRetailPercentage, 4, MidpointRounding.AwayFromZero);

                recommendedRetail2Percentage = dBenefit.RecommendedRetail2 / (dBenefit.BenefitAmount * term) * 100;
                recommendedRetail2Percentage = Math.Round(recommendedRetail2Percentage, 4, MidpointRounding.AwayFromZero);
            }

            // Passes a zero excess, the benefit amount and the joint factor, then each tax status
            // with its percentage. Underwriter approval is fixed false, the claim limit is zero
            // and no flags are set.
            return GetDOProduct(productOrderProvider, dAuthorisedProduct, dOptionDetail, term, decimal.Zero, dBenefit.BenefitAmount, dBenefit.JointFactor,
                                            GetTaxStatus(dBenefit.WholesaleTaxStatus), wholesalePercentage,
                                            GetTaxStatus(dBenefit.Wholesale2TaxStatus), wholesale2Percentage,
                                            GetTaxStatus(dBenefit.RecommendedRetailTaxStatus), recommendedRetailPercentage,
                                            GetTaxStatus(dBenefit.RecommendedRetail2TaxStatus), recommendedRetail2Percentage,
                                            TaxStatusEnum.Taxable, decimal.Zero, dBenefit.ProductCode, dBenefit.ProductName,
                                            dBenefit.ProductOptionName, dBenefit.IsDorsaFenProduct, false, dBenefit.SupportsBatchingPolicies, decimal.Zero, 0);
        }

        /// <summary>
        /// Each PPI option gives one product per pricing row, built by GetDOProductPPI rather than
        /// by another overload here.
        /// </summary>
        private DOBaseCollection GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail, DTOProductOrderOption_PPI dPpiOption)
        {
            DOBaseCollection dInsuranceOptions = new();

            foreach (DTOProductOrderOption_PPI_Pricing dPricing in dPpiOption.Pricing)
                dInsuranceOptions.Add(GetDOProductPPI(productOrderProvider, dAuthorisedProduct, dOptionDetail, dPpiOption, dPricing));

            return dInsuranceOptions;
        }

        /// <summary>
        /// Each CCI option gives one product per pricing row.
        /// </summary>
        private DOBaseCollection GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail, DTOProductOrderOption_CCI dCciOption)
        {
            DOBaseCollection dInsuranceOptions = new();

            foreach (DTOProductOrderOption_CCI_Pricing dPricing in dCciOption.Pricing)
                dInsuranceOptions.Add(GetInsuranceOptions(productOrderProvider, dAuthorisedProduct, dOptionDetail, dCciOption, dPricing));

            return dInsuranceOptions;
        }

        /// <summary>
        /// Builds a CCI product whose percentages come ready from the provider, each paired with
        /// its tax amount. Unlike LPI, nothing is divided by benefit or term.
        /// </summary>
        private DOProduct GetInsuranceOptions(ProductOrderProvider productOrderProvider, DOProductOrderAuthorizedProduct dAuthorisedProduct, DTOProductOrderOptionDetail dOptionDetail,
                                                DTOProductOrderOption_CCI dCciOption, DTOProductOrderOption_CCI_Pricing dPricing)
        {
            int term = 0;
            // Uses the same enum-name parsing as the other types. Here the term is only passed on
            // and is not used in any calculation.
            int.TryParse(dCciOption.Term.ToString().Replace("Term", string.Empty), out term);

            decimal wholesalePercentage = 0;
            decimal wholesale2Percentage = 0;
            decimal recommendedRetailPercentage = 0;
            decimal recommendedRetail2Percentage = 0;

            decimal wholesalePercentageTaxAmount = 0;
            decimal wholesale2PercentageTaxAmount = 0;
            decimal recommendedRetailPercentageTaxAmount = 0;
            decimal recommendedRetail2PercentageTaxAmount = 0;

            // The zero initialisers above are all overwritten here from the pricing row.
            wholesalePercentage = dPricing.WholesalePercentage;
            wholesalePercentageTaxAmount = dPricing.WholesalePercentageTaxAmount;

            wholesale2Percentage = dPricing.WholesalePercentage2;
            wholesale2PercentageTaxAmount = dPricing.WholesalePercentage2TaxAmount;

            recommendedRetailPercentage = dPricing.RetailPercentage;
            recommendedRetailPercentageTaxAmount = dPricing.RetailPercentageTaxAmount;

            recommendedRetail2Percentage = dPricing.RetailPercentage2;
            recommendedRetail2PercentageTaxAmount = dPricing.RetailPercentage2TaxAmount;

            // Only the percentages are rounded to four places with halves away from zero. The tax
            // amounts are passed on as the provider sent them.
            wholesalePercentage = Math.Round(wholesalePercentage, 4, MidpointRounding.AwayFromZero);
            wholesale2Percentage = Math.Round(wholesale2Percentage, 4, MidpointRounding.AwayFromZero);
            recommendedRetailPercentage = Math.Round(recommendedRetailPercentage, 4, MidpointRounding.AwayFromZero);
            recommendedRetail2Percentage = Math.Round(recommendedRetail2Percentage, 4, MidpointRounding.AwayFromZero);

            // Benefit amount is 0 for CCI. Each tax status is passed with its percentage and tax
            // amount, so this call gives three values per price where LPI gives two.
            return GetDOProduct(productOrderProvider, dAuthorisedProduct, dOptionDetail, term, decimal.Zero, 0, dPricing.JointFactor,
                                            GetTaxStatus(dPricing.WholesalePercentageTaxStatus), wholesalePercentage, wholesalePercentageTaxAmount,
                                            GetTaxStatus(dPricing.WholesalePercentage2TaxStatus), wholesale2Percentage, wholesale2PercentageTaxAmount,
                                            GetTaxStatus(dPricing.RetailPercentageTaxStatus), recommendedRetailPercentage, recommendedRetailPercentageTaxAmount,
                                            GetTaxStatus(dPricing.RetailPercentage2TaxStatus), recommendedRetail2Percentage, recommendedRetail2PercentageTaxAmount,
                                            TaxStatusEnum.Taxable, decimal.Zero, dPricing.ProductCode, dPricing.ProductName,
                                            dPricing.ProductOptionName, dPricing.IsDorsaFenProduct, false, dPricing.SupportsBatchingPolicies, decimal.Zero, 0);
        }
    }
}
