namespace Welvorio.Package.Core.BusinessFacade.Commands
{
    /// <summary>
    /// Commands that the quote's vehicle view (012 PassengerQuoteVehicles) raises; the quote form
    /// (015 PassengerQuoteForm) handles them. Each is its own name, but the menu's add, which is
    /// the Add button's.
    /// </summary>
    public static class PassengerQuote
    {
        public const string PassengerQuoteVehicleAdd = "PassengerQuoteVehicleAdd";
        public const string PassengerQuoteVehicleAddFromMenu = PassengerQuoteVehicleAdd;
        public const string PassengerQuoteVehicleApplyPrice = "PassengerQuoteVehicleApplyPrice";
        public const string PassengerQuoteVehicleApplySellingPrice = "PassengerQuoteVehicleApplySellingPrice";
        public const string PassengerQuoteVehicleCreditAccept = "PassengerQuoteVehicleCreditAccept";
        public const string PassengerQuoteVehicleCreditDecline = "PassengerQuoteVehicleCreditDecline";
        public const string PassengerQuoteVehicleCreditPreApproval = "PassengerQuoteVehicleCreditPreApproval";
        public const string PassengerQuoteVehicleCreditReferral = "PassengerQuoteVehicleCreditReferral";
        public const string PassengerQuoteVehicleRemove = "PassengerQuoteVehicleRemove";
        public const string PassengerQuoteVehiclesSelectAll = "PassengerQuoteVehiclesSelectAll";
    }
}
