namespace Welvorio.RichClient.MC3Controls.Resources
{
    /// <summary>
    /// Holder for the GlobalResources string resources, whose resource file is not in the source.
    /// Each string holds the plain text its name says.
    /// </summary>
    internal static class GlobalResources
    {
        internal static string ButtonAddLanguageStringValue => "Button add";
        internal static string ButtonDeleteLanguageStringValue => "Button delete";
        internal static string ButtonEditLanguageStringValue => "Button edit";
        internal static string GlobalEntityNameCountryIdLanguageStringValue => "Global entity name country id";
        internal static string GlobalEntityNameCountryLanguageStringValue => "Global entity name country";
        internal static string SystemEntityNameSoftwareInstanceLanguageStringValue => "System entity name software instance";
        internal static string VehicleDataElementDefaultProjectValueLanguageStringValue => "Vehicle data element default project {0}";
        internal static string VehicleDataElementLookupExternalCISCOICDLanguageStringValue => "Vehicle data element lookup external CISCOICD";
        internal static string VehicleDataElementSoftwareLongLanguageStringValue => "Vehicle data element software long";
        internal static string VehicleEquipmengEntityNameLookupExternalBasicLanguageStringValue => "Vehicle equipmeng entity name lookup external basic";
        internal static string VehicleEquipmentEeSoftwareLongLanguageStringValue => "Vehicle equipment ee software long {0}";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicActronLanguageStringValue => "Vehicle equipment entity name lookup external basic actron";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAnrLanguageStringValue => "Vehicle equipment entity name lookup external basic anr";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAsianWhiteBookNhtsaLanguageStringValue => "Vehicle equipment entity name lookup external basic asian white book nhtsa";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAutoCityLanguageStringValue => "Vehicle equipment entity name lookup external basic auto city";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicChardLanguageStringValue => "Vehicle equipment entity name lookup external basic chard";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicCmacLanguageStringValue => "Vehicle equipment entity name lookup external basic cmac";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicCurrentAZLanguageStringValue => "Vehicle equipment entity name lookup external basic current AZ";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicEwingLanguageStringValue => "Vehicle equipment entity name lookup external basic ewing";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicGongAnInstanceLanguageStringValue => "Vehicle equipment entity name lookup external basic gong an instance";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicItuLanguageStringValue => "Vehicle equipment entity name lookup external basic itu";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicOhioDoTLanguageStringValue => "Vehicle equipment entity name lookup external basic ohio do t";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicOmgBookEuropeLanguageStringValue => "Vehicle equipment entity name lookup external basic omg book europe";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicProLogicLanguageStringValue => "Vehicle equipment entity name lookup external basic pro logic";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicQ2LanguageStringValue => "Vehicle equipment entity name lookup external basic q 2";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicRdkLanguageStringValue => "Vehicle equipment entity name lookup external basic rdk";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicSiegelGaleLanguageStringValue => "Vehicle equipment entity name lookup external basic siegel gale";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicTsiLanguageStringValue => "Vehicle equipment entity name lookup external basic tsi";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicUdRecycleLanguageStringValue => "Vehicle equipment entity name lookup external basic ud recycle";
        internal static string VehicleEquipmentEntityNameLookupExternalBasicXenonLanguageStringValue => "Vehicle equipment entity name lookup external basic xenon";
        internal static string VehicleEquipmentEntityNameLookupExternaleBasicCurrentAZLanguageStringValue => "Vehicle equipment entity name lookup externale basic current AZ";
        internal static string VehicleRegistrationEntityNameCPTChargeLanguageStringValue => "Vehicle registration entity name CPT charge {0}";
        internal static string WizardButtonCloseLanguageStringValue => "Wizard button close";
        internal static string WizardButtonCreateLanguageStringValue => "Wizard button create";
        internal static string WizardButtonSaveLanguageStringValue => "Wizard button save";
    }

    /// <summary>
    /// Holder for the Ids string resources, whose resource file is not in the source.
    /// Each string holds the plain text its name says.
    /// </summary>
    internal static class Ids
    {
        internal static string CompanyLogoPng => "Company logo png";
        internal static string ImageFilDiagStringPng => "PNG image (*.png)|*.png";
        internal static string ImageSignaturePng => "Image signature png";
        internal static string NoImagesAvailable => "No images available";
        internal static string NoImagesAvailableToSaveMsg => "No images available to save";
    }

    /// <summary>
    /// Holder for the MC3ControlsStrings string resources, whose resource file is not in the source.
    /// Each string holds the plain text its name says.
    /// </summary>
    internal static class MC3ControlsStrings
    {
        internal static string Cancel => "Cancel";
        internal static string DealerzoneUser => "Dealerzone user";
        internal static string DealerzoneUserFormName => "DealerzoneUserForm";
        internal static string DisplayL_details => "Display l details";
        internal static string FpcCheckTermsName => "flpCheckTerms";
        internal static string IAgreeToDZTermsAndCondition => "I agree to DZ terms and condition";
        internal static string OK => "OK";
        internal static string PleaseEnterAFirstName => "Please enter a first name";
        internal static string PleaseEnterALastName => "Please enter a last name";
        internal static string PleaseEnterAPassword => "Please enter a password";
        internal static string PleaseEnterAnEmailAddress => "Please enter an email address";
        internal static string PleaseUseAgreeTermsAndCondition => "Please use agree terms and condition";
        internal static string TermsConditions => "Terms conditions";
        internal static string YourPasswordsDoNotMatch => "Your passwords do not match";
        internal static string btnCancelName => "btnCancel";
        internal static string btnOKName => "btnOK";
        internal static string chkAgreeTermsConditionName => "chkAgreeTermsCondition";
        internal static string ctlDealerzoneUserName => "ctlDealerzoneUser";
        internal static string lnkTermsConditionsLinkTarget => "Terms conditions link target";
        internal static string lnkTermsConditionsName => "lnkTermsConditions";
        internal static string panel1Name => "panel1";
    }
}
