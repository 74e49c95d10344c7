namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Command identifiers of the view definition actions that the list views send with
    /// CommandInvoked (the same values the 012 list steps compare with).
    /// </summary>
    internal static class AppViewStrings
    {
        public const string Xml_ViewAction_Add = "NEW";
        public const string Xml_ViewAction_Edit = "EDIT";
        public const string Xml_ViewAction_Delete = "DELETE";
    }
}
