using System.Text.RegularExpressions;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.Library
{
    /// <summary>
    /// Holder of the language labels and messages that the dialogs look up by key; their language
    /// file is not in the source, so each is the plain words of its key.
    /// </summary>
    internal static class Infrastructure
    {
        internal static string GetLanguageLabel(string key) => TextOf(key);

        internal static string GetLanguageMessage(string key) => TextOf(key);

        /// <summary>The plain words of a key: without its prefixes (Lbl_, cc2_fieldName_, label_FieldName_…), spaced at its capitals.</summary>
        internal static string TextOf(string key)
        {
            string text = Regex.Replace(key ?? string.Empty, @"^((lbl|label|cc2)_)?((fieldName|GroupExpandPopupTitle)_)?", string.Empty, RegexOptions.IgnoreCase).Replace('_', ' ').ToCamelCaseSpaced();
            return text.Length == 0 ? text : char.ToUpper(text[0]) + text.Substring(1);
        }
    }
}
