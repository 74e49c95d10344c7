namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Holder of the translated field captions (field of entity); the translation file is not in
    /// the source, so each is empty.
    /// </summary>
    internal sealed class LanguageConvert
    {
        internal static LanguageConvert Instance { get; } = new LanguageConvert();

        internal string GetTranslationLabel(string field, string entity) => Library.Infrastructure.TextOf(field);
    }
}
