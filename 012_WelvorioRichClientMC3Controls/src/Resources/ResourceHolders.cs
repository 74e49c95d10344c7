namespace Welvorio.RichClient.MC3Controls.Resources
{
    /// <summary>
    /// Holder for the GlobalResources string resources, whose resource file is not in the source.
    /// Nothing is supplied: every string is empty.
    /// </summary>
    internal static class GlobalResources
    {
        internal static string ButtonAddLanguageStringValue => string.Empty;
        internal static string ButtonDeleteLanguageStringValue => string.Empty;
        internal static string ButtonEditLanguageStringValue => string.Empty;
        internal static string GlobalEntityNameCountryIdLanguageStringValue => string.Empty;
        internal static string GlobalEntityNameCountryLanguageStringValue => string.Empty;
        internal static string SystemEntityNameSoftwareInstanceLanguageStringValue => string.Empty;
        internal static string VehicleDataElementDefaultProjectValueLanguageStringValue => string.Empty;
        internal static string VehicleDataElementLookupExternalCISCOICDLanguageStringValue => string.Empty;
        internal static string VehicleDataElementSoftwareLongLanguageStringValue => string.Empty;
        internal static string VehicleEquipmengEntityNameLookupExternalBasicLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEeSoftwareLongLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicActronLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAnrLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAsianWhiteBookNhtsaLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicAutoCityLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicChardLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicCmacLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicCurrentAZLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicEwingLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicGongAnInstanceLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicItuLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicOhioDoTLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicOmgBookEuropeLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicProLogicLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicQ2LanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicRdkLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicSiegelGaleLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicTsiLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicUdRecycleLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternalBasicXenonLanguageStringValue => string.Empty;
        internal static string VehicleEquipmentEntityNameLookupExternaleBasicCurrentAZLanguageStringValue => string.Empty;
        internal static string VehicleRegistrationEntityNameCPTChargeLanguageStringValue => string.Empty;
        internal static string WizardButtonCloseLanguageStringValue => string.Empty;
        internal static string WizardButtonCreateLanguageStringValue => string.Empty;
        internal static string WizardButtonSaveLanguageStringValue => string.Empty;
    }

    /// <summary>
    /// Holder for the Ids string resources, whose resource file is not in the source.
    /// Nothing is supplied: every string is empty.
    /// </summary>
    internal static class Ids
    {
        internal static string CompanyLogoPng => string.Empty;
        internal static string ImageFilDiagStringPng => string.Empty;
        internal static string ImageSignaturePng => string.Empty;
        internal static string NoImagesAvailable => string.Empty;
        internal static string NoImagesAvailableToSaveMsg => string.Empty;
    }

    /// <summary>
    /// Holder for the MC3ControlsStrings string resources, whose resource file is not in the source.
    /// Nothing is supplied: every string is empty.
    /// </summary>
    internal static class MC3ControlsStrings
    {
        internal static string Cancel => string.Empty;
        internal static string DealerzoneUser => string.Empty;
        internal static string DealerzoneUserFormName => string.Empty;
        internal static string DisplayL_details => string.Empty;
        internal static string FpcCheckTermsName => string.Empty;
        internal static string IAgreeToDZTermsAndCondition => string.Empty;
        internal static string OK => string.Empty;
        internal static string PleaseEnterAFirstName => string.Empty;
        internal static string PleaseEnterALastName => string.Empty;
        internal static string PleaseEnterAPassword => string.Empty;
        internal static string PleaseEnterAnEmailAddress => string.Empty;
        internal static string PleaseUseAgreeTermsAndCondition => string.Empty;
        internal static string TermsConditions => string.Empty;
        internal static string YourPasswordsDoNotMatch => string.Empty;
        internal static string btnCancelName => string.Empty;
        internal static string btnOKName => string.Empty;
        internal static string chkAgreeTermsConditionName => string.Empty;
        internal static string ctlDealerzoneUserName => string.Empty;
        internal static string lnkTermsConditionsLinkTarget => string.Empty;
        internal static string lnkTermsConditionsName => string.Empty;
        internal static string panel1Name => string.Empty;
    }
}
