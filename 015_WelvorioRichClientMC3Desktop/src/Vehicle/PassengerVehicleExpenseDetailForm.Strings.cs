namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>
    /// Texts of the vehicle expense detail form; the resource file is not in the source, so each text holds what its callers show.
    /// </summary>
    internal static class Strings
    {
        internal static string ValidationException_ToObjectless_1 => "Select the party this expense is billed to.\r\n";
        internal static string ValidationException_ToObjectless_23 => "The amount billed must be greater than zero.\r\n";
        internal static string QuestionYesNo_ToObjectless_44 => "Possible duplicate";
        internal static string Question_HasDuplicate_ToObjectless_10 => "This vehicle already has a similar expense from this supplier. Save this expense anyway?";
    }
}
