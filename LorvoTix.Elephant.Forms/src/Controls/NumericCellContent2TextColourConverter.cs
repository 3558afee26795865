using System;
using System.Drawing;
using System.Globalization;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// Colours numbers and money amounts by their sign: losses red, wins green, zero as other text.
    /// </summary>
    public class NumericCellContent2TextColourConverter : ICellContent2TextColourConverter
    {
        public Color GetTextColour(object cellContent)
        {
            double value = cellContent is MoneyAmount ? ((MoneyAmount)cellContent).Amount : Convert.ToDouble(cellContent ?? 0, CultureInfo.InvariantCulture);
            return value < 0 ? Color.Red : value > 0 ? Color.Green : SystemColors.ControlText;
        }
    }
}
