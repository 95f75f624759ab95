/*
 * Lenient conversions of database or request values to numbers, booleans and dates. None of them
 * throws on bad input; each falls back to a default instead (0, false or the current time). Null
 * and DBNull are both treated as missing.
 */
using System;

namespace EvreTix.Common
{
    public static class DataConverter
    {
        /// <summary>转为整数，不能转换时为0</summary>
        public static int CLng(object input)
        {
            if (input == null || input == DBNull.Value)
                return 0;
            int result;
            // Whole numbers are handled here. Text such as "12.5" fails this parse and falls
            // through to the decimal parse below.
            if (int.TryParse(input.ToString().Trim(), out result))
                return result;
            decimal number;
            // The range check keeps the cast from overflowing. Halves round away from zero, so
            // "2.5" gives 3 and "-2.5" gives -3. "3000000000" parses as decimal but fails the
            // range check and gives 0.
            if (decimal.TryParse(input.ToString().Trim(), out number) && number >= int.MinValue && number <= int.MaxValue)
                return (int)Math.Round(number, MidpointRounding.AwayFromZero);
            return 0;
        }

        /// <summary>"true"、"1"、"yes" 为真，其余为假</summary>
        public static bool CBool(string input)
        {
            if (string.IsNullOrEmpty(input))
                return false;
            // The comparison ignores case and surrounding spaces, so " YES " is true, while
            // anything else, such as "on", is false.
            input = input.Trim().ToLower();
            return input == "true" || input == "1" || input == "yes";
        }

        /// <summary>转为日期，不能转换时为当前时间</summary>
        public static DateTime CDate(object input)
        {
            if (input is DateTime)
                return (DateTime)input;
            DateTime result;
            if (input != null && input != DBNull.Value && DateTime.TryParse(input.ToString().Trim(), out result))
                return result;
            // Missing or unparsable input yields the time of the call, not DateTime.MinValue.
            return DateTime.Now;
        }

        /// <summary>转为双精度数，不能转换时为0</summary>
        public static double CDouble(object input)
        {
            double result;
            if (input != null && input != DBNull.Value && double.TryParse(input.ToString().Trim(), out result))
                return result;
            return 0;
        }

        /// <summary>转为单精度数，不能转换时为0</summary>
        public static float CFloat(object input)
        {
            // The value is parsed as a double and then narrowed, so any precision beyond float is
            // dropped.
            return (float)CDouble(input);
        }

        /// <summary>转为十进制数，不能转换时为0</summary>
        public static decimal CDecimal(object input)
        {
            decimal result;
            if (input != null && input != DBNull.Value && decimal.TryParse(input.ToString().Trim(), out result))
                return result;
            return 0;
        }
    }
}
