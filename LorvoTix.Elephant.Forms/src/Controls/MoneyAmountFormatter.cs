using System;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// Formats money amounts as they are read, such as "$12.50", for the format "{0:value}".
    /// </summary>
    public class MoneyAmountFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return arg is MoneyAmount ? ((MoneyAmount)arg).ToHumanReadableString() : Convert.ToString(arg, System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
