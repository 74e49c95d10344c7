namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public static partial class Commands
    {
        // The passenger vehicle basics tab (PassengerVehicleBasics). Its add-new commands are the
        // ones the vehicle form (015 VehicleFormBase) handles under UIMenuItems.
        public const string VehicleManufacturerAddNewSelected = UIMenuItems.ManufacturerNew;
        public const string VehicleModelAddNewSelected = UIMenuItems.ModelNew;
        public const string VehicleVariantAddNewSelected = UIMenuItems.VariantNew;
        public const string VehicleBodyStyleChanged = UIMenuItems.BodyStyleNew;
        public const string FuelSaverEnterManually = "FuelSaverEnterManually";
        public const string FuelSaverTestResults = "FuelSaverTestResults";
        public const string FuelSaverDataUpdated = "FuelSaverDataUpdated";
        public const string VehicleVINCheckSelected = "VehicleVINCheckSelected";
        // Field names that the duplicate check puts into its message.
        public const string VehicleRegistrationChanged = "registration number";
        public const string VehicleVINChanged = "VIN";
    }
}
