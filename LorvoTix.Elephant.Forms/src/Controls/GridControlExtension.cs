/*
 * Builds DevExpress grid views from a GridControlConfiguration and hands them their rows.
 * Configure rebuilds the view's columns one by one, then attaches handlers for custom footer
 * summaries, per-cell text colours and, when a currency is set, a row filter; these handlers read
 * a dictionary and a currency taken from this call. It then reloads the persisted settings and
 * refreshes the view. RefreshDataSource can be called from any thread and moves itself onto the
 * grid's thread before assigning rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using LorvoTix.Elephant.Forms.Controls.View;
using LorvoTix.Elephant.Poker;
using LorvoTix.Reflection;
using LorvoTix.Utility.Settings;

namespace LorvoTix.Elephant.Forms.Controls
{
    /// <summary>
    /// Sets grids up from a configuration and gives them their rows.
    /// </summary>
    public static class GridControlExtension
    {
        /// <summary>
        /// Signature of RefreshDataSource, so that it can be marshalled onto the UI thread.
        /// </summary>
        private delegate void GridControlCollectionAction(GridControl gridControl, IEnumerable dataCollection);

        /// <summary>
        /// Replaces the view's columns with those of the configuration, as it is now (later changes
        /// to the configuration do not reach the view), then restores the layout the user saved.
        /// </summary>
        public static void Configure(GridView gridView, GridControlConfiguration configuration, ISettingsPersistence persistence)
        {
            // Holds only columns that have a converter; the RowCellStyle handler looks cells up
            // here, so other columns keep their default text colour.
            var textColours = new Dictionary<GridColumn, ICellContent2TextColourConverter>();
            // Clearing first makes the view hold exactly the configured columns rather than adding
            // to old ones.
            gridView.Columns.Clear();
            foreach (GridColumnConfiguration columnConfiguration in configuration.Columns)
            {
                // VisibleIndex takes the count before this column is added, so columns appear in
                // configuration order 0, 1, 2 and so on; a field Amount gets the column name
                // columnAmount.
                var column = new GridColumn
                {
                    Name = "column" + columnConfiguration.BindingFieldName,
                    FieldName = columnConfiguration.BindingFieldName,
                    Caption = columnConfiguration.DisplayName,
                    ToolTip = columnConfiguration.ColumnToolTipp,
                    Visible = true,
                    VisibleIndex = gridView.Columns.Count
                };
                column.DisplayFormat.FormatType = columnConfiguration.DisplayFormatType;
                column.DisplayFormat.FormatString = columnConfiguration.DisplayFormatString;
                column.DisplayFormat.Format = columnConfiguration.Format;
                column.AppearanceCell.TextOptions.HAlignment = ToHorzAlignment(columnConfiguration.ContentAlignment);
                if (columnConfiguration.UseBoldFont)
                {
                    // The bold font is built from the cell's current font, keeping its family and
                    // size.
                    column.AppearanceCell.Font = new Font(column.AppearanceCell.Font, FontStyle.Bold);
                }

                column.SummaryItem.SummaryType = columnConfiguration.SummaryType;
                // a numeric column's footer keeps the column's format; other values show as they are
                string valueFormat = columnConfiguration.DisplayFormatType == FormatType.Numeric && (columnConfiguration.DisplayFormatString ?? string.Empty).Contains("{0")
                    ? columnConfiguration.DisplayFormatString
                    : "{0}";
                // For example, label "Total: " with numeric format "{0:0.00}" gives "Total:
                // {0:0.00}", while a column with format "yyyy" gives "Total: {0}"; a null label
                // adds nothing.
                column.SummaryItem.DisplayFormat = columnConfiguration.SummaryLabel + valueFormat;
                // Every column gets a Tag, so the cast in CustomSummaryCalculate never meets null.
                column.SummaryItem.Tag = columnConfiguration.CustomSummarize ?? new TextSummaryItem(string.Empty);
                if (columnConfiguration.TextColourConverter != null)
                {
                    textColours.Add(column, columnConfiguration.TextColourConverter);
                }

                gridView.Columns.Add(column);
            }

            // The |= only switches the footer on; a footer already shown stays on even when no
            // column has a summary.
            gridView.OptionsView.ShowFooter |= configuration.Columns.Any(column => column.SummaryType != SummaryItemType.None);
            gridView.OptionsView.ColumnAutoWidth = configuration.ColumnAutoWidth;
            gridView.OptionsView.EnableAppearanceEvenRow = configuration.ColourEvenRows;
            // This colour takes effect only where EnableAppearanceEvenRow was set from
            // ColourEvenRows.
            gridView.Appearance.EvenRow.BackColor = Color.FromArgb(240, 240, 240);

            // For a Custom summary the grid calls this in phases: Start resets the calculation,
            // Calculate passes each row's value, Finalize puts CalculatedValue into the footer.
            gridView.CustomSummaryCalculate += (sender, e) =>
            {
                var summarize = (ISummarizeItem)e.Item.Tag;
                switch (e.SummaryProcess)
                {
                    case CustomSummaryProcess.Start:
                        summarize.StartSummarize();
                        break;
                    case CustomSummaryProcess.Calculate:
                        summarize.AddItem(e.FieldValue);
                        break;
                    case CustomSummaryProcess.Finalize:
                        summarize.FinalizeSummarize();
                        e.TotalValue = summarize.CalculatedValue;
                        break;
                }
            };

            gridView.RowCellStyle += (sender, e) =>
            {
                ICellContent2TextColourConverter converter;
                if (textColours.TryGetValue(e.Column, out converter))
                {
                    e.Appearance.ForeColor = converter.GetTextColour(e.CellValue);
                }
            };

            // Copied into a local so the filter keeps this call's currency even if the
            // configuration changes later.
            Currency currencyFilter = configuration.CurrencyFilter;
            if (currencyFilter != Currency.None)
            {
                gridView.CustomRowFilter += (sender, e) =>
                {
                    // The row is found by its position in the data source, so the source must be
                    // enumerable and every row needs a Currency property, read by name; Handled
                    // makes the grid use the Visible set here.
                    object row = ((IEnumerable)gridView.GridControl.DataSource).Cast<object>().ElementAt(e.ListSourceRow);
                    e.Visible = (Currency)Reflector.GetProperty(row, "Currency") == currencyFilter;
                    e.Handled = true;
                };
            }

            // Runs after the columns are rebuilt; RefreshData then recomputes rows, filter and
            // summaries.
            persistence.Reload();
            gridView.RefreshData();
        }

        /// <summary>
        /// Shows the rows at once, on the grid's own thread.
        /// </summary>
        public static void RefreshDataSource(this GridControl gridControl, IEnumerable dataCollection)
        {
            // From another thread the call is re-sent through Invoke, which waits while it runs
            // again on the grid's thread, where InvokeRequired is false.
            if (gridControl.InvokeRequired)
            {
                gridControl.Invoke(new GridControlCollectionAction(RefreshDataSource), gridControl, dataCollection);
                return;
            }

            // The explicit refresh makes the grid re-read the rows, which also covers a collection
            // assigned before and since changed.
            gridControl.DataSource = dataCollection;
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Only the horizontal part of the alignment is kept: MiddleRight gives Far, BottomCenter
        /// gives Center, and every right-hand or unlisted value falls to Far.
        /// </summary>
        private static HorzAlignment ToHorzAlignment(ContentAlignment alignment)
        {
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return HorzAlignment.Near;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return HorzAlignment.Center;
                default:
                    return HorzAlignment.Far;
            }
        }
    }
}
