namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Holder of the texts the tools forms name; their resource file is not in the source, so each
    /// text is empty. The two font names are the keys the fonts are saved under, so they are distinct.
    /// </summary>
    internal static class CommonText
    {
        internal static string AppDocumentListName => string.Empty;
        internal static string AppGroupBoxName => string.Empty;
        internal static string AppGroupBoxText => string.Empty;
        internal static string BodyEditButtonModule => string.Empty;
        internal static string BodyFontName => nameof(BodyFontName);
        internal static string BodyTitleLabel => string.Empty;
        internal static string BoldFontDisplay => string.Empty;
        internal static string ButtonPanelModule => string.Empty;
        internal static string CancelButtonModule => string.Empty;
        internal static string CloseButtonCaption => string.Empty;
        internal static string CloseButtonName => string.Empty;
        internal static string DocumentBrowserFormCaption => string.Empty;
        internal static string DocumentBrowserFormCaptionBindData => string.Empty;
        internal static string DocumentBrowserFormName => string.Empty;
        internal static string DocumentBrowserFormText => string.Empty;
        internal static string EditButtonCaption => string.Empty;
        internal static string FontDisplayFormat => string.Empty;
        internal static string FormGroupModule => string.Empty;
        internal static string FormGroupText => string.Empty;
        internal static string FormName => string.Empty;
        internal static string FormPanelModule => string.Empty;
        internal static string ItalicFontDisplay => string.Empty;
        internal static string LogoutButtonCaption => string.Empty;
        internal static string LogoutButtonName => string.Empty;
        internal static string ResetButtonCaption => string.Empty;
        internal static string ResetButtonName => string.Empty;
        internal static string ResetSectionsButtonName => string.Empty;
        internal static string ResetSectionsMessage => string.Empty;
        internal static string RevertUserSettingsMessage => string.Empty;
        internal static string SectionFontsModule => string.Empty;
        internal static string SectionFontsText => string.Empty;
        internal static string SectionModule => string.Empty;
        internal static string SectionNamesLabel => string.Empty;
        internal static string SectionNamesOnLoginDescriptionModule => string.Empty;
        internal static string SectionNamesText => string.Empty;
        internal static string ShowSectionNamesOnLoginDescription => string.Empty;
        internal static string ShowSectionNamesOnLoginName => string.Empty;
        internal static string ShowSectionNamesOnLoginText => string.Empty;
        internal static string TitleEditButtonModule => string.Empty;
        internal static string TitleFontName => nameof(TitleFontName);
        internal static string UserPreferencesFormCaption => string.Empty;
    }
}
