/*
 * Navigation target object kinds, marked serializable. Only None has an explicit value; every
 * later member counts on by one, so BaseObject is 1, Vehicle 20 and SmsText 67. Inserting a member
 * anywhere but the end renumbers all that follow: one added before Vehicle would make Vehicle 21.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    public enum NavigationContainerTargetObject
    {
        None = 0,
        BaseObject,
        LookupExternal,
        LookupColor,
        Manufacturer,
        Transmission,
        BodyStyle,
        WheelComposition,
        TyreCondition,
        InteriorTrim,
        SeatMaterial,
        EngineType,
        FuelType,
        DriveSystem,
        ConstructionType,
        Country,
        Currency,
        Dealership,
        User,
        Contact,
        Vehicle,
        VehicleCompany,
        VehicleOdometer,
        VehiclePrice,
        VehicleStatus,
        VehicleExpense,
        VehicleExpensePayment,
        Product,
        ProductFamily,
        Sale,
        SaleContact,
        SaleProduct,
        SalePayment,

        /// <summary>
        /// The blank-line groups do not restart numbering: CompanyEmployee continues at 33 and
        /// ReportSpec at 36.
        /// </summary>
        CompanyEmployee,
        Task,
        TaskPlan,

        ReportSpec,
        ReportSpecLetter,
        ReportSpecEmail,
        ExportText,
        OfferText,
        VehicleImportHold,
        VehicleTemplate,
        ImageOverlay,
        SystemEvent,
        Opportunity,
        OpportunityActivity,
        AccExportItem,
        AccSaleOrder,
        AccSaleInvoice,
        AccSalePayment,
        AccPurchaseOrder,
        AccPurchaseInvoice,
        ExportVehicle,
        DealerzoneVehicle,
        AdvertSpec,
        Advert,
        AdvertText,
        ExportVehicleField,
        VehiclePoster,
        Part,
        PartUsage,
        VehicleAdvert,
        SpecialCondition,
        FuelSaverText,
        UserRole,
        InsertField,
        SmsText
    }
}
