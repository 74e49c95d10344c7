namespace Welvorio.RichClient.MC3Controls.Dialog.AdvertText
{
    /// <summary>
    /// The list commands the wizard lists (ListAction) raise; the same values the country and SMS
    /// text lists compare with.
    /// </summary>
    internal static class SpecialCommand
    {
        internal const string CreateNew = "NEW";
        internal const string Edit = "EDIT";
        internal const string Delete = "DELETE";
    }
}
