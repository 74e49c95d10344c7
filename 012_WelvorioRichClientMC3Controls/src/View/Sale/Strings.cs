namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Holder of the hidden texts of the sale views, whose resource file is not in the source. Nothing is
    /// supplied: every string is empty.
    /// </summary>
    internal static class Strings
    {
        internal static string Admin_Commission => string.Empty;
        internal static string Amount => string.Empty;
        internal static string Cancel => string.Empty;
        internal static string Customer => string.Empty;
        internal static string DiscontinuedPremiumDetailsText => string.Empty;
        internal static string DiscontinuedPremiumNone => string.Empty;
        internal static string DiscontinuedProductsDetailsTitle => string.Empty;
        internal static string DorsaFenQuickBasics => string.Empty;
        internal static string Groups => string.Empty;
        internal static string NonPassengerPAEPremNone => string.Empty;
        internal static string NonPassengerPAIPremNone => string.Empty;
        internal static string NonPassengerPremiumNone => string.Empty;
        internal static string OK => string.Empty;
        internal static string PassengerSaleAdminProductCommission => string.Empty;
        internal static string PassengerSaleAdminProductCommissionForm => string.Empty;
        internal static string Rate => string.Empty;
        internal static string SearchForSupplier => string.Empty;
        internal static string TaxStatus => string.Empty;
        internal static string WarningMessageTextMBIPolicyAgeArrangedAtPointOfSale => string.Empty;
        internal static string WarningMessageTextMBIPolicyAgeArrangedNotAnswered => string.Empty;
        internal static string WarningMessageTextMBIVehicleInVehicleStockNotAnswered => string.Empty;
        internal static string WarningMessageTextMBIVehicleIsNotInStock => string.Empty;
        internal static string _appComboBoxSaleComTaxStatusEnum => string.Empty;
        internal static string _appDecimalBoxSaleComAmount => string.Empty;
        internal static string _appDecimalBoxSaleComTaxRate => string.Empty;
        internal static string _passengerSaleAdminProductCommission => string.Empty;
        internal static string buttonCancel => string.Empty;
        internal static string buttonOk => string.Empty;
        internal static string cellPhone => string.Empty;
        internal static string comboBoxAppCompany => string.Empty;
        internal static string comboBoxAppUser => string.Empty;
        internal static string dealership => string.Empty;
        internal static string email => string.Empty;
        internal static string firstName => string.Empty;
        internal static string groupBoxCustomer => string.Empty;
        internal static string groupBoxEquipment => string.Empty;
        internal static string lastName => string.Empty;
        internal static string panelMain => string.Empty;
        internal static string salesPerson => string.Empty;
        internal static string textBoxAppCellPhone => string.Empty;
        internal static string textBoxAppEmail => string.Empty;
        internal static string textBoxAppFirstName => string.Empty;
        internal static string textBoxAppName => string.Empty;
    }
}
