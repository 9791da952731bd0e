/*
 * String helpers that turn blank input into null, cut text to a maximum length, and strip one
 * wrapping single quote from each end.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.PostDataErp.Extensions
{
    public static class StringExtension
    {
        public static string TruncateToString(this string str, int LengthToTruncate)
        {
            // Null, empty or whitespace-only text returns null; otherwise "abcdef" with a length
            // of 3 gives "abc", and text shorter than the length comes back whole.
            if (string.IsNullOrEmpty(str) || string.IsNullOrWhiteSpace(str)) return null;

            if (str.Length >= LengthToTruncate)
                return str.Substring(0, LengthToTruncate);

            return str.Substring(0, str.Length);
        }

        public static string TrimEndIfNotNull(this string input)
        {
            if (string.IsNullOrEmpty(input) || string.IsNullOrWhiteSpace(input)) return null;

            return input.TrimEnd();
        }

        public static string AdjustSingleQuotes(this string input) {

            if (string.IsNullOrWhiteSpace(input)) return input;

            // Removes at most one quote per end, so "'x'" gives "x"; a lone "'" becomes empty
            // after this step, and the end check then finds nothing to remove.
            if (input.Substring(0, 1) == "'") { input = input.Substring(1, input.Length - 1); }
            if (input.EndsWith('\'')) { input = input.Substring(0, input.Length - 1); }

            return input;
        }
    }
}
