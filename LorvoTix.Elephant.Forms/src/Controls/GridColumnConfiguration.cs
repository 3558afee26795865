using System;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;

namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// A column of a grid: the row property it shows, its heading, format and footer summary.
    /// </summary>
    public class GridColumnConfiguration
    {
        public string DisplayName { get; set; }

        public string BindingFieldName { get; set; }

        /// <summary>
        /// Gets or sets the format, either a format such as "yyyy" or a composite one such as
        /// "{0:0.00}".
        /// </summary>
        public string DisplayFormatString { get; set; }

        public FormatType DisplayFormatType { get; set; }

        /// <summary>
        /// Gets or sets the formatter of a FormatType.Custom column.
        /// </summary>
        public IFormatProvider Format { get; set; }

        public ContentAlignment ContentAlignment { get; set; }

        public bool UseBoldFont { get; set; }

        public string ColumnToolTipp { get; set; }

        public SummaryItemType SummaryType { get; set; }

        /// <summary>
        /// Gets or sets the text shown in the footer before the summary.
        /// </summary>
        public string SummaryLabel { get; set; }

        /// <summary>
        /// Gets or sets the calculation of a SummaryItemType.Custom footer; without one the footer
        /// shows only the label.
        /// </summary>
        public ISummarizeItem CustomSummarize { get; set; }

        public ICellContent2TextColourConverter TextColourConverter { get; set; }
    }
}
