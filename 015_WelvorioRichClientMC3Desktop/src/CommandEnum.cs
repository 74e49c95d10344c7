using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Commands that Home's quick-create buttons and dashboard items (Home.2) send to Home's
    /// InvokeCommand. A command that a branch there handles holds that branch's value (014's
    /// ViewCommands where it has the command); the others are their own names.
    /// </summary>
    public static class CommandEnum
    {
        public const string CommandNewContact = ViewCommands.CustomerContactAdd;
        public const string CommandNewCompany = ViewCommands.CustomerCompanyAdd;
        public const string CommandNewInventoryCar = ViewCommands.VehiclePassengerAdd;
        public const string CommandNewInventoryTruck = ViewCommands.VehicleGoodsAdd;
        public const string CommandNewInventoryMotorcycle = ViewCommands.MotorcycleAdd;
        public const string CommandNewInventoryCaravan = "CommandNewInventoryCaravan";
        public const string CommandNewInventoryMarine = "CommandNewInventoryMarine";
        public const string CommandNewInventoryEquipment = "CommandNewInventoryEquipment";
        public const string CommandNewInventoryTrailer = "CommandNewInventoryTrailer";
        public const string CommandNewInventory = "CommandNewInventory";
        public const string CommandNewTask = ViewCommands.TaskAddGeneralTask;
        public const string CommandNewInvoice = ViewCommands.SaleAdd;
        public const string CommandNewAppointment = Constants.CommandActionAppointment;
        public const string CommandNewVisitation = Constants.CommandActionVisit;
        public const string CommandNewNote = "CommandNewNote";
        public const string CommandNewPart = "CommandNewPart";
        public const string CommandNewPurchaseOrder = "CommandNewPurchaseOrder";
        public const string CommandNewWorkWithDeal = "CommandNewWorkWithDeal";
        public const string CommandNewWorkOrder = "CommandNewWorkOrder";
        public const string CommandNewEvent = "CommandNewEvent";
        public const string CommandColorMixTool = "CommandColorMixTool";
        public const string CommandFeaturedVehicle = "CommandFeaturedVehicle";
        public const string CommandStoreImport = "CommandStoreImport";
        public const string CommandStoreSale = "CommandStoreSale";
        public const string CommandMaintenance = "CommandMaintenance";
        public const string CommandMalBroadcast = "CommandMalBroadcast";
        public const string CommandOutBroadcast = "CommandOutBroadcast";
        public const string CommandSafeMove = "CommandSafeMove";
        public const string CommandTaskReminder = "CommandTaskReminder";
        public const string CommandTaskArchive = "CommandTaskArchive";
        public const string CommandTaskRestore = "CommandTaskRestore";
        public const string CommandTaskHistory = "CommandTaskHistory";
        public const string CommandSubOut = "CommandSubOut";
        public const string CommandSubMal = "CommandSubMal";
        public const string CommandBackup = "CommandBackup";
        public const string CommandMoveLicense = "CommandMoveLicense";
    }
}
