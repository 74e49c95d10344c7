namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOAccPurchaseInvoice.cs, DOAccPurchaseInvoiceItem.cs, DOConfigVersion.cs, DOExportSpec.cs, DOExportVehicle.cs, DONotification.cs, DOProduct.V.cs, DOStatementParam.cs, DOTaskPlan.cs, DOTelvaRexSurveyResult.cs, DOVehicleAttrib.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Strings
    {
        internal static string ConstAmpersand => string.Empty;
        internal static string ConstEmptyString => string.Empty;
        internal static string ConstGuidSeparatorGuid => string.Empty;
        internal static string ConstIntSpaceModelCaption => string.Empty;
        internal static string ConstStringSemicolonStringSemicolonJoinedIntArraySemicolonIntSemicolonStringSemicolonJoinedGuidArray => string.Empty;
        internal static string ConstVehicleManuModelFormat => string.Empty;
        internal static string ConstVertLine => string.Empty;
        internal static string ConstZero => string.Empty;
        internal static string Dash => string.Empty;
        internal static string FalseString => string.Empty;
        internal static string FormCaptionNotificationCaption => string.Empty;
        internal static string GetCap_1654(params object[] args) => string.Empty;
        internal static string GetGen_105(params object[] args) => string.Empty;
        internal static string GetGen_106(params object[] args) => string.Empty;
        internal static string GetGen_111(params object[] args) => string.Empty;
        internal static string GetGen_112(params object[] args) => string.Empty;
        internal static string GetGen_193(params object[] args) => string.Empty;
        internal static string GetGen_22(params object[] args) => string.Empty;
        internal static string GetGen_47(params object[] args) => string.Empty;
        internal static string GetGen_69(params object[] args) => string.Empty;
        internal static string GetGen_88(params object[] args) => string.Empty;
        internal static string GetGen_91(params object[] args) => string.Empty;
        internal static string GetGen_92(params object[] args) => string.Empty;
        internal static string GetGen_93(params object[] args) => string.Empty;
        internal static string GetGen_94(params object[] args) => string.Empty;
        internal static string GetLbl_1562(params object[] args) => string.Empty;
        internal static string GetLbl_201(params object[] args) => string.Empty;
        internal static string GetLbl_256(params object[] args) => string.Empty;
        internal static string GetLbl_366(params object[] args) => string.Empty;
        internal static string MarketValue => string.Empty;
        internal static string New => string.Empty;
        internal static string Space => string.Empty;
        internal static string TaskPlan_PluralPostFix => string.Empty;
        internal static string TaskPlan_TriggerDefinedDates => string.Empty;
        internal static string TaskPlan_TriggerSpecificDate => string.Empty;
        internal static string TaskPlan_TriggerTimePeriods => string.Empty;
        internal static string TrueString => string.Empty;
        internal static string VersionNumberFormatString => string.Empty;
    }
}
