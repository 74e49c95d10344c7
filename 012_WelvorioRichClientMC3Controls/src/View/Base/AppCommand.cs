namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Command identifiers that views and forms raise to their host (Home's CreateForm, the list
    /// menus); each carries its own name, so that they stay distinct.
    /// </summary>
    public static class AppCommand
    {
        public const string Activate = "Activate";
        public const string Add = "Add";
        public const string AddSubordinate = "AddSubordinate";
        public const string AddSupplier = "AddSupplier";
        public const string Deactivate = "Deactivate";
        public const string Edit = "Edit";
        public const string NewBank = "NewBank";
        public const string NewCompany = "NewCompany";
        public const string NewContact = "NewContact";
        public const string NewExpenseSupplierCompany = "NewExpenseSupplierCompany";
        public const string NewExpenseSupplierPerson = "NewExpenseSupplierPerson";
        public const string NewFinanceCompany = "NewFinanceCompany";
        public const string NewInsuranceSupplierCompany = "NewInsuranceSupplierCompany";
        public const string NewPerson = "NewPerson";
        public const string NewProcess = "NewProcess";
        public const string NewProduct = "NewProduct";
        // The purchase order raises its new supplier under 014's name.
        public const string NewPurchaseSupplierCompany = Welvorio.Utilities.Common.Constants.CommonConstants.commCreateFormSupplier;
        public const string NewVehicle = "NewVehicle";
        public const string SetPriceListInfo = "SetPriceListInfo";
    }
}
