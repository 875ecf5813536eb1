/*
 * Tells whether a text is one or more digits 0-9; null gives false.
 */
using System.Text.RegularExpressions;

namespace garsavan.Utility
{
    public class ValidateHelper
    {
        public static bool IsDigits(string s)
        {
            return s != null && Regex.IsMatch(s, "^[0-9]+$");
        }
    }
}
