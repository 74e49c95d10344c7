namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Each code has eight digits. The first digit is the section: 1 general, 2 customer, 3
    /// vehicle, 4 sale, 5 product and 6 driver.
    /// </summary>
    public enum FormFieldType
    {
        /// <summary>
        /// Zero is the default and matches no field, so code reading form definitions should ignore
        /// it.
        /// </summary>
        None = 0,
        General_Disclaimer = 10101000,
        General_DigitalDisclosure = 10102000,
        Customer_CompanyName = 20201000,
        Customer_ContactSalutation = 20202000,
        Customer_ContactFirstName = 20203000,
        Customer_ContactLastName = 20204000,
        Customer_ContactBirthDate = 20205000,
        Customer_ContactJobTitle = 20206000,
        Customer_Salutation = 20301000,
        Customer_FirstName = 20302000,
        Customer_LastName = 20303000,
        Customer_BirthDate = 20304000,
        Customer_JobTitle = 20305000,
        Customer_PostalAddress = 20401000,
        Customer_Phone = 20402000,
        Customer_PrimaryEmail = 20403000,
        /// <summary>
        /// The vehicle codes start at 30102000, and the gap below is left unused.
        /// </summary>
        Vehicle_Model = 30102000,
        Vehicle_ManuYear = 30103000,
        Vehicle_RegNo = 30104000,
        Vehicle_VIN = 30105000,
        Vehicle_ExtColor1 = 30106000,
        Vehicle_EngineSize = 30107000,
        Vehicle_EngineType = 30108000,
        Vehicle_FuelType1 = 30109000,
        Vehicle_CylinderNo = 30110000,
        Vehicle_Transmission = 30111000,
        Vehicle_Turbo = 30112000,
        Vehicle_DriveSystem = 30113000,
        Vehicle_OdoReading = 30114000,
        Vehicle_OriginType = 30115000,
        Vehicle_HasModifications = 30116000,
        Vehicle_ModificationItems = 30117000,
        Vehicle_ModificationValue = 30118000,
        Vehicle_ModificationDescription = 30119000,
        Vehicle_SaleAmount = 30120000,
        /// <summary>
        /// The sale codes jump from 401 to 404, and all finance fields sit in the 404 block.
        /// </summary>
        Sale_InsCompany = 40101000,
        Sale_Finance_FinCompany = 40401000,
        Sale_Finance_FinAmount = 40402000,
        Sale_Finance_FinTermCount = 40403000,
        Sale_Finance_FinTermPeriod = 40404000,
        Sale_Finance_Installment = 40405000,
        Sale_Finance_StartDate = 40406000,
        Sale_Finance_Reference = 40407000,
        Sale_Finance_SecurityType = 40408000,
        Sale_Product_StartDate = 50101000,
        Sale_Product_SaleAmount = 50102000,
        Sale_Product_PaymentType = 50103000,
        Sale_Product_DynamicQuestions = 50104000,
        Sale_Product_Drivers = 50105000,
        Sale_Product_Vehicle_GaragingArea = 50106000,
        Sale_Product_Vehicle_OvernightParkingType = 50107000,
        Sale_Product_Vehicle_AnnualDistanceDriven = 50108000,
        Sale_Product_Vehicle_IntendedUseType = 50109000,
        /// <summary>
        /// Payment fields start at 50200000, apart from the product fields in the 501 block above.
        /// </summary>
        Sale_Product_PaymentMethod = 50200000,
        Sale_Product_PaymentPeriod = 50201000,
        Sale_Product_Immobilizer = 50202000,
        Sale_Product_PaymentFrequency = 50203000,
        Sale_Product_PaymentDay = 50204000,
        Sale_Product_PaymentDate = 50205000,
        Sale_Product_PaymentCustomerName = 50206000,
        Sale_Product_PaymentPostalAddress = 50207000,
        Sale_Product_PaymentBankAcc = 50208000,
        Sale_Product_PremiumSummary = 50209000,
        Sale_Product_Option_RoadsideAssistance = 50300000,
        Sale_Product_Option_WindscreenCover = 50301000,
        Sale_Product_Option_AllowUndisclosedDrivers = 50302000,
        Sale_Product_Option_AllowDriversUnder25 = 50303000,
        /// <summary>
        /// These four options use steps of 100 under 50304000, so more options can be slotted in
        /// without renumbering.
        /// </summary>
        Sale_Product_Option_VehicleUseHireReward = 50304100,
        Sale_Product_Option_AdditionalTowingCap = 50304200,
        Sale_Product_Option_ConsumableCover = 50304300,
        Sale_Product_Option_DiagnosticCover = 50304400,
        Sale_Product_IsVehicleInVehicleStock = 50400000,
        Sale_Product_IsPolicySaleTimeArranged = 50401000,
        /// <summary>
        /// Each driver field repeats once per driver listed under Sale_Product_Drivers.
        /// </summary>
        Driver_Salutation = 60101000,
        Driver_FirstName = 60102000,
        Driver_LastName = 60103000,
        Driver_BirthDate = 60104000,
        Driver_Gender = 60105000,
        Driver_PercentageUse = 60106000,
        Driver_LicenceType = 60107000,
        Driver_LicenceYears = 60108000,
        Driver_LicenceCountry = 60109000,
        Driver_IncidentNumberLast5Years = 60110000,
        Driver_IncidentNumberLast12Months = 60111000,
        Driver_CurrentInsurer = 60112000
    }
}
