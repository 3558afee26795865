using System;
using System.Collections.Generic;

using DevExpress.XtraCharts;

using LorvoTix.Elephant.PokerHand.Analysis.Filter;

namespace LorvoTix.Elephant.Forms.Filter
{
    /// <summary>
    /// translates a device nonspecific filter into a filter for (created) chart controls, and vice versa.
    /// </summary>
    public interface IFilterToDataFilterConverter
    {
        /// <summary>
        /// the inner filter
        /// </summary>
        ICollection<DataFilter> Filter { get; }

        /// <summary>
        /// calculates the inner filter from the generic filter.
        /// </summary>
        /// <param name="columnName">in what dataseries is the filter used?</param>
        /// <param name="filter">generic filter</param>
        void CreateFilter (String columnName, IFilter filter);
    }
}
