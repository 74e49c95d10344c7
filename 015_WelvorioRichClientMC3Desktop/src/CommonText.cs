/*
 * Supplies control names, captions and messages for the user preferences and document browser
 * forms. Each is a read-only expression-bodied property that returns a fixed string on every read.
 */
namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Holder of the texts the tools forms name; their resource file is not in the source, so each text holds what its callers show. The two font names are the keys the fonts are saved under, so they are distinct.
    /// </summary>
    internal static class CommonText
    {
        internal static string AppDocumentListName => "DocumentList";
        internal static string AppGroupBoxName => "FormGroup";
        internal static string AppGroupBoxText => "Sections";
        internal static string BodyEditButtonModule => "BodyEditButton";
        /// <summary>
        /// nameof makes the value the property's own name, "BodyFontName", so renaming the property
        /// changes the key, and fonts saved under the old key are no longer found under it.
        /// </summary>
        internal static string BodyFontName => nameof(BodyFontName);
        /// <summary>
        /// Values and property names differ here: BodyTitleLabel returns "TitleTitleLabel", while
        /// SectionNamesLabel further down returns "BodyTitleLabel".
        /// </summary>
        internal static string BodyTitleLabel => "TitleTitleLabel";
        internal static string BoldFontDisplay => ", bold";
        internal static string ButtonPanelModule => "ButtonPanel";
        internal static string CancelButtonModule => "CancelButton";
        internal static string CloseButtonCaption => "Close";
        /// <summary>
        /// Returns "CancelButton", the same string as CancelButtonModule.
        /// </summary>
        internal static string CloseButtonName => "CancelButton";
        internal static string DocumentBrowserFormCaption => "Documents";
        /// <summary>
        /// The single placeholder takes one value; "Quotes" gives "Documents - Quotes".
        /// </summary>
        internal static string DocumentBrowserFormCaptionBindData => "Documents - {0}";
        internal static string DocumentBrowserFormName => "DocumentBrowserForm";
        internal static string DocumentBrowserFormText => "Documents";
        internal static string EditButtonCaption => "Edit";
        /// <summary>
        /// Three placeholders: "Arial", "10" and "pt" give "Arial, 10 pt". BoldFontDisplay and
        /// ItalicFontDisplay begin with a comma and a space, so appending one gives "Arial, 10 pt,
        /// bold".
        /// </summary>
        internal static string FontDisplayFormat => "{0}, {1} {2}";
        internal static string FormGroupModule => "SectionsGroup";
        internal static string FormGroupText => "Fonts";
        internal static string FormName => "UserPreferencesForm";
        internal static string FormPanelModule => "FormPanel";
        internal static string ItalicFontDisplay => ", italic";
        /// <summary>
        /// Despite the Logout names, this pair holds the sections description: its text here and
        /// its control name "SectionsDescriptionLabel" below.
        /// </summary>
        internal static string LogoutButtonCaption => "Reset puts the sections back to their default layout.";
        internal static string LogoutButtonName => "SectionsDescriptionLabel";
        internal static string ResetButtonCaption => "Reset";
        internal static string ResetButtonName => "ResetButton";
        internal static string ResetSectionsButtonName => "ResetSectionsButton";
        internal static string ResetSectionsMessage => "Reset the sections to their default layout?";
        internal static string RevertUserSettingsMessage => "Revert the fonts to the application's defaults?";
        internal static string SectionFontsModule => "SectionFontTitleLabel";
        internal static string SectionFontsText => "Section fonts";
        internal static string SectionModule => "FormNameLabel";
        internal static string SectionNamesLabel => "BodyTitleLabel";
        internal static string SectionNamesOnLoginDescriptionModule => "SectionNamesOnLoginLabel";
        internal static string SectionNamesText => "Section names";
        internal static string ShowSectionNamesOnLoginDescription => "Shows the section names on the Home screen after you log in.";
        internal static string ShowSectionNamesOnLoginName => "SectionNamesOnLoginCheckBox";
        internal static string ShowSectionNamesOnLoginText => "Show section names on login";
        internal static string TitleEditButtonModule => "TitleEditButton";
        internal static string TitleFontName => nameof(TitleFontName);
        internal static string UserPreferencesFormCaption => "User preferences";
    }
}
