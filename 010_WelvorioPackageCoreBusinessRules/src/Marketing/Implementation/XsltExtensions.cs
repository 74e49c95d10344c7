/*
 * Provides string formatting helpers that take and return plain strings and numbers. Most of them
 * treat null or blank input gently by returning a fallback, an empty string or the input unchanged
 * rather than throwing. Number, currency, case and date conversions follow the current thread
 * culture.
 */
namespace Welvorio.Package.Core.BusinessRules.Marketing.Implementation
{
    public class XsltExtensions
    {
        public string FormatNumber(decimal inValue, int dps)
        {
            // Builds a format string such as "N2"; under a culture with comma grouping, 1234.5
            // with dps 2 gives "1,234.50".
            return inValue.ToString("N" + dps.ToString());
        }

        public string FormatCurrency(decimal inValue, int dps)
        {
            // Uses the current culture's currency symbol and placement, so "C2" on 1234.5 can give
            // "£1,234.50" or "1.234,50 €".
            return inValue.ToString("C" + dps.ToString());
        }

        public string FormatEmptyString(string input, string emptyValue)
        {
            // Whitespace-only input counts as empty, so "  " yields emptyValue.
            if (string.IsNullOrWhiteSpace(input))
            {
                return emptyValue;
            }

            return input;
        }

        public string ToLower(string stringValue)
        {
            var output = string.Empty;

            // Null and empty input both return an empty string, so the result is never null.
            if (!string.IsNullOrEmpty(stringValue))
            {
                output = stringValue.ToLower();
            }

            return output;
        }

        public string ToUpper(string stringValue)
        {
            var output = string.Empty;

            if (!string.IsNullOrEmpty(stringValue))
            {
                output = stringValue.ToUpper();
            }

            return output;
        }

        public string Replace(string inString, string oldValue, string newValue)
        {
            var output = inString;

            // Null or empty input is returned as given, so null stays null here, unlike ToLower
            // and ToUpper.
            if (!string.IsNullOrEmpty(inString))
            {
                output = inString.Replace(oldValue, newValue);
            }

            return output;
        }

        public string FormatLineBreaks(string stringValue)
        {
            // Only the platform's NewLine sequence is replaced; on Windows that is "\r\n", so a
            // lone "\n" is left as is.
            var result = stringValue.Replace(System.Environment.NewLine, "<br />");

            return result;
        }

        public string CapitalizeFirstLetterIfRequired(string input)
        {
            var result = input;

            // A leading space is not upper case but stays a space after ToUpper, so " abc" comes
            // back unchanged while "abc" becomes "Abc".
            if (!string.IsNullOrWhiteSpace(input) && !char.IsUpper(input[0]))
            {
                result = char.ToUpper(input[0]) + input.Substring(1);
            }

            return result;
        }

        public string FormatLineBreaksToCsv(string stringValue)
        {
            // Each NewLine becomes a comma with no added space, so "a" + NewLine + "b" gives
            // "a,b".
            var result = stringValue.Replace(System.Environment.NewLine, ",");

            return result;
        }

        public string GetApplicableValue(string targetValue, string defaultValue)
        {
            var applicableValue = targetValue;

            // Behaves the same as FormatEmptyString: blank targets fall back to defaultValue.
            if (string.IsNullOrWhiteSpace(applicableValue))
            {
                applicableValue = defaultValue;
            }

            return applicableValue;
        }

        public string BuildStringJoin(string separator, string item1, string item2)
        {
            var itemList = new System.Collections.Generic.List<string>();

            // Blank items are skipped so no separator is doubled: (", ", "A", "") gives "A", and
            // two blanks give "".
            if (!string.IsNullOrWhiteSpace(item1))
            {
                itemList.Add(item1);
            }

            if (!string.IsNullOrWhiteSpace(item2))
            {
                itemList.Add(item2);
            }

            return string.Join(separator, itemList);
        }

        public string BuildStringJoin(string separator, string item1, string item2, string item3)
        {
            var itemList = new System.Collections.Generic.List<string>();

            // With (", ", "A", " ", "C") the middle item is dropped, giving "A, C".
            if (!string.IsNullOrWhiteSpace(item1))
            {
                itemList.Add(item1);
            }

            if (!string.IsNullOrWhiteSpace(item2))
            {
                itemList.Add(item2);
            }

            if (!string.IsNullOrWhiteSpace(item3))
            {
                itemList.Add(item3);
            }

            return string.Join(separator, itemList);
        }

        public string FormatDate(string input, string dateFormat)
        {
            var result = input;

            var date = new System.DateTime();

            // Parsing uses the current culture; input that does not parse, such as "n/a", is
            // returned unchanged instead of raising an error.
            if (System.DateTime.TryParse(input, out date))
            {
                result = date.ToString(dateFormat);
            }

            return result;
        }
    }
}
