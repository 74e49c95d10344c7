namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The leading digits group the fields: 1 dates, 2 customer, 3 sale, 4 vehicle, 6 dealership
    /// and workshop, 7 activity, 8 supplier and 9 finance supplier.
    /// </summary>
    public enum InsertField
    {
        ShortDate = 10010,
        LongDate = 10020,
        /// <summary>
        /// Inside the customer group, 200xx holds names and dates, 21xxx postal address, 22xxx
        /// phone and email, and 23xxx the account manager.
        /// </summary>
        CustomerSalutation = 20010,
        CustomerFirstName = 20020,
        CustomerLastName = 20030,
        CustomerFirstLastName = 20040,
        CustomerPreferredName = 20050,
        /// <summary>
        /// Values 20052 and 20054 fill gaps in the steps of 10, which keeps the earlier codes
        /// unchanged.
        /// </summary>
        CustomerPreferredLastName = 20052,
        CustomerSalutationInitialsLastname = 20054,
        CustomerBirthDateShort = 20060,
        CustomerBirthDateLong = 20070,
        CustomerPostalAddressSingleLine = 21010,
        CustomerPostalAddressMultiline = 21020,
        CustomerMarketingAddressMultiline = 21030,
        CustomerPostalAddressStreet = 21110,
        CustomerPostalAddressSuburb = 21120,
        CustomerPostalAddressCity = 21130,
        CustomerPostalAddressPostcode = 21140,
        CustomerPostalAddressCountry = 21150,
        CustomerHomePhone = 22010,
        CustomerFax = 22020,
        CustomerWorkPhone = 22030,
        CustomerMobilePhone = 22040,
        CustomerEmailAddress = 22050,
        CustomerAccountManager = 23010,
        SaleDateShort = 30010,
        SalesPersonFirstName = 30020,
        SalesPersonFirstLastName = 30030,
        SalesPersonHomePhone = 30040,
        SalesPersonMobilePhone = 30050,
        SalesPersonEmailAddress = 30060,
        SaleAgreementNumber = 30070,
        SaleMoneyOutstanding = 30080,

        /// <summary>
        /// Product expiry dates start at 30200, apart from the sale fields at 30010 to 30080.
        /// </summary>
        SalesProductMbiExpiryDateUniversal = 30200,
        SalesProductMviExpiryDateUniversal = 30210,
        VehicleStockNo = 40010,
        VehicleRegNo = 40020,
        VehicleMake = 40030,
        VehicleMakeModel = 40032,
        VehicleMakeModelVariant = 40040,
        VehiclePrimaryImage = 40050,
        /// <summary>
        /// Variants of the primary image take the next numbers after 40050, up to 40056.
        /// </summary>
        VehiclePrimaryImage_SoldOverlay = 40051,
        VehiclePrimaryImageBase64Thumbnail = 40052,
        VehiclePrimaryImage_210x160 = 40054,
        VehiclePrimaryImage_90x65 = 40056,
        VehicleRetailPriceAmount = 40060,
        VehicleSpecialPriceAmount = 40070,
        VehicleEffectiveRetailPriceDisplay = 40080,
        VehicleOdometerCaption = 40090,
        VehicleManuYearCaption = 40100,
        VehicleEngineSizeCaption = 40110,
        VehicleTransmissionCaption = 40120,
        VehicleEffectiveRetailPriceDisplayMarketing = 40130,
        VehicleYearManuModelCaption = 40140,
        /// <summary>
        /// The previous price and price drop fields share the 4015x block, one number apart.
        /// </summary>
        VehiclePreviousEffectiveRetailPriceDisplay = 40150,
        VehiclePreviousEffectiveRetailPriceAmount = 40151,
        VehiclePriceDropDisplay = 40152,
        VehiclePriceDropAmount = 40153,
        VehicleDisableFinance = 40160,
        VehicleCofExpiryDateUniversal = 40170,
        VehicleLicenceExpiryDateUniversal = 40172,
        VehicleCleanVehicleCaption = 40174,
        DealershipBusinessLegalName = 60010,
        DealershipTradingName = 60020,
        DealershipName = 60030,
        DealershipGSTNumber = 60040,
        DealershipMEDTraderNumber = 60050,
        DealershipLTSANumber = 60060,
        /// <summary>
        /// 61200 and 61400 are address blocks, apart from the 6001x to 6006x identity fields and
        /// the 620xx contact fields.
        /// </summary>
        DealershipPhysicalAddressMultiline = 61200,
        DealershipPostalAddressMultiline = 61400,
        DealershipMainPhone = 62010,
        DealershipFax = 62020,
        DealershipEmailAddress = 62030,
        DealershipWebsite = 62040,
        DealershipBankAccount = 62050,
        WorkshopName = 66010,
        WorkshopPhone = 66020,
        WorkshopEmailAddress = 66030,
        WorkshopWebsite = 66040,
        WorkshopPhysicalAddressMultiline = 66210,
        ActivityType = 70010,
        ActivitySalesperson = 70020,
        ActivityReferral = 70030,
        ActivityStartDate = 70040,
        ActivityEndDate = 70050,
        ActivityComment = 70060,
        ActivityDescription = 70070,
        /// <summary>
        /// Codes 70090 to 70180 are fields of the trade-in vehicle on a price my trade activity.
        /// </summary>
        ActivityPriceMyTradeVehicleRegNo = 70090,
        ActivityPriceMyTradeVehicleYear = 70100,
        ActivityPriceMyTradeVehicleMake = 70110,
        ActivityPriceMyTradeVehicleModel = 70120,
        ActivityPriceMyTradeVehicleVariant = 70130,
        ActivityPriceMyTradeVehicleOdometer = 70140,
        ActivityPriceMyTradeVehicleTransmission = 70150,
        ActivityPriceMyTradeVehicleEngineSize = 70160,
        ActivityPriceMyTradeVehicleColor = 70170,
        ActivityPriceMyTradeVehicleValuation = 70180,
        SupplierName = 80010,
        SupplierEmailAddress = 80020,
        SupplierHomePhone = 80030,

        /// <summary>
        /// This is the only member in the 9xxxx range.
        /// </summary>
        SalesFinanceSupplierName = 90010
    }
}
