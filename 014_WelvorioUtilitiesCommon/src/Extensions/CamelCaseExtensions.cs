using System.Text;

namespace Welvorio.Utilities.Common
{
    /// <summary>Spells out camel-case names (the purchased vehicles import view writes its event category so).</summary>
    public static class CamelCaseExtensions
    {
        /// <summary>"SaleVehicle" gives "Sale Vehicle": a space before each capital that follows a lower-case letter or digit.</summary>
        public static string ToCamelCaseSpaced(this string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            var text = new StringBuilder(value.Length + 8);
            for (int i = 0; i < value.Length; i++)
            {
                if (i > 0 && char.IsUpper(value[i]) && char.IsLetterOrDigit(value[i - 1]) && !char.IsUpper(value[i - 1]))
                    text.Append(' ');
                text.Append(value[i]);
            }
            return text.ToString();
        }
    }
}
