namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>
    /// Texts of the vehicle expense detail form; the resource file is not in the source, so each holds what its name says.
    /// </summary>
    internal static class Strings
    {
        internal static string ValidationException_ToObjectless_1 => "Validation exception to objectless 1";
        internal static string ValidationException_ToObjectless_23 => "Validation exception to objectless 23";
        internal static string QuestionYesNo_ToObjectless_44 => "Yes no to objectless 44";
        internal static string Question_HasDuplicate_ToObjectless_10 => "Has duplicate to objectless 10";
    }
}
