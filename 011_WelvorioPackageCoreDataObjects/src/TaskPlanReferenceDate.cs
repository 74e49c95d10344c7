namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Values band by source: 100xxx for sales, 200xxx for vehicles, 800xxx for constants.
    /// </summary>
    public enum TaskPlanReferenceDate
    {
        None = 0,
        // Sales: 100xx
        SaleSaleDate = 100100,
        SaleDeliveryDate = 100200,
        // Vehicles : 200xx
        VehiclePurchaseDate = 200100,
        VehicleYardArrivalDate = 200200,
        VehicleRegExpiryDate = 200300,
        VehicleCOFExpiryDate = 200400,
        VehicleVesselDepartDate = 200500,
        VehiclePortArrivalDate = 200600,
        // Const: 800xx
        ConstSpecificDate = 800100,
        // Members that the business rules (010) name.
        One,
        SaleConfirmedDelStartDate,
        SaleTradeSaleDate,
        VehicleImportCOFExpiryDate,
        VehicleImportPurchaseDateCODDate,
        VehicleImportRegExpiryDate,
        VehicleImportVesselArrivalDate,
        VehicleImportVesselDepartDate,
        VehicleImportYardArrivalDate,
        // Members that the task plan finish view (012 TaskPlanFinish) names.
        ServiceAppointment,
        ServiceWorkOrderPlannedComplete
    }
}
