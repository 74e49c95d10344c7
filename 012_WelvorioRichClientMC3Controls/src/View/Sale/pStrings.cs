namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Holder of the hidden texts of the sale product views (PassengerSaleProducts, ProductSearch), whose
    /// resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class pStrings
    {
        internal static string Add => string.Empty;
        internal static string BranchName => string.Empty;
        internal static string CoverNoteNumber => string.Empty;
        internal static string ExpiryDate => string.Empty;
        internal static string Insurance => string.Empty;
        internal static string InsuranceCompany => string.Empty;
        internal static string InsuredBuyer => string.Empty;
        internal static string InsuredDealer => string.Empty;
        internal static string PassengerSaleProducts => string.Empty;
        internal static string PolicyNumber => string.Empty;
        internal static string ProductSearch => string.Empty;
        internal static string Products => string.Empty;
        internal static string Remove => string.Empty;
        internal static string Search => string.Empty;
        internal static string SupplierNewShortName => string.Empty;
        internal static string UserProductNewInsurance => string.Empty;
        internal static string UserProductNewSearchResult => string.Empty;
        internal static string UserProductNewVehicle => string.Empty;
        internal static string UserProductSaleView => string.Empty;
        internal static string ViewComments => string.Empty;
        internal static string appButtonAdd => string.Empty;
        internal static string appButtonRemove => string.Empty;
        internal static string appButtonSearch => string.Empty;
        internal static string appComboBoxInsuranceCompany => string.Empty;
        internal static string appDateTimeBoxInsExpiryDate => string.Empty;
        internal static string appGroupBoxInsurance => string.Empty;
        internal static string appGroupBoxProducts => string.Empty;
        internal static string appMainPanel => string.Empty;
        internal static string appPanel1 => string.Empty;
        internal static string appPanel3 => string.Empty;
        internal static string appPanelDisplay => string.Empty;
        internal static string appPanelRadioButtons => string.Empty;
        internal static string appPanelTopSearchPart1 => string.Empty;
        internal static string appRadioButtonDealerInsurance => string.Empty;
        internal static string appRadioButtonInsuranceCompany => string.Empty;
        internal static string appTextBoxInsBranch => string.Empty;
        internal static string appTextBoxInsCoverDesc => string.Empty;
        internal static string appTextBoxInsPolicyDesc => string.Empty;
        internal static string appTextBoxSearch => string.Empty;
        internal static string appViewContainerProducts => string.Empty;
        internal static string appViewContainerSearch => string.Empty;
    }
}
