using System.Collections.Generic;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// How a grid shows its rows: its columns, colours and the currency its rows are limited to.
    /// </summary>
    public class GridControlConfiguration
    {
        public GridControlConfiguration()
        {
            Columns = new List<GridColumnConfiguration>();
        }

        public bool ColourEvenRows { get; set; }

        /// <summary>
        /// Gets or sets whether the columns share the grid's width; otherwise each keeps its own.
        /// </summary>
        public bool ColumnAutoWidth { get; set; }

        public IList<GridColumnConfiguration> Columns { get; private set; }

        /// <summary>
        /// Gets or sets the currency of the rows shown; Currency.None shows every row.
        /// </summary>
        public Currency CurrencyFilter { get; set; }
    }
}
