namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>
    /// Texts of the vehicle expense detail form; the resource file is not in the source, so each is
    /// empty.
    /// </summary>
    internal static class Strings
    {
        internal static string ValidationException_ToObjectless_1 => string.Empty;
        internal static string ValidationException_ToObjectless_23 => string.Empty;
        internal static string QuestionYesNo_ToObjectless_44 => string.Empty;
        internal static string Question_HasDuplicate_ToObjectless_10 => string.Empty;
    }
}
