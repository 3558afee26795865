/*
 * Converts a Roman numeral string to its value by reading characters from right to left and
 * looking each one up in a table built from the value-to-numeral pairs. A character adds its value
 * when it is at least the largest value seen so far, and subtracts it otherwise. That is how pairs
 * such as IV or CM get their value without a separate two-character lookup.
 */
namespace LorvoTix.Utility.Converter
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    /// <summary>
    /// Single responisble for roman number converter stuff
    /// </summary>
    public static class FromRomanNumberConverter
    {
        /// <summary>
        /// number to numeral dictionary
        /// </summary>
        private static Dictionary<int, string> numberToNumeralLookup = new Dictionary<int, string>
        {
            { 1, "I" },
            { 4, "IV" },
            { 5, "V" },
            { 9, "IX" }, 
            { 10, "X" },
            { 40, "XL" },
            { 50, "L" },
            { 90, "XC" }, 
            { 100, "C" },
            { 400, "CD" },
            { 500, "D" },
            { 900, "CM" }, 
            { 1000, "M" }
        };

        /// <summary>
        /// numeral to number dictionary
        /// </summary>
        private static Dictionary<string, int> numeralToNumberLookup;

        /// <summary>
        /// Initializes static members of the <see cref="FromRomanNumberConverter"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Is convenient")]
        static FromRomanNumberConverter()
        {
            // Inverts the table so each numeral string maps back to its value; ToDictionary would
            // throw on a repeated key, and every numeral string in the table is distinct.
            numeralToNumberLookup = numberToNumeralLookup.ToDictionary(pair => pair.Value, pair => pair.Key);
        }

        /// <summary>
        /// Converts to number.
        /// </summary>
        /// <param name="numerals">The numerals.</param>
        /// <returns>
        /// The converted number.
        /// </returns>
        public static long ConvertRomanToNumber(this string numerals)
        {
            return numerals.ToUpperInvariant()
                           .ToCharArray()
                           .Reverse()
                           .Select(c => numeralToNumberLookup[c.ToString()])
                           .Aggregate(new { MaxValue = 0, RunningTotal = 0 },
                                      (state, item) => new
                                                       {
                                                          MaxValue = Math.Max(state.MaxValue, item),
                                                          RunningTotal = item >= state.MaxValue
                                                                            ? state.RunningTotal + item
                                                                            : state.RunningTotal - item
                                                       },
                                      aggregate => aggregate.RunningTotal);
        }
    }
}
