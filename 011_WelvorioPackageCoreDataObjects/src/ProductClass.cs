namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is General, so a product with no class set is treated as general.
    /// </summary>
    public enum ProductClass
    {
        /// <summary>
        /// Classes use steps of 10.
        /// </summary>
        General = 0,
        VehicleRegistration = 10,
        VehicleInsurance = 20,
        BreakdownInsurance = 30,
        PaymentInsurance = 40,
        EquityInsurance = 50,
        VehicleServicePlan = 60,
        DocumentSignature = 70,
        CleanVehicleFee = 80,
        VehicleTyreStewardshipFee = 90,
        Part = 100,
        AccountFee = 110
    }
}
