/*
 * Checks the shape of an email address with one regex: a local part, then @, then a domain with at
 * least one dot.
 */
using System.Text.RegularExpressions;

namespace EvreTix.Common
{
    public static class DataValidator
    {
        public static bool IsEmail(string input)
        {
            return !string.IsNullOrEmpty(input) && Regex.IsMatch(input, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }
    }
}
