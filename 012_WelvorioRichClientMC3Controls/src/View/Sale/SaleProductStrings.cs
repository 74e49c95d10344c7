/*
 * Static properties that return fixed captions, layout names and control names for the sale
 * product views. Each is expression-bodied, so every read yields the same value and none can be
 * assigned. Most hold literals, but three layout names forward to ViewDefinitions constants and
 * follow whatever those hold. Members sit in ordinal order: upper-case names first, then the
 * lower-case app-prefixed control names, so a new entry goes where its name sorts.
 */
namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Holder of the texts of the sale product views (PassengerSaleProducts, ProductSearch), whose
    /// resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class SaleProductStrings
    {
        /// <summary>
        /// User-facing captions start here. Ordinal order puts ProductSearch before Products,
        /// because an upper-case S sorts before a lower-case s.
        /// </summary>
        internal static string Add => "Add";
        internal static string BranchName => "Branch name";
        internal static string CoverNoteNumber => "Cover note number";
        internal static string ExpiryDate => "Expiry date";
        internal static string Insurance => "Insurance";
        internal static string InsuranceCompany => "Insurance company";
        internal static string InsuredBuyer => "Insured buyer";
        internal static string InsuredDealer => "Insured dealer";
        internal static string PassengerSaleProducts => "Passenger sale products";
        internal static string PolicyNumber => "Policy number";
        internal static string ProductSearch => "Product search";
        internal static string Products => "Products";
        internal static string Remove => "Remove";
        internal static string Search => "Search";
        internal static string SupplierNewShortName => "Supplier new short name";
        // The product search's layouts (014 ViewDefinitions): the insurance class's, with the validation icon, and every other class's.
        internal static string UserProductNewInsurance => Welvorio.Utilities.Common.Constants.ViewDefinitions.SearchDialogProductBreakdownInsurance;
        /// <summary>
        /// Like the line above, this resolves through the constant on each read, so renaming the
        /// layout in ViewDefinitions changes what the search loads without any edit here.
        /// </summary>
        internal static string UserProductNewSearchResult => Welvorio.Utilities.Common.Constants.ViewDefinitions.SearchDialogProduct;
        /// <summary>
        /// This one is a plain literal rather than a ViewDefinitions reference, though it sits
        /// among the layout names.
        /// </summary>
        internal static string UserProductNewVehicle => "User product new vehicle";
        // The sale products list's layout (014 ViewDefinitions).
        internal static string UserProductSaleView => Welvorio.Utilities.Common.Constants.ViewDefinitions.SaleProducts;
        /// <summary>
        /// ViewComments is the last caption; the members after it are control names.
        /// </summary>
        internal static string ViewComments => "View comments";
        /// <summary>
        /// From here each value spells its property's own name, the form used for a control's Name.
        /// If a control is renamed, the literal and the property must change together so that they
        /// still match.
        /// </summary>
        internal static string appButtonAdd => "appButtonAdd";
        internal static string appButtonRemove => "appButtonRemove";
        internal static string appButtonSearch => "appButtonSearch";
        internal static string appComboBoxInsuranceCompany => "appComboBoxInsuranceCompany";
        internal static string appDateTimeBoxInsExpiryDate => "appDateTimeBoxInsExpiryDate";
        internal static string appGroupBoxInsurance => "appGroupBoxInsurance";
        internal static string appGroupBoxProducts => "appGroupBoxProducts";
        internal static string appMainPanel => "appMainPanel";
        internal static string appPanel1 => "appPanel1";
        internal static string appPanel3 => "appPanel3";
        internal static string appPanelDisplay => "appPanelDisplay";
        internal static string appPanelRadioButtons => "appPanelRadioButtons";
        internal static string appPanelTopSearchPart1 => "appPanelTopSearchPart1";
        internal static string appRadioButtonDealerInsurance => "appRadioButtonDealerInsurance";
        internal static string appRadioButtonInsuranceCompany => "appRadioButtonInsuranceCompany";
        internal static string appTextBoxInsBranch => "appTextBoxInsBranch";
        internal static string appTextBoxInsCoverDesc => "appTextBoxInsCoverDesc";
        internal static string appTextBoxInsPolicyDesc => "appTextBoxInsPolicyDesc";
        internal static string appTextBoxSearch => "appTextBoxSearch";
        internal static string appViewContainerProducts => "appViewContainerProducts";
        /// <summary>
        /// This is the last control name. The two view containers it and appViewContainerProducts
        /// name are the ones the layout properties above describe.
        /// </summary>
        internal static string appViewContainerSearch => "appViewContainerSearch";
    }
}
