/*
 * Static read-only texts for the sale views: captions of the admin product commission form,
 * customer and equipment panels, premium and discontinued-product messages, MBI warnings, and a
 * few control names. Every property is expression-bodied and returns its literal on each read.
 * Members are kept in ordinal order: upper-case names, then underscore-prefixed ones, then
 * lower-case ones.
 */
namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Holder of the texts of the sale views, whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Admin_Commission, Amount, Rate and TaxStatus are the commission form's field captions.
        /// Cancel and OK are its button texts.
        /// </summary>
        internal static string Admin_Commission => "Admin commission";
        internal static string Amount => "Amount";
        internal static string Cancel => "Cancel";
        internal static string Customer => "Customer";
        /// <summary>
        /// The three discontinued-product texts serve as a title, a lead-in for the detail list,
        /// and the text for when there is no discontinued premium.
        /// </summary>
        internal static string DiscontinuedPremiumDetailsText => "Details of the discontinued products:";
        internal static string DiscontinuedPremiumNone => "No discontinued premium";
        internal static string DiscontinuedProductsDetailsTitle => "Discontinued products";
        internal static string DorsaFenQuickBasics => "Dorsa fen quick basics";
        internal static string Groups => "Groups";
        /// <summary>
        /// The three NonPassenger texts each state that no premium of one kind exists: PAE, PAI, or
        /// any premium at all.
        /// </summary>
        internal static string NonPassengerPAEPremNone => "No PAE premium";
        internal static string NonPassengerPAIPremNone => "No PAI premium";
        internal static string NonPassengerPremiumNone => "No premium";
        internal static string OK => "OK";
        internal static string PassengerSaleAdminProductCommission => "Passenger sale admin product commission";
        internal static string PassengerSaleAdminProductCommissionForm => "Passenger sale admin product commission form";
        internal static string Rate => "Rate";
        internal static string SearchForSupplier => "Search for supplier";
        internal static string TaxStatus => "Tax status";
        /// <summary>
        /// These are the four MBI warnings. Two state a fact (arranged at point of sale, not in
        /// stock), and two ask for a reason when a question was left unanswered.
        /// </summary>
        internal static string WarningMessageTextMBIPolicyAgeArrangedAtPointOfSale => "MBI: the policy was arranged at the point of sale.";
        internal static string WarningMessageTextMBIPolicyAgeArrangedNotAnswered => "MBI: give a reason why it is not known when the policy was arranged.";
        internal static string WarningMessageTextMBIVehicleInVehicleStockNotAnswered => "MBI: give a reason why it is not known whether the vehicle is in stock.";
        internal static string WarningMessageTextMBIVehicleIsNotInStock => "MBI: the vehicle is not in stock.";
        /// <summary>
        /// The underscore-prefixed members are the commission form's control names, and each value
        /// equals its property name. The exception is _passengerSaleAdminProductCommission, which
        /// holds a readable caption.
        /// </summary>
        internal static string _appComboBoxSaleComTaxStatusEnum => "_appComboBoxSaleComTaxStatusEnum";
        internal static string _appDecimalBoxSaleComAmount => "_appDecimalBoxSaleComAmount";
        internal static string _appDecimalBoxSaleComTaxRate => "_appDecimalBoxSaleComTaxRate";
        internal static string _passengerSaleAdminProductCommission => "Passenger sale admin product commission";
        /// <summary>
        /// buttonCancel, buttonOk and panelMain are the only lower-case members whose value equals
        /// their name. The rest hold a readable caption, so textBoxAppEmail returns "App email" and
        /// not a control name.
        /// </summary>
        internal static string buttonCancel => "buttonCancel";
        internal static string buttonOk => "buttonOk";
        internal static string cellPhone => "Cell phone";
        internal static string comboBoxAppCompany => "Combo box app company";
        internal static string comboBoxAppUser => "Combo box app user";
        internal static string dealership => "Dealership";
        internal static string email => "Email";
        internal static string firstName => "First name";
        internal static string groupBoxCustomer => "Group box customer";
        internal static string groupBoxEquipment => "Group box equipment";
        internal static string lastName => "Last name";
        internal static string panelMain => "panelMain";
        internal static string salesPerson => "Sales person";
        internal static string textBoxAppCellPhone => "App cell phone";
        internal static string textBoxAppEmail => "App email";
        internal static string textBoxAppFirstName => "App first name";
        internal static string textBoxAppName => "App name";
    }
}
