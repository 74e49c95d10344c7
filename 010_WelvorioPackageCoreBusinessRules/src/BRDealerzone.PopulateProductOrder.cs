/*
 * Copies a sale, its customers, finance, lead vehicle, product and insurance quote into a
 * Dealerzone service product order. PopulateProductOrder fills the order in place, section by
 * section: customers, finance, vehicle, product, quote and start date. On the way it loads missing
 * related records onto the sale (company, users, finance company, term period) and recalculates
 * the sale summary. Small converters at the end turn local enums into service enums, mostly by
 * matching member names, and a few by explicit switch tables.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Extensions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System.Web.Services;
using System.Web.Services.Protocols;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataAccess;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using VehicleEngineType = Welvorio.Package.Core.DataObjects.VehicleEngineType;
using VehicleFuelType = Welvorio.Package.Core.DataObjects.VehicleFuelType;
using VehicleTransmissionType = Welvorio.Package.Core.DataObjects.VehicleTransmissionType;
using VehicleDriveSystem = Welvorio.Package.Core.DataObjects.VehicleDriveSystem;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : BRBase
    {
        /// <summary>
        /// Writes into an existing order object instead of building a new one, and also changes
        /// doSale by caching the records it loads and by running CalculateSummary.
        /// doSale.SaleFinance and its FinTermPeriod must exist. When the status is not Quote and
        /// the order type is MVI or MCI, doProduct, doSpQuote.MviFields, and the order's Mvi,
        /// DirectDebit and InterestedParty1 objects are read or written without null checks.
        /// doLeadVehicle, doProduct and doSpQuote may each be null; their sections are then
        /// skipped.
        /// </summary>
        void PopulateProductOrder(DealerzoneService.DOProductOrder doProductOrder, DOSale doSale
                                , DOVehicle doLeadVehicle, DOProduct doProduct, DOSaleProduct doSpQuote
                                , ProductOrderStatus productOrderStatus)
        {
            // Messages are collected into one string so that more checks could be appended. Only
            // the missing primary customer is checked here, so any non-empty message means that
            // case.
            string errorMessage = string.Empty;
            if (doSale.PrimaryCustomer == null)
            {
                errorMessage = errorMessage + AppMessages.AP507VALIDATEQUOTEPRIMARYCUSTOMERNOTFILLED.ToMessage();
            }

            // Throws before any order field is written, so a failed validation leaves
            // doProductOrder untouched.
            if (errorMessage.Length > 0)
            {
                throw new ValidationException(errorMessage);
            }

            doProductOrder.SaleId = doSale.SaleId;
            doProductOrder.SaleDate = doSale.SaleDate;
            // Loads the dealership only when it is not already attached, and keeps it on doSale
            // for later callers. A dealership that still cannot be found leaves
            // DealershipShortCode unset.
            if (doSale.Company == null)
            {
                doSale.Company = BRCObject.SelectDealership(doSale.CompanyId);
            }
            if (doSale.Company != null)
            {
                doProductOrder.DealershipShortCode = doSale.Company.Reference;
            }
            // An empty BusManagerId means no business manager, so no lookup is made for it.
            if (doSale.BusManager == null && doSale.BusManagerId != Guid.Empty)
            {
                doSale.BusManager = BRCObject.SelectUser(doSale.BusManagerId);
            }
            // The business manager takes priority over the salesperson for all four salesperson
            // fields. The salesperson is used only when no manager object with a non-empty Id is
            // found.
            bool isBusManagerFound = false;
            if (doSale.BusManager != null && doSale.BusManagerId != Guid.Empty)
            {
                doProductOrder.SalespersonName = doSale.BusManager.Caption;
                doProductOrder.SalespersonEmail = doSale.BusManager.PrimaryEmail;
                doProductOrder.SalesPersonFirstName = doSale.BusManager.FirstName;
                doProductOrder.SalesPersonLastName = doSale.BusManager.Name;
                isBusManagerFound = true;
            }
            if (!isBusManagerFound)
            {
                // Reloads the salesperson when it is missing or when the attached object belongs
                // to a different Id than SalesPersonId, so a stale cached user is not reported.
                if (doSale.SalesPerson == null || doSale.SalesPerson.Id != doSale.SalesPersonId)
                {
                    doSale.SalesPerson = BRCObject.SelectUser(doSale.SalesPersonId);
                }
                if (doSale.SalesPerson != null)
                {
                    doProductOrder.SalespersonName = doSale.SalesPerson.Caption;
                    doProductOrder.SalespersonEmail = doSale.SalesPerson.PrimaryEmail;
                    doProductOrder.SalesPersonFirstName = doSale.SalesPerson.FirstName;
                    doProductOrder.SalesPersonLastName = doSale.SalesPerson.Name;
                }
            }

            // PrimaryCustomer is dereferenced here without a check because the validation above
            // has already thrown when it is null.
            doProductOrder.CustomerType = ConvertAbpCustomerTypeToDZReflectionProcess(doSale.PrimaryCustomer.ContactClass);
            // personCustomer is the person whose personal details go on the order. For an
            // organization it comes from the organization's employees rather than the customer
            // record.
            var personCustomer = (DOContactBase)null;
            if (doSale.PrimaryCustomer != null)
            {
                // For an organization, the company name is its own name and the person is the
                // SecondContact of the first employee relation. An organization with no employee
                // relations leaves personCustomer null, so no personal or insured-party fields are
                // written. Contact classes other than Organization and Person also leave it null.
                if (doSale.PrimaryCustomer.ContactClass == ContactClass.Organization)
                {
                    doProductOrder.CompanyName = doSale.PrimaryCustomer.Name;
                    var employeeRelations = doSale.PrimaryCustomer.GetEmployeeRelations();
                    if (employeeRelations.Count > 0)
                    {
                        personCustomer = ((DOContactRelation)employeeRelations[0]).SecondContact;
                    }
                }
                else if (doSale.PrimaryCustomer.ContactClass == ContactClass.Person)
                {
                    personCustomer = doSale.PrimaryCustomer;
                }
            }

            // InsuredParty1 and Nominee are filled only when the caller already created them. The
            // personal fields go to the order whether or not those objects exist.
            if (personCustomer != null)
            {
                doProductOrder.CustomerSalutation = ConvertAbpSalutationToStringReflectionProcess(personCustomer.Salutation);
                doProductOrder.CustomerFirstName = personCustomer.FirstName;
                doProductOrder.CustomerName = personCustomer.Name;
                doProductOrder.CustomerBirthDate = personCustomer.BirthDate;
                doProductOrder.CustomerDriverLicenceNo = personCustomer.LicenseNo;
                doProductOrder.CustomerDriverLicenceVersion = personCustomer.LicenseVer;
                doProductOrder.CustomerGender = ConvertAbpGenderToStringReflectionProcess(personCustomer.Gender);
                if (doProductOrder.InsuredParty1 != null)
                {
                    doProductOrder.InsuredParty1.Salutation = ConvertAbpSalutationToStringReflectionProcess(personCustomer.Salutation);
                    doProductOrder.InsuredParty1.FirstName = personCustomer.FirstName;
                    doProductOrder.InsuredParty1.LastName = personCustomer.Name;
                    doProductOrder.InsuredParty1.BirthDate = personCustomer.BirthDate;
                    doProductOrder.InsuredParty1.Occupation = personCustomer.JobTitle;
                    doProductOrder.InsuredParty1.EmailAddress = personCustomer.PrimaryEmail;
                }

                if (doProductOrder.Nominee != null)
                {
                    doProductOrder.Nominee.FirstName = personCustomer.FirstName;
                    doProductOrder.Nominee.LastName = personCustomer.Name;
                }
                // These three fields are always cleared for a person customer, whatever the order
                // held before.
                doProductOrder.CustomerRidingExperience = string.Empty;
                doProductOrder.CustomerIncidents1Year = string.Empty;
                doProductOrder.CustomerIncidents5Years = string.Empty;
            }
            // Address and contact details always come from the primary customer record itself,
            // even when it is an organization and the personal details came from its employee. The
            // postal fields use the Effective values.
            doProductOrder.CustomerPhysicalAddressLine1 = doSale.PrimaryCustomer.PhysicalAddress1;
            doProductOrder.CustomerPhysicalAddressLine2 = doSale.PrimaryCustomer.PhysicalAddress2;
            doProductOrder.CustomerPhysicalAddressSuburb = doSale.PrimaryCustomer.PhysicalSuburb;
            doProductOrder.CustomerPhysicalAddressCity = doSale.PrimaryCustomer.PhysicalCityCaption;
            doProductOrder.CustomerPhysicalAddressPostCode = doSale.PrimaryCustomer.PhysicalPostCode;
            doProductOrder.CustomerPhysicalAddressCountry = doSale.PrimaryCustomer.PhysicalCountryCaption;
            doProductOrder.CustomerPostalAddressLine1 = doSale.PrimaryCustomer.EffectivePostalAddress1;
            doProductOrder.CustomerPostalAddressLine2 = doSale.PrimaryCustomer.EffectivePostalAddress2;
            doProductOrder.CustomerPostalAddressSuburb = doSale.PrimaryCustomer.EffectivePostalSuburb;
            doProductOrder.CustomerPostalAddressCity = doSale.PrimaryCustomer.EffectivePostalCityCaption;
            doProductOrder.CustomerPostalAddressPostCode = doSale.PrimaryCustomer.EffectivePostalPostCode;
            doProductOrder.CustomerPostalAddressCountry = doSale.PrimaryCustomer.EffectivePostalCountryCaption;
            doProductOrder.CustomerPhoneHome = doSale.PrimaryCustomer.Phone;
            doProductOrder.CustomerPhoneWork = doSale.PrimaryCustomer.DirectDial;
            doProductOrder.CustomerPhoneMobile = doSale.PrimaryCustomer.Mobile;
            doProductOrder.CustomerFax = doSale.PrimaryCustomer.Fax;
            doProductOrder.CustomerEmail = doSale.PrimaryCustomer.PrimaryEmail;

            // Cleared so that the primary customer's person is not reused when the secondary
            // customer has none.
            personCustomer = null;
            if (doSale.SecondaryCustomer != null)
            {
                if (doSale.SecondaryCustomer.ContactClass == ContactClass.Organization)
                {
                    // A secondary organization replaces the CompanyName set from the primary
                    // customer. For example, a person as primary and an organization as secondary
                    // ends with the secondary's name as CompanyName.
                    doProductOrder.CompanyName = doSale.SecondaryCustomer.Name;
                    var employeeRelations = doSale.SecondaryCustomer.GetEmployeeRelations();
                    if (employeeRelations.Count > 0)
                    {
                        personCustomer = ((DOContactRelation)employeeRelations[0]).SecondContact;
                    }
                }
                else if (doSale.SecondaryCustomer.ContactClass == ContactClass.Person)
                {
                    personCustomer = doSale.SecondaryCustomer;
                }
            }

            // The secondary customer only feeds InsuredParty2, and only when that object exists.
            // It never changes the customer address or contact fields.
            if (personCustomer != null)
            {
                if (doProductOrder.InsuredParty2 != null)
                {
                    doProductOrder.InsuredParty2.Salutation = ConvertAbpSalutationToStringReflectionProcess(personCustomer.Salutation);
                    doProductOrder.InsuredParty2.FirstName = personCustomer.FirstName;
                    doProductOrder.InsuredParty2.LastName = personCustomer.Name;
                    doProductOrder.InsuredParty2.BirthDate = personCustomer.BirthDate;
                    doProductOrder.InsuredParty2.Occupation = personCustomer.JobTitle;
                    doProductOrder.InsuredParty2.EmailAddress = personCustomer.PrimaryEmail;
                }
            }
            // The primary customer's address and contact fields are written again here, so the
            // order carries the primary values once the secondary-customer branch has run.
            doProductOrder.CustomerPhysicalAddressLine1 = doSale.PrimaryCustomer.PhysicalAddress1;
            doProductOrder.CustomerPhysicalAddressLine2 = doSale.PrimaryCustomer.PhysicalAddress2;
            doProductOrder.CustomerPhysicalAddressSuburb = doSale.PrimaryCustomer.PhysicalSuburb;
            doProductOrder.CustomerPhysicalAddressCity = doSale.PrimaryCustomer.PhysicalCityCaption;
            doProductOrder.CustomerPhysicalAddressPostCode = doSale.PrimaryCustomer.PhysicalPostCode;
            doProductOrder.CustomerPhysicalAddressCountry = doSale.PrimaryCustomer.PhysicalCountryCaption;
            doProductOrder.CustomerPostalAddressLine1 = doSale.PrimaryCustomer.EffectivePostalAddress1;
            doProductOrder.CustomerPostalAddressLine2 = doSale.PrimaryCustomer.EffectivePostalAddress2;
            doProductOrder.CustomerPostalAddressSuburb = doSale.PrimaryCustomer.EffectivePostalSuburb;
            doProductOrder.CustomerPostalAddressCity = doSale.PrimaryCustomer.EffectivePostalCityCaption;
            doProductOrder.CustomerPostalAddressPostCode = doSale.PrimaryCustomer.EffectivePostalPostCode;
            doProductOrder.CustomerPostalAddressCountry = doSale.PrimaryCustomer.EffectivePostalCountryCaption;
            doProductOrder.CustomerPhoneHome = doSale.PrimaryCustomer.Phone;
            doProductOrder.CustomerPhoneWork = doSale.PrimaryCustomer.DirectDial;
            doProductOrder.CustomerPhoneMobile = doSale.PrimaryCustomer.Mobile;
            doProductOrder.CustomerFax = doSale.PrimaryCustomer.Fax;
            doProductOrder.CustomerEmail = doSale.PrimaryCustomer.PrimaryEmail;

            if (doProductOrder.Nominee != null)
            {
                doProductOrder.Nominee.AddressLine1 = doSale.PrimaryCustomer.PhysicalAddress1;
                if (doSale.PrimaryCustomer.PhysicalAddress2.Length > 0)
                {
                    doProductOrder.Nominee.AddressLine1 += string.Format(AppMessages.APDEALERZONEPRODUCTORDERNOMINEEADDRESSLINE2MASK.ToMessage(), doSale.PrimaryCustomer.PhysicalAddress2);
                }
                doProductOrder.Nominee.Suburb = doSale.PrimaryCustomer.PhysicalSuburb;
                doProductOrder.Nominee.City = doSale.PrimaryCustomer.PhysicalCityCaption;
                // Picks the nominee phone in the order Phone, DirectDial, Mobile. For example,
                // with Phone empty and DirectDial set, the first check copies DirectDial. The
                // second check then sees a non-empty value and keeps it, so Mobile is ignored.
                doProductOrder.Nominee.Phone1 = doSale.PrimaryCustomer.Phone;
                if (doProductOrder.Nominee.Phone1.Length == 0)
                {
                    doProductOrder.Nominee.Phone1 = doSale.PrimaryCustomer.DirectDial;
                }
                if (doProductOrder.Nominee.Phone1.Length == 0)
                {
                    doProductOrder.Nominee.Phone1 = doSale.PrimaryCustomer.Mobile;
                }
            }

            // The general configuration supplies the base currency and base tax status that the
            // sale summary is calculated in.
            var doConfigGeneral = this.BREObject.SelectConfigGeneral();

            // The sale summary is calculated before any finance field is read, so the finance
            // amount and the monthly repayment below come from the recalculated sale.
            BRTrade serviceSale = BRTObject;
            serviceSale.CalculateSummary(doSale, doConfigGeneral.BaseCurrency
                    , doConfigGeneral.BaseTaxStatus.TaxStatusEnum);

            // Finance company and term period are loaded lazily and cached on the sale. The term
            // period must resolve, because its Member is cast a few lines below without a null
            // check.
            if (doSale.SaleFinance.FinCompany == null)
            {
                doSale.SaleFinance.FinCompany = BRCObject.SelectContactBase(doSale.SaleFinance.FinCompanyId
                        , false);
            }
            if (doSale.SaleFinance.FinTermPeriod == null)
            {
                doSale.SaleFinance.FinTermPeriod = this.BREObject.SelectLookupInternal(doSale.SaleFinance.FinTermPeriodId);
            }
            // A finance company that cannot be found leaves FinanceCompany unset, while the
            // reference and term fields are still copied.
            if (doSale.SaleFinance.FinCompany != null)
            {
                doProductOrder.FinanceCompany = doSale.SaleFinance.FinCompany.Caption;
            }
            doProductOrder.FinanceReference = doSale.SaleFinance.FinContractRef;
            // GeneralConstants.MinimumDate marks an unset finance start date, and in that case the
            // sale date is used instead.
            doProductOrder.FinanceStartDate = doSale.SaleFinance.FinStartDate != GeneralConstants.MinimumDate ? doSale.SaleFinance.FinStartDate : doSale.SaleDate;
            doProductOrder.FinanceTermCount = doSale.SaleFinance.FinTermCount;
            // The term period lookup's Member holds a TimePeriod value, which is mapped by name
            // onto the service's FinanceTermPeriodType.
            doProductOrder.FinanceTermPeriod = ConvertAbpTimePeriodToDZReflectionProcess((TimePeriod)doSale.SaleFinance.FinTermPeriod.Member);
            doProductOrder.FinanceInterestRate = doSale.SaleFinance.FinTermRate;
            doProductOrder.FinanceAmount = serviceSale.CalculateFinanceTotalUsingUnallocatedAmount(doSale);
            //// product instalment repayment each month
            if (doProductOrder.FinanceAmount > 0)
            {
                var unit = (TimePeriod)doSale.SaleFinance.FinTermPeriod.Member;
                // The term is converted into months so that a monthly instalment can be multiplied
                // out. For example, a term that converts to 36 months with an instalment of 250.00
                // gives a balance payable of 9000.00.
                decimal countMonth = this.BREObject.ConvertTimePeriod(doProductOrder.FinanceTermCount, unit, TimePeriod.Month);
                // A positive instalment on the quote wins over the sale's summary repayment, so
                // the order reports the quote's figure.
                if (doSpQuote != null && doSpQuote.FinInstallment > 0)
                {
                    doProductOrder.FinanceInstalmentPerMonth = doSpQuote.FinInstallment;
                    doProductOrder.FinanceBalancePayable = countMonth * doProductOrder.FinanceInstalmentPerMonth;
                }
                else
                {
                    // Rounds half away from zero to cents. For example, 123.445 becomes 123.45
                    // here, where banker's rounding would give 123.44.
                    doProductOrder.FinanceInstalmentPerMonth = Math.Round(doSale.SummaryRepaymentMonth, 2, MidpointRounding.AwayFromZero);
                    doProductOrder.FinanceBalancePayable = countMonth * doProductOrder.FinanceInstalmentPerMonth;
                }
            }

            // The insurer comes from the sale's InsCompanyId, independent of the quote. An unknown
            // supplier leaves VehicleInsurer unset.
            var insCompany = BRCObject.SelectSupplier(doSale.InsCompanyId);
            if (insCompany != null)
            {
                doProductOrder.VehicleInsurer = insCompany.Caption;
            }

            if (doLeadVehicle != null)
            {
                // PopulateVehicle is called on the lead vehicle before any of its captions are
                // read below.
                BRVObject.PopulateVehicle(doLeadVehicle);
                doProductOrder.VehicleId = doLeadVehicle.VehicleId;
                doProductOrder.VehicleYear = doLeadVehicle.ManuYear;
                doProductOrder.VehicleMake = doLeadVehicle.ManuCaption;
                // Finds the sale's row for the lead vehicle. It can be null when the vehicle is
                // not on the sale, and the null-conditional reads below then fall back to the
                // vehicle's own captions.
                var doSaleVehicle = doSale.SaleVehicles.GetFirstItem<DOSaleVehicle>(item => item.VehicleId == doLeadVehicle.VehicleId);
                // A blank or whitespace-only AltModel or AltVariant on the sale row is ignored.
                // For example, AltModel "  " keeps ModelCaption, while AltModel "GT" replaces it.
                doProductOrder.VehicleModel = string.IsNullOrWhiteSpace(doSaleVehicle?.AltModel) ? doLeadVehicle.ModelCaption : doSaleVehicle.AltModel;
                doProductOrder.VehicleVariant = string.IsNullOrWhiteSpace(doSaleVehicle?.AltVariant) ? doLeadVehicle.VariantCaption : doSaleVehicle.AltVariant;
                doProductOrder.VehicleRegistrationNo = doLeadVehicle.RegNo;
                doProductOrder.VehicleVin = doLeadVehicle.VIN;
                doProductOrder.VehicleChassisNo = doLeadVehicle.ChassisNo;
                doProductOrder.VehicleBodyStyle = doLeadVehicle.BodyStyleCaption;
                doProductOrder.VehicleOdometerReading = doLeadVehicle.OdoReading;
                // Each lookup Id is turned into its local enum value and then mapped by member
                // name onto the service enum. A local value with no same-named service member
                // becomes the service enum's default.
                doProductOrder.VehicleOdometerReadingUnit = ConvertAbpVehicleOdometerUnitToDZReflectionProcess((VehicleOdometerUnit)this.BREObject.SelectLookupInternalEnum(doLeadVehicle.OdoUnitId));
                doProductOrder.VehicleEngineType = ConvertAbpVehicleEngineTypeToDZReflectionProcess((VehicleEngineType)this.BREObject.SelectLookupExternalEnum(doLeadVehicle.EngineType1Id));
                doProductOrder.VehicleFuelType1 = ConvertAbpVehicleFuelTypeToDZReflectionProcess((VehicleFuelType)this.BREObject.SelectLookupExternalEnum(doLeadVehicle.FuelType1Id));
                doProductOrder.VehicleFuelType2 = ConvertAbpVehicleFuelTypeToDZReflectionProcess((VehicleFuelType)this.BREObject.SelectLookupExternalEnum(doLeadVehicle.FuelType2Id));
                doProductOrder.VehicleTransmissionType = ConvertAbpVehicleTransmissionTypeToDZReflectionProcess((VehicleTransmissionType)this.BREObject.SelectLookupExternalEnum(doLeadVehicle.TransmissionId));
                doProductOrder.VehicleEngineSize = doLeadVehicle.EngineSize;
                doProductOrder.VehicleEngineSizeUnit = ConvertAbpVehicleEngineSizeUnitToDZReflectionProcess((VehicleEngineSizeUnit)this.BREObject.SelectLookupInternalEnum(doLeadVehicle.EngineSizeUnitId));
                doProductOrder.VehicleEngineConfiguration = ConvertUnitedEngineConfiguration(doLeadVehicle);
                doProductOrder.VehicleDriveSystem = ConvertUnitedDriveType((VehicleDriveSystem)this.BREObject.SelectLookupExternalEnum(doLeadVehicle.DriveSystemId));
                doProductOrder.VehicleTurbo = ConvertUnitedTurboType(doLeadVehicle);
                doProductOrder.VehicleOriginType = ConvertUnitedPrevOwnerType(doLeadVehicle);
                doProductOrder.VehicleClass = ConvertUnitedClass(doLeadVehicle.VehicleClass);
                doProductOrder.VehicleColorExterior1 = this.BREObject.SelectLookupExternalCaption(doLeadVehicle.ExtColor1Id);

                doProductOrder.VehicleHasModifications = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasModifications);
                doProductOrder.ModificationsValue = doLeadVehicle.ModifiedValue;
                doProductOrder.ModificationsDescription = doLeadVehicle.ModifiedDesc;
                doProductOrder.VehicleHasCertifiedSuspension = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasCertifiedSuspension);
                doProductOrder.VehicleHasExternalVentedAfterMarketAirFilterPod = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasExternalVentedAfterMarketAirFilterPod);
                doProductOrder.VehicleHasIntercoolerUpgrade = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasIntercoolerUpgrade);
                doProductOrder.VehicleHasPerformanceEnhancingComputerOrChipUpgrade = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasPerformanceEnhancingComputerOrChipUpgrade);
                doProductOrder.VehicleHasBlowoffValve = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasBlowoffValve);
                doProductOrder.VehicleHasExhaustModsSensorsIntact = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasExhaustModsSensorsIntact);
                doProductOrder.ExclusionsApply = ConvertBoolToNullableBoolReflectionProcess(doLeadVehicle.InsuranceFlagsHasExclusions);

                // The vehicle cost is only sent when the lead vehicle has a row on the sale.
                // Otherwise SumInsured and SaleAmount keep their previous values.
                if (doSaleVehicle != null)
                {
                    // populate the cost of vehicle
                    decimal netAmount = 0;
                    decimal taxAmount = 0;
                    // Converts the sale price from its own tax status into a tax-exclusive net
                    // amount and a tax amount. Only the net part is used.
                    this.BREObject.CalculateCurrencyTax(doSaleVehicle.SalePriceTaxStatusEnum, doSaleVehicle.SalePriceAmount
                            , doSaleVehicle.SalePriceTaxAmount, TaxStatusEnum.Exclusive
                            , out netAmount, out taxAmount);
                    // The cast to int truncates toward zero, so a net amount of 19999.99 is sent
                    // as 19999 for both SumInsured and SaleAmount.
                    doProductOrder.SumInsured = (int)netAmount;
                    doProductOrder.SaleAmount = (int)netAmount;
                }
            }

            if (doProduct != null)
            {
                // These product values are defaults. For MVI and MCI orders beyond the Quote
                // status, ProductCategory and PolicyCode are later overwritten from the quote.
                doProductOrder.PolicyTermCount = doProduct.PeriodCount;
                FinanceTermPeriodType eTermPeriod = FinanceTermPeriodType.None;
                // Maps the product period onto FinanceTermPeriodType by its name. When the parse
                // fails, PolicyTermPeriod keeps whatever the order already held.
                if (Enum.TryParse(doProduct.PeriodEnum.ToString(), out eTermPeriod))
                {
                    doProductOrder.PolicyTermPeriod = eTermPeriod;
                }
                doProductOrder.ProductOption = doProduct.Name;
                doProductOrder.ProductCategory = doProduct.ProductVariant;
                doProductOrder.PolicyCode = doProduct.Reference;
                // As in the customer section, InsuredParty1 and InsuredParty2 are only filled
                // when the order already has them.
                if (doProductOrder.InsuredParty1 != null)
                {
                    doProductOrder.InsuredParty1.CoverTypeCode = doProduct.ProductVariant;
                }
                if (doProductOrder.InsuredParty2 != null)
                {
                    doProductOrder.InsuredParty2.CoverTypeCode = doProduct.ProductVariant;
                }
            }

            if (doSpQuote != null)
            {
                // A blank contract reference leaves any existing UniqueId on the order unchanged.
                if (!string.IsNullOrWhiteSpace(doSpQuote.InsContractRef))
                {
                    doProductOrder.UniqueId = doSpQuote.InsContractRef;
                }
                // ExcessAmount is truncated to a whole number by the cast.
                doProductOrder.Excess = (int) doSpQuote.ExcessAmount;
                //// populate premium amount
                decimal netAmount = 0;
                decimal taxAmount = 0;
                // The premium is reported tax-exclusive, so the status set just below is Exclusive
                // to match the conversion target used here.
                this.BREObject.CalculateCurrencyTax(doSpQuote.SaleTaxStatusEnum, doSpQuote.SaleAmount
                        , doSpQuote.SaleTaxAmount, TaxStatusEnum.Exclusive
                        , out netAmount, out taxAmount);
                doProductOrder.Premium = netAmount;
                doProductOrder.PremiumTaxAmount = taxAmount;
                doProductOrder.PremiumTaxStatus = ConvertUnitedTaxStatus(TaxStatusEnum.Exclusive);
                // The order's responsible-lending flag is taken from the quote's
                // IsDislaimerAcknowledged value.
                doProductOrder.IsResponsibleLendingCodeComplied = doSpQuote.IsDislaimerAcknowledged;
                doProductOrder.PaymentType = ConvertAbpPaymentTypeToDZReflectionProcess(doSpQuote.InsPaymentType);
                doProductOrder.JointCoverType = doSpQuote.IsJoint ? ProductOrderJointCoverType.Joint : ProductOrderJointCoverType.Individual;
                // Uses the quote's benefit when it is positive, otherwise the product's
                // BenefitFrom, and 0 when there is no product. For example, BenefitAmount 0 with
                // BenefitFrom 500 gives 500.
                doProductOrder.AgreedMonthlyBenefit = (doSpQuote.BenefitAmount > 0) ? doSpQuote.BenefitAmount : (doProduct != null ? doProduct.BenefitFrom : 0);
                doProductOrder.Exclusions = doSpQuote.Exclusions;
                // The detailed MVI/MCI data is only sent once the order has moved past the Quote
                // status, and only for MVI or MCI order types.
                var isMviRelatedProductOrderType = (productOrderStatus != ProductOrderStatus.Quote);
                if (isMviRelatedProductOrderType)
                {
                    if (doProductOrder.ProductOrderType == ProductOrderTypes.MVI
                            || doProductOrder.ProductOrderType == ProductOrderTypes.MCI)
                    {
                        // The null-conditional makes a null flag array compare as false, so both
                        // null and empty arrays skip the answer list.
                        if (doSpQuote.MviGeneralQuestionAnswersMemberFlags?.Length > 0)
                        {
                            var doMviGeneralAnswers = GetInsuranceProductGeneralAnswers(doProduct.ProductRefEnum, doSale, doProduct
                                                        , doSpQuote, doLeadVehicle);
                            var productOrderMviMciAnswers = new List<ProductOrderMviMciAnswers>();
                            // Each stored flag value is cast straight to
                            // ProductOrderMviMciAnswers, so the stored numbers must match that
                            // enum's values.
                            foreach (var member in doSpQuote.MviGeneralQuestionAnswersMemberFlags)
                            {
                                productOrderMviMciAnswers.Add((ProductOrderMviMciAnswers)member);
                            }
                            doProductOrder.MviMciQuestionAnswers = productOrderMviMciAnswers.ToArray();
                        }

                        // The Count check only guards an empty lookup list. A non-empty list is
                        // expected to contain the Id the quote points at, because Name is read
                        // from the match without a null check.
                        var doGaragingAreas = GetInsuranceProductGaragingAreas(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                        if (doGaragingAreas.Count > 0)
                        {
                            doProductOrder.VehicleGaragingArea = doGaragingAreas.GetFirstItem<DODealerzoneLookupInternal>(l => l.Id == doSpQuote.MviFields.VehicleGaragingAreaId).Name;
                        }

                        var doParkingTypes = GetInsuranceProductParkingTypes(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                        if (doParkingTypes.Count > 0)
                        {
                            // The Member of the matching lookup entry holds the service enum
                            // value, so it is cast rather than mapped by name. The same pattern is
                            // used for the vehicle purpose below.
                            doProductOrder.VehicleOvernightParkingType = (ProductOrderVehicleOvernightParkingType)doParkingTypes.GetFirstItem<DODealerzoneLookupInternal>(l => l.Id == doSpQuote.MviFields.VehicleParkingTypeId).Member;
                        }

                        var doVehicleIntendedUseTypes = GetInsuranceProductVehicleIntendedUseTypes(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                        if (doVehicleIntendedUseTypes.Count > 0)
                        {
                            doProductOrder.VehiclePurpose = (ProductOrderVehiclePurpose)doVehicleIntendedUseTypes.GetFirstItem<DODealerzoneLookupInternal>(l => l.Id == doSpQuote.MviFields.VehicleIntendedUseId).Member;
                        }

                        doProductOrder.VehicleAnnualDrivenDistance = doSpQuote.MviFields.VehicleAnnualDistanceDriven;

                        // Each quote driver becomes one order driver, in the same order. The
                        // lookup lists are fetched again inside the loop, once per driver.
                        var driversIncludingHoOser = new List<DOProductOrderDriver>();
                        foreach (var doSpDriver in doSpQuote.MviFields.Drivers)
                        {
                            var customer = new DOProductOrderDriver
                            {
                                Salutation = ConvertAbpSalutationToStringReflectionProcess(doSpDriver.Salutation),
                                FirstName = doSpDriver.FirstName,
                                LastName = doSpDriver.LastName,
                                BirthDate = doSpDriver.BirthDate
                            };
                            // LicenceClass and LicenceYears are read from the matching lookup
                            // entries without a null check. The driver's Ids must therefore exist
                            // in those lists.
                            var doLicenceTypes = GetInsuranceProductLicenceTypes(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                            customer.LicenceClass = doLicenceTypes.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpDriver.LicenceTypeId).Name;
                            var doLicenceYears = GetInsuranceProductLicenceYears(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                            customer.LicenceYears = doLicenceYears.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpDriver.LicenceYearsId).Name;
                            var doLicenceCountries = GetInsuranceProductLicenceCountries(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                            // An empty LicenceCountryId means no country was chosen, and
                            // LicenceCountry is left unset.
                            if (doSpDriver.LicenceCountryId != Guid.Empty)
                            {
                                customer.LicenceCountry = doLicenceCountries.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpDriver.LicenceCountryId).Name;
                            }
                            var doGenders = GetInsuranceProductGenders(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                            var doGender = doGenders.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpDriver.GenderId);
                            // Enum.Parse needs the gender lookup's Name to spell a
                            // DealerzoneService.Gender member exactly, with the same case, or it
                            // throws. The lookup is done before the Guid.Empty check, but it is
                            // only used after that check passes.
                            if (doSpDriver.GenderId != Guid.Empty)
                            {
                                customer.Gender = (DealerzoneService.Gender)Enum.Parse(typeof(DealerzoneService.Gender), doGender.Name);
                            }

                            var doIncidentNumberLast12Months = GetInsuranceProductIncidentNumberLast12Months(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                            // The driver's IncidentsIn12Months holds a lookup Id. The number sent
                            // is that entry's Member, and an Id not found in the list leaves the
                            // driver's count unset.
                            var doNumber12 = doIncidentNumberLast12Months.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpDriver.IncidentsIn12Months);
                            if (doNumber12 != null)
                            {
                                // The last-12-months count is written to IncidentsIn12Months, and
                                // the 5-year count to IncidentsIn5Years.
                                customer.IncidentsIn12Months = doNumber12.Member;
                            }

                            var doIncidentNumberLast5Years = GetInsuranceProductIncidentNumberLast5Years(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                            var doNumber5 = doIncidentNumberLast5Years.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpDriver.IncidentsIn5Years);
                            if (doNumber5 != null)
                            {
                                customer.IncidentsIn5Years = doNumber5.Member;
                            }
                            customer.PercentageUse = doSpDriver.PercentageUse;
                            driversIncludingHoOser.Add(customer);
                        }

                        doProductOrder.DriversOrRiders = driversIncludingHoOser.ToArray();
                        // For MVI and MCI orders, the quote's variant and reference replace the
                        // product's ProductCategory and PolicyCode that were set earlier.
                        doProductOrder.ProductCategory = doSpQuote.ProductVariant;
                        doProductOrder.PolicyCode = doSpQuote.Reference;
                        doProductOrder.Mvi.ExcludeUnder25s = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.MviFields.ExcludeDriversUnder25);
                        doProductOrder.Mvi.HasNamedDriver = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.MviFields.AllowNamedDriversOnly);
                        doProductOrder.Mvi.HasNoClaimsBonusProtection = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.MviFields.HasNoClaimsBonusProtection);
                        doProductOrder.Mvi.HasRoadsideAssistance = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.MviFields.HasRoadsideAssistance);
                        doProductOrder.Mvi.HasWindscreenCover = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.MviFields.HasWindscreenCover);
                        doProductOrder.Mvi.IsImmobiliserConfirmed = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.MviFields.IsImmobilizerConfirmed);
                        // A missing optional excess amount is sent as 0, and present amounts are
                        // truncated to whole numbers.
                        doProductOrder.Mvi.RentalCarExcessAmount = doSpQuote.MviFields.RentalCarExcessAmount.HasValue ? (int)doSpQuote.MviFields.RentalCarExcessAmount.Value : 0;
                        doProductOrder.Mvi.VoluntaryExcessAmount = doSpQuote.MviFields.VoluntaryExcessAmount.HasValue ? (int)doSpQuote.MviFields.VoluntaryExcessAmount.Value : 0;
                        // HasShortfall is always sent as No on this path.
                        doProductOrder.Mvi.HasShortfall = PopulatedValueType.No;
                        var doPaymentMethods = GetInsuranceProductPaymentMethods(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                        // Payment method and payment period are each set only when the lookup list
                        // exists and contains the quote's Id. Otherwise the Mvi fields keep their
                        // previous values.
                        if (doPaymentMethods != null)
                        {
                            var doPaymentMethod = doPaymentMethods.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpQuote.MviFields.PaymentMethodId);
                            if (doPaymentMethod != null)
                            {
                                doProductOrder.Mvi.PaymentMethod = (ProductOrderMviPaymentMethod)doPaymentMethod.Member;
                            }
                        }

                        var doPaymentPeriods = GetInsuranceProductPaymentPeriods(doProduct.ProductRefEnum, doSale, doProduct, doSpQuote, doLeadVehicle);
                        if (doPaymentPeriods != null)
                        {
                            var doPaymentPeriod = doPaymentPeriods.GetFirstItem<DODealerzoneLookupInternal>(item => item.Id == doSpQuote.MviFields.PaymentPeriodId);
                            if (doPaymentPeriod != null)
                            {
                                doProductOrder.Mvi.PaymentType = (ProductOrderMviPaymentType)doPaymentPeriod.Member;
                            }
                        }
                        // The finance interested party is flagged only when a finance company
                        // record was loaded and has a non-empty Id.
                        if (doSale.SaleFinance.FinCompany != null && doSale.SaleFinance.FinCompany.Id != Guid.Empty)
                        {
                            doProductOrder.VehicleHasFinanceInterestedParty = true;
                            doProductOrder.InterestedParty1.FinanceCompanyName = doSale.SaleFinance.FinCompany.Caption;
                        }

                        doProductOrder.DirectDebit.CustomerLastName = doSpQuote.MviFields.PaymentCustomerLastName;
                        doProductOrder.DirectDebit.CustomerFirstName = doSpQuote.MviFields.PaymentCustomerFirstName;
                        doProductOrder.DirectDebit.BankAccountName = doSpQuote.MviFields.DirectDebitBankAccName;
                        doProductOrder.DirectDebit.BankAccountNumber = doSpQuote.MviFields.DirectDebitBankAccNo;
                        // The payment customer's postal address goes into the direct-debit
                        // physical address fields, but only when a city was chosen. Without a
                        // city, none of the address lines are copied.
                        if (doSpQuote.MviFields.PaymentCustomerPostalAddressCityId != Guid.Empty)
                        {
                            doProductOrder.DirectDebit.CustomerPhysicalAddressLine1 = doSpQuote.MviFields.PaymentCustomerPostalAddressLine1;
                            doProductOrder.DirectDebit.CustomerPhysicalAddressSuburb = doSpQuote.MviFields.PaymentCustomerPostalAddressSuburb;
                            doProductOrder.DirectDebit.CustomerPhysicalAddressPostCode = doSpQuote.MviFields.PaymentCustomerPostalAddressPostCode;
                            // The city name comes from the external lookup, and an unknown city Id
                            // leaves the city field unset while the other address lines stay
                            // filled.
                            var doCity = this.BREObject.SelectLookupExternal(doSpQuote.MviFields.PaymentCustomerPostalAddressCityId);
                            if (doCity != null)
                            {
                                doProductOrder.DirectDebit.CustomerPhysicalAddressCity = doCity.Name;
                            }
                        }
                        doProductOrder.DirectDebit.FirstPaymentDate = doSpQuote.MviFields.PaymentDate;
                        doProductOrder.DirectDebit.PreferredPaymentDayWeek = doSpQuote.MviFields.PaymentDay;
                        // PaymentFrequency is a TimePeriod, so it goes through the same name
                        // mapping as the finance term period.
                        doProductOrder.DirectDebit.PaymentFrequency = ConvertAbpDayOfWeekToProductOrderDayOfWeekReflectionProcess(doSpQuote.MviFields.PaymentFrequency);
                    }
                }

                // Disclosure is manual exactly when the quote does not record a digital
                // disclosure.
                doProductOrder.HasManualDisclosure = !doSpQuote.HasDigitalDisclosure;
                doProductOrder.DisclosureReason = doSpQuote.Comment;
                // The MBI fields are copied for every status, unlike the MVI/MCI block above,
                // which skips the Quote status.
                if (doProductOrder.ProductOrderType == ProductOrderTypes.MBI)
                {
                    doProductOrder.IsVehicleInVehicleStock = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.CustomFieldsMbi.IsVehicleInVehicleStock);
                    doProductOrder.IsVehicleInVehicleStockReason = doSpQuote.CustomFieldsMbi.IsVehicleInVehicleStockReason;
                    doProductOrder.IsPolicySaleTimeArranged = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.CustomFieldsMbi.IsPolicySaleTimeArranged);
                    doProductOrder.IsPolicySaleTimeArrangedReason = doSpQuote.CustomFieldsMbi.IsPolicySaleTimeArrangedReason;
                    doProductOrder.IsVehicleUseHireReward = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.CustomFieldsMbi.IsVehicleUseHireReward);
                    doProductOrder.HasRoadsideAssist = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.CustomFieldsMbi.HasRoadsideAssist);
                    doProductOrder.HasAdditionalTowingCapacity = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.CustomFieldsMbi.HasAdditionalTowingCapacity);
                    doProductOrder.IsConsumableCoverRequired = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.CustomFieldsMbi.IsConsumableCoverRequired);
                    doProductOrder.IsDiagnosticRequired = ConvertBoolToNullableBoolReflectionProcess(doSpQuote.CustomFieldsMbi.IsDiagnosticRequired);
                    // The product attached to the quote supplies ClaimLimit, truncated to an int.
                    doProductOrder.ClaimLimit = (int)doSpQuote.Product.ClaimLimit;
                }
            }

            // The start date is chosen in priority order: the quote's insurance start date when it
            // is set (not MinimumDate), then the current time for a quote, and otherwise the sale
            // date.
            if (doSpQuote != null && doSpQuote.InsStartDate != GeneralConstants.MinimumDate)
            {
                doProductOrder.ProductStartDate = doSpQuote.InsStartDate;
            }
            else if (productOrderStatus == ProductOrderStatus.Quote)
            {
                doProductOrder.ProductStartDate = this.BREObject.GetCurrentDateTime();
            }
            else
            {
                doProductOrder.ProductStartDate = doSale.SaleDate;
            }

            // The status is assigned last, after all the fields it controls have been written.
            doProductOrder.ProductOrderStatus = productOrderStatus;
        }

        /// <summary>
        /// Maps a value onto the service enum member of the same name (case-insensitive). A value
        /// with no member of that name gives the service enum's default (None/Unspecified).
        /// </summary>
        private static TTarget ConvertEnumByNameReflectionProcess<TTarget>(Enum value) where TTarget : struct
        {
            // The case-insensitive parse matches names such as "PERSON" to Person. The IsDefined
            // check matters for values without a name. For example, a local value 7 with no name
            // prints as "7", TryParse accepts that as the number 7, and IsDefined then rejects it,
            // so the result is the default.
            return Enum.TryParse(value.ToString(), true, out TTarget result) && Enum.IsDefined(typeof(TTarget), result) ? result : default(TTarget);
        }

        private ProductOrderCustomerType ConvertAbpCustomerTypeToDZReflectionProcess(ContactClass contactClass) => ConvertEnumByNameReflectionProcess<ProductOrderCustomerType>(contactClass);

        /// <summary>
        /// The target is the service's Salutation enum, not a string, and the same holds for the
        /// gender converter below.
        /// </summary>
        private DealerzoneService.Salutation ConvertAbpSalutationToStringReflectionProcess(DataObjects.Salutation salutation) => ConvertEnumByNameReflectionProcess<DealerzoneService.Salutation>(salutation);

        private DealerzoneService.Gender ConvertAbpGenderToStringReflectionProcess(DataObjects.Gender gender) => ConvertEnumByNameReflectionProcess<DealerzoneService.Gender>(gender);

        private FinanceTermPeriodType ConvertAbpTimePeriodToDZReflectionProcess(TimePeriod timePeriod) => ConvertEnumByNameReflectionProcess<FinanceTermPeriodType>(timePeriod);

        /// <summary>
        /// A payment frequency is a TimePeriod, so this converter goes through the finance-term
        /// mapping and returns a FinanceTermPeriodType.
        /// </summary>
        private FinanceTermPeriodType ConvertAbpDayOfWeekToProductOrderDayOfWeekReflectionProcess(TimePeriod paymentFrequency) => ConvertAbpTimePeriodToDZReflectionProcess(paymentFrequency);

        private OdometerReadingUnit ConvertAbpVehicleOdometerUnitToDZReflectionProcess(VehicleOdometerUnit odometerUnit) => ConvertEnumByNameReflectionProcess<OdometerReadingUnit>(odometerUnit);

        private DealerzoneService.VehicleEngineType ConvertAbpVehicleEngineTypeToDZReflectionProcess(VehicleEngineType engineType) => ConvertEnumByNameReflectionProcess<DealerzoneService.VehicleEngineType>(engineType);

        private DealerzoneService.VehicleFuelType ConvertAbpVehicleFuelTypeToDZReflectionProcess(VehicleFuelType fuelType) => ConvertEnumByNameReflectionProcess<DealerzoneService.VehicleFuelType>(fuelType);

        private DealerzoneService.VehicleTransmissionType ConvertAbpVehicleTransmissionTypeToDZReflectionProcess(VehicleTransmissionType transmissionType) => ConvertEnumByNameReflectionProcess<DealerzoneService.VehicleTransmissionType>(transmissionType);

        /// <summary>
        /// An explicit table is used because the local and service member names differ, so a
        /// name-based match would fail.
        /// </summary>
        private VehicleEngineUnitSize ConvertAbpVehicleEngineSizeUnitToDZReflectionProcess(VehicleEngineSizeUnit engineSizeUnit)
        {
            // For example, CublicCentimeter maps to Cc and CubicInches to CID. Any unit not listed
            // here, including new local units, becomes None.
            return engineSizeUnit switch
            {
                VehicleEngineSizeUnit.CublicCentimeter => VehicleEngineUnitSize.Cc,
                VehicleEngineSizeUnit.Litre => VehicleEngineUnitSize.Litre,
                VehicleEngineSizeUnit.CubicInches => VehicleEngineUnitSize.CID,
                VehicleEngineSizeUnit.HorsePower => VehicleEngineUnitSize.Hp,
                _ => VehicleEngineUnitSize.None,
            };
        }

        /// <summary>
        /// An explicit table is used because the names differ: Cash maps to Cash_Sales_Agent.
        /// </summary>
        private ProductOrderPaymentTypes ConvertAbpPaymentTypeToDZReflectionProcess(ProductPaymentType paymentType)
        {
            // Any payment type other than Financed, Cash or Giveaway becomes None.
            return paymentType switch
            {
                ProductPaymentType.Financed => ProductOrderPaymentTypes.Financed,
                ProductPaymentType.Cash => ProductOrderPaymentTypes.Cash_Sales_Agent,
                ProductPaymentType.Giveaway => ProductOrderPaymentTypes.Giveaway,
                _ => ProductOrderPaymentTypes.None,
            };
        }
    }
}
