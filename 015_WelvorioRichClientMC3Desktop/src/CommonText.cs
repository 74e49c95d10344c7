namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Holder of the texts the tools forms name; their resource file is not in the source, so each text holds what its name says. The two font names are the keys the fonts are saved under, so they are distinct.
    /// </summary>
    internal static class CommonText
    {
        internal static string AppDocumentListName => "DocumentList";
        internal static string AppGroupBoxName => "FormGroup";
        internal static string AppGroupBoxText => "App group box";
        internal static string BodyEditButtonModule => "BodyEditButton";
        internal static string BodyFontName => nameof(BodyFontName);
        internal static string BodyTitleLabel => "TitleTitleLabel";
        internal static string BoldFontDisplay => "Bold font display";
        internal static string ButtonPanelModule => "ButtonPanel";
        internal static string CancelButtonModule => "CancelButton";
        internal static string CloseButtonCaption => "Close";
        internal static string CloseButtonName => "CancelButton";
        internal static string DocumentBrowserFormCaption => "Document browser form";
        internal static string DocumentBrowserFormCaptionBindData => "Document browser form caption bind data {0}";
        internal static string DocumentBrowserFormName => "DocumentBrowserForm";
        internal static string DocumentBrowserFormText => "Document browser form";
        internal static string EditButtonCaption => "Edit";
        internal static string FontDisplayFormat => "Font display {0} {1} {2}";
        internal static string FormGroupModule => "SectionsGroup";
        internal static string FormGroupText => "Form group";
        internal static string FormName => "UserPreferencesForm";
        internal static string FormPanelModule => "FormPanel";
        internal static string ItalicFontDisplay => "Italic font display";
        internal static string LogoutButtonCaption => "Logout";
        internal static string LogoutButtonName => "SectionsDescriptionLabel";
        internal static string ResetButtonCaption => "Reset";
        internal static string ResetButtonName => "ResetButton";
        internal static string ResetSectionsButtonName => "ResetSectionsButton";
        internal static string ResetSectionsMessage => "Reset sections message";
        internal static string RevertUserSettingsMessage => "Revert user settings message";
        internal static string SectionFontsModule => "SectionFontTitleLabel";
        internal static string SectionFontsText => "Section fonts";
        internal static string SectionModule => "FormNameLabel";
        internal static string SectionNamesLabel => "BodyTitleLabel";
        internal static string SectionNamesOnLoginDescriptionModule => "SectionNamesOnLoginLabel";
        internal static string SectionNamesText => "Section names";
        internal static string ShowSectionNamesOnLoginDescription => "Show section names on login description";
        internal static string ShowSectionNamesOnLoginName => "SectionNamesOnLoginCheckBox";
        internal static string ShowSectionNamesOnLoginText => "Show section names on login";
        internal static string TitleEditButtonModule => "TitleEditButton";
        internal static string TitleFontName => nameof(TitleFontName);
        internal static string UserPreferencesFormCaption => "User preferences form";
    }
}
