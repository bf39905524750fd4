using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

// GraphForm.cs has "using Extensions;"
namespace Extensions
{
}

namespace grapher
{
    public static class Extensions
    {
        /// <summary>
        /// "ConditionalProbability" gives "Conditional Probability" and "SmoothedDPF" gives
        /// "Smoothed DPF".
        /// </summary>
        public static string FromCamelCase(string text)
        {
            return Regex.Replace(text, "(?<=[a-z])(?=[A-Z])", " ");
        }

        /// <summary>
        /// Rounds to the nearest multiple of 10^pow, so 0.07000000000000001 at pow -2 gives 0.07.
        /// </summary>
        public static double RoundToPow10(this double value, int pow)
        {
            double scale = Math.Pow(10, Math.Abs(pow));
            if (pow < 0)
                return Math.Round(value * scale) / scale;
            return Math.Round(value / scale) * scale;
        }

        public static string ReduceWhitespace(this string text)
        {
            return Regex.Replace(text.Trim(), @"\s+", " ");
        }

        public static void Increment<TKey>(this Dictionary<TKey, int> counts, TKey key)
        {
            if (counts.ContainsKey(key))
                counts[key]++;
            else
                counts.Add(key, 1);
        }
    }
}
