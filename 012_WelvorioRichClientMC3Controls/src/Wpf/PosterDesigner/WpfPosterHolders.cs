namespace Welvorio.RichClient.MC3Controls.Resources
{
    /// <summary>
    /// Holder of the poster designer's resources, whose resource file is not in the source: the
    /// list of the fonts that templates may use is empty.
    /// </summary>
    internal static class WpfPosterResources
    {
        internal static string AppConfigTemplateFonts => string.Empty;
    }
}

namespace Welvorio.RichClient.MC3Controls.Base
{
    /// <summary>
    /// Holder of the WPF text box's hidden texts, whose resource file is not in the source: the
    /// culture (its input language tag) is empty, the invariant language.
    /// </summary>
    internal static class BFC
    {
        internal static string Culture => string.Empty;
    }
}
