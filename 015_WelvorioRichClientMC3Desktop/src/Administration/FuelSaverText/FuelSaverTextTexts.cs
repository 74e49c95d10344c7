using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText
{
    /// <summary>
    /// Captions and command names that the fuel saver text steps name; each is the user's
    /// localized text of the same meaning (the export text list's vocabulary).
    /// </summary>
    internal static class FuelSaverTextTexts
    {
        public static string CaptionButtonCancel => "Save";
        public static string CaptionButtonClose => ApplicationUserContext.LocalizationDictionary.CaptionClose;
        public static string CaptionConfirm => ApplicationUserContext.LocalizationDictionary.CaptionConfirmDelete;
        public static string CaptionConfirmDelete => ApplicationUserContext.LocalizationDictionary.DeleteCaption;
        public static string CommandNew => ApplicationUserContext.LocalizationDictionary.CaptionAdd;
        public static string CommandEdit => ApplicationUserContext.LocalizationDictionary.CaptionEdit;
        public static string CommandDelete => ApplicationUserContext.LocalizationDictionary.CaptionDeleteQuestion;
    }
}
