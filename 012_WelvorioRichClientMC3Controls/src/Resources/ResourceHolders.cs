/*
 * Holds three sets of fixed display texts for the controls library as static string getters, each
 * returning the same literal on every read. The sets are general button, entity and list labels;
 * image-saving texts; and the texts and control names of a user form with a terms check box. Being
 * internal, they are visible only inside this assembly. Some entries are composite format strings
 * for string.Format, and the form's validation messages end in a line break so they can be joined
 * into one message.
 */
namespace Welvorio.RichClient.MC3Controls.Resources
{
    /// <summary>
    /// Holder for the GlobalResources string resources, whose resource file is not in the source.
    /// Each string holds the plain text its name says.
    /// </summary>
    internal static class GlobalResources
    {
        /// <summary>
        /// The button captions do not share one pattern: the delete button reads just "Delete",
        /// while the add and edit captions carry a "Button" prefix.
        /// </summary>
        internal static string ButtonAddLanguageStringValue => "Button add";
        internal static string ButtonDeleteLanguageStringValue => "Delete";
        internal static string ButtonEditLanguageStringValue => "Button edit";
        internal static string GlobalEntityNameCountryIdLanguageStringValue => "Global entity name country id";
        internal static string GlobalEntityNameCountryLanguageStringValue => "Country";
        internal static string SystemEntityNameSoftwareInstanceLanguageStringValue => "System entity name software instance";
        /// <summary>
        /// One placeholder: with 3 it reads "List entry 3".
        /// </summary>
        internal static string VehicleDataElementDefaultProjectValueLanguageStringValue => "List entry {0}";
        internal static string VehicleDataElementLookupExternalCISCOICDLanguageStringValue => "Vehicle data element lookup external CISCOICD";
        internal static string VehicleDataElementSoftwareLongLanguageStringValue => "Vehicle data element software long";
        internal static string VehicleEquipmengEntityNameLookupExternalBasicLanguageStringValue => "Vehicle equipmeng entity name lookup external basic";
        /// <summary>
        /// One placeholder: with "A" it reads "List A".
        /// </summary>
        internal static string VehicleEquipmentEeSoftwareLongLanguageStringValue => "List {0}";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicActronLanguageStringValue => "Actron";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAnrLanguageStringValue => "ANR";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAsianWhiteBookNhtsaLanguageStringValue => "Asian White Book NHTSA";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAutoCityLanguageStringValue => "Auto City";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicChardLanguageStringValue => "Chard";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicCmacLanguageStringValue => "CMAC";
        /// <summary>
        /// Differs from the member near the end spelled with "Externale" only in that word, yet
        /// returns a different text, so pick the member by its exact name.
        /// </summary>
        internal static string VehicleEquipmentEntityNameLookupExternalBasicCurrentAZLanguageStringValue => "List entry";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicEwingLanguageStringValue => "Ewing";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicGongAnInstanceLanguageStringValue => "Gong An";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicItuLanguageStringValue => "ITU";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicOhioDoTLanguageStringValue => "Ohio DOT";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicOmgBookEuropeLanguageStringValue => "OMG Book Europe";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicProLogicLanguageStringValue => "ProLogic";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicQ2LanguageStringValue => "Q2";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicRdkLanguageStringValue => "RDK";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicSiegelGaleLanguageStringValue => "Siegel+Gale";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicTsiLanguageStringValue => "TSI";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicUdRecycleLanguageStringValue => "UD Recycle";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicXenonLanguageStringValue => "Xenon";
        internal static string VehicleEquipmentEntityNameLookupExternaleBasicCurrentAZLanguageStringValue => "Vehicle equipment entity name lookup externale basic current AZ";
        /// <summary>
        /// Returns a delete confirmation with one placeholder: with "R1" it reads "Do you want to
        /// delete R1?".
        /// </summary>
        internal static string VehicleRegistrationEntityNameCPTChargeLanguageStringValue => "Do you want to delete {0}?";
        /// <summary>
        /// The three wizard button captions are single words with no placeholders.
        /// </summary>
        internal static string WizardButtonCloseLanguageStringValue => "Close";
        internal static string WizardButtonCreateLanguageStringValue => "Create";
        internal static string WizardButtonSaveLanguageStringValue => "Save";
    }

    /// <summary>
    /// Holder for the Ids string resources, whose resource file is not in the source.
    /// Each string holds the plain text its name says.
    /// </summary>
    internal static class Ids
    {
        internal static string CompanyLogoPng => "Company logo png";
        /// <summary>
        /// Written in the FileDialog.Filter form of description, bar, pattern, so a dialog given it
        /// lists only .png files.
        /// </summary>
        internal static string ImageFilDiagStringPng => "PNG image (*.png)|*.png";
        internal static string ImageSignaturePng => "Image signature png";
        /// <summary>
        /// Two separate no-image texts, worded differently; callers get whichever member they name.
        /// </summary>
        internal static string NoImagesAvailable => "There is no image to save.";
        internal static string NoImagesAvailableToSaveMsg => "No images available to save";
    }

    /// <summary>
    /// Holder for the MC3ControlsStrings string resources, whose resource file is not in the source.
    /// Each string holds the plain text its name says.
    /// </summary>
    internal static class MC3ControlsStrings
    {
        /// <summary>
        /// Cancel and OK are short captions. The same words also appear in other holders, such as
        /// the clean-car form's Cancel caption, and each copy changes independently.
        /// </summary>
        internal static string Cancel => "Cancel";
        internal static string DealerzoneUser => "Dealerzone user";
        /// <summary>
        /// Unlike the display texts, this member, FpcCheckTermsName and the Name-suffixed members
        /// below hold identifier-style names such as "btnOK" and "panel1" rather than text for
        /// display.
        /// </summary>
        internal static string DealerzoneUserFormName => "DealerzoneUserForm";
        internal static string DisplayL_details => "Display l details";
        internal static string FpcCheckTermsName => "flpCheckTerms";
        internal static string IAgreeToDZTermsAndCondition => "I agree to the Dealerzone terms and conditions";
        internal static string OK => "OK";
        /// <summary>
        /// Each validation text here ends in \r\n, so appending, say, the first-name and password
        /// texts yields two lines: "Please enter a first name." then "Please enter a password.".
        /// </summary>
        internal static string PleaseEnterAFirstName => "Please enter a first name.\r\n";
        internal static string PleaseEnterALastName => "Please enter a last name.\r\n";
        internal static string PleaseEnterAPassword => "Please enter a password.\r\n";
        internal static string PleaseEnterAnEmailAddress => "Please enter an e-mail address.\r\n";
        internal static string PleaseUseAgreeTermsAndCondition => "Please tick the box to agree to the terms and conditions.\r\n";
        internal static string TermsConditions => "Terms and conditions";
        internal static string YourPasswordsDoNotMatch => "The passwords do not match.\r\n";
        internal static string btnCancelName => "btnCancel";
        internal static string btnOKName => "btnOK";
        internal static string chkAgreeTermsConditionName => "chkAgreeTermsCondition";
        internal static string ctlDealerzoneUserName => "ctlDealerzoneUser";
        internal static string lnkTermsConditionsLinkTarget => "Terms conditions link target";
        internal static string lnkTermsConditionsName => "lnkTermsConditions";
        internal static string panel1Name => "panel1";
    }
}
