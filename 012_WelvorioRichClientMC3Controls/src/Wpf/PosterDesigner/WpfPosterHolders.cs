namespace Welvorio.RichClient.MC3Controls.Resources
{
    /// <summary>
    /// Holder of the poster designer's resources, whose resource file is not in the source: the
    /// list of the fonts that templates may use holds its name's words.
    /// </summary>
    internal static class WpfPosterResources
    {
        internal static string AppConfigTemplateFonts => "App config template fonts";
    }
}

namespace Welvorio.RichClient.MC3Controls.Base
{
    /// <summary>
    /// Holder of the WPF text box's texts, whose resource file is not in the source: the
    /// culture is its input language tag, en-US.
    /// </summary>
    internal static class TextBoxWpfStrings
    {
        internal static string Culture => "en-US";
    }
}
