namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public static partial class Commands
    {
        // The sale's vehicle view (PassengerSaleVehicles): its sale and purchase (trade-in) lists'
        // add, remove and recalculate commands; the sale form (015) compares them under CommandText.
        public const string AddVehicle = "AddVehicle";
        public const string AddBoat = "AddBoat";
        public const string AddBoatAndTrailer = "AddBoatAndTrailer";
        public const string AddMotor = "AddMotor";
        public const string AddPartsHeavy = "AddPartsHeavy";
        public const string AddMotorcycleAndTrailerVehicle = "AddMotorcycleAndTrailerVehicle";
        public const string AddRecreationalVehicle = "AddRecreationalVehicle";
        public const string AddTrailer = "AddTrailer";
        public const string DeleteVehicle = "DeleteVehicle";
        public const string AddVehiclePur = "AddVehiclePur";
        public const string AddBoatPur = "AddBoatPur";
        public const string AddBoatAndTrailerPur = "AddBoatAndTrailerPur";
        public const string AddMotorPur = "AddMotorPur";
        public const string AddPartsHeavyPur = "AddPartsHeavyPur";
        public const string AddMotorcycleAndTrailerVehiclePur = "AddMotorcycleAndTrailerVehiclePur";
        public const string AddRecreationalPur = "AddRecreationalPur";
        public const string AddTrailerPur = "AddTrailerPur";
        public const string DeleteVehiclePur = "DeleteVehiclePur";
        public const string GetNewInventoryVehicle = "GetNewInventoryVehicle";
        public const string CalculatePrice = "CalculatePrice";
        public const string RecalculateAmounts = "RecalculateAmounts";
        // The sale summary (PassengerSaleSummary): open the sale's finance application, for the
        // customer or on the customer's behalf; the finance application form handles them.
        public const string FinanceApplicationContact = "FinanceApplicationContact";
        public const string FinanceApplicationOnBehalf = "FinanceApplicationOnBehalf";
        // The sale product view (PassengerSaleProduct): new supplier and new category picked in its
        // lists; the sale product form (015) creates the supplier company or the category.
        public const string InsertContact = "PassengerSaleProduct_SupplierIncludeSelected_AppCommandEventHandler";
        public const string AddLookupExternal = "PassengerSaleProduct_CategoryIncludeSelected_AppCommandEventHandler";
    }
}
