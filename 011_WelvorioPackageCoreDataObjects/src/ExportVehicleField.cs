namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Vehicle fields an export text can take, stored as lookup members (codes of six digits).
    /// </summary>
    public enum ExportVehicleField
    {
        CarBodytype = 100010,
        ChassisNo = 100030,
        DealerWebsiteStockCode = 100040,
        Description = 100050,
        FacebookCustomDescriptionDynamicSlideCaption = 100060,
        MfCode = 100070,
        Model = 100080,
        ModelCode = 100090,
        RegNo = 100100,
        VIN = 100110,
        VehicleDescription = 100120,
        VehicleKilometerage = 100130,
        VehicleStatus = 100140,
        Field_100020 = 100020,
        Field_100860 = 100860
    }
}
