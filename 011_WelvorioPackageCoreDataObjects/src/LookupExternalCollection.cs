namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The values are stored keys for lookup collections. The thousands digit groups them: 1
    /// contacts, 2 vehicles, 3 system, 4 tasks and notifications, 5 opportunities, 6 accounting and
    /// export, 7 sales.
    /// </summary>
    public enum LookupExternalCollection
    {
        /// <summary>
        /// Zero is the default and names no collection.
        /// </summary>
        None = 0,
        ReferralMethod = 1000,
        LocationCity = 1020,
        MarketingList = 1030,
        MarketingListCondition = 1040,
        JobDepartment = 1050,
        /// <summary>
        /// The vehicle collections 2010 to 2129 are also in the class below only where the numbers
        /// match; the vehicle attribute lists 2010 to 2129 are not repeated there, apart from
        /// VehicleDeliveryPort.
        /// </summary>
        VehicleColorExterior = 2010,
        VehicleColorInterior = 2011,
        VehicleManufacturer = 2110,
        VehicleModel = 2111,
        VehicleVariant = 2112,
        VehicleTransmission = 2113,
        VehicleBodyStyle = 2114,
        VehicleSunroof = 2115,
        VehicleWheelComposition = 2116,
        VehicleTyreCondition = 2117,
        VehicleInteriorTrim = 2118,
        VehicleSeatMaterial = 2119,
        VehicleEngineType = 2120,
        VehicleFuelType = 2121,
        VehicleTurbo = 2122,
        VehicleDriveSystem = 2123,
        VehicleExteriorFeatures = 2124,
        VehicleInteriorFeatures = 2125,
        VehicleMechanicalFeatures = 2126,
        VehicleDeliveryPort = 2127,
        VehicleEngineManufacturer = 2128,
        VehicleTransmissionManufacturer = 2129,
        VehicleExportText = 2130,
        VehicleConstructionType = 2131,
        VehicleOfferText = 2132,
        VehicleGroups = 2140,
        VehicleAdvertText = 2150,
        VehiclePoster = 2160,
        VehicleFuelSaverText = 2170,
        VehicleIssues = 2180,
        VehicleSmsTextLibrary = 2190,
        VehicleEmailTextLibrary = 2192,
        VehicleExpenseCategories = 2210,
        SystemSettings = 3010,
        CustomFields = 3020,
        ContactGroups = 3030,
        CustomScripts = 3040,
        DeliveryRates = 3050,
        UserRoles = 3060,
        TaskColor = 4010,
        NotificationCategory = 4020,
        OpportunityReasonsWon = 5010,
        OpportunityReasonsLost = 5020,
        OpportunityReasonsOpen = 5030,
        OpportunityNextAction = 5040,
        OpportunityProgress = 5060,
        AccExportCategory = 6010,
        AutobaseExportVehicleLimits = 6020,
        AutobaseExportFeaturedLimits = 6030,
        AutobaseExportSuperFeaturedLimits = 6040,
        SaleDeliveryItems = 7010,
        SaleSpecialConditions = 7020,
        SaleExternalSystemStatus = 7030,
        /// <summary>
        /// This value sits far outside the grouped ranges, so range checks by thousands do not
        /// include it.
        /// </summary>
        SetImportCalculator = 10001000
    }


    /// <summary>
    /// Every member has the same name and value as in LookupExternalCollection, so casts between
    /// the two enums keep the meaning. Change both together.
    /// </summary>
    public enum LookupExternalCollectionClassGeneric
    {
        ReferralMethod = 1000,
        LocationCity = 1020,
        MarketingList = 1030,
        MarketingListCondition = 1040,
        JobDepartment = 1050,
        VehicleDeliveryPort = 2127,
        VehicleExpenseCategories = 2210,
        VehicleExportText = 2130,
        VehicleOfferText = 2132,
        VehicleGroups = 2140,
        VehicleAdvertText = 2150,
        VehiclePoster = 2160,
        VehicleFuelSaverText = 2170,
        VehicleIssues = 2180,
        VehicleSmsTextLibrary = 2190,
        VehicleEmailTextLibrary = 2192,
        SystemSettings = 3010,
        CustomFields = 3020,
        ContactGroups = 3030,
        CustomScripts = 3040,
        DeliveryRates = 3050,
        UserRoles = 3060,
        TaskColor = 4010,
        NotificationCategory = 4020,
        OpportunityReasonsWon = 5010,
        OpportunityReasonsLost = 5020,
        OpportunityReasonsOpen = 5030,
        OpportunityNextAction = 5040,
        OpportunityProgress = 5060,
        AccExportCategory = 6010,
        AutobaseExportVehicleLimits = 6020,
        AutobaseExportFeaturedLimits = 6030,
        AutobaseExportSuperFeaturedLimits = 6040,
        SaleDeliveryItems = 7010,
        SaleSpecialConditions = 7020,
        SaleExternalSystemStatus = 7030,
        SetImportCalculator = 10001000
    }
}
