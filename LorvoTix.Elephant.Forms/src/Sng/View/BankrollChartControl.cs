/*
 * Shows one chart of bankroll winnings bound to a view model's data collection, and rebinds it
 * whenever the model reports ModelOutdated. Configure sets up the series template (data members,
 * numerical scales, ascending sort by argument), and AssignViewModel attaches the data. Each
 * refresh runs on the UI thread: it rebinds the data, adds a legend entry with the point count
 * minus one, pads the Y range by 2% and rebuilds the X axis labels. The labels are also rebuilt on
 * every resize. ExportChart writes a fixed-size PNG of a clone of the chart and raises a display
 * notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraCharts;

using LorvoTix.Elephant.Forms.Controls;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Utility.View;

using LocalizedMessages = LorvoTix.Elephant.Forms.Properties.LocalizedMessages;

namespace LorvoTix.Elephant.Forms.Sng.View
{
    public partial class BankrollChartControl : UserControl
    {
        /// <summary>
        /// Matches RefreshDataSource's signature, so that method can re-invoke itself through
        /// Control.Invoke when called off the UI thread.
        /// </summary>
        private delegate void ChartControlCollectionAction(IEnumerable dataCollection);

        public BankrollChartControl()
        {
            InitializeComponent();

            AdditionalFilters = new List<DataFilter>();
            // Persists the last export file name under the key "BankrollChartOverviewExport", so
            // it survives between sessions.
            this.CharExportSettings = new CharExportSettings("BankrollChartOverviewExport");
        }


        private List<DataFilter> AdditionalFilters { get; set; }

        private CharExportSettings CharExportSettings { get; set; }

        /// <summary>
        /// Assigns the view model. The view model delivers the data collection as
        /// source for the data binding.
        /// </summary>
        /// <remarks>
        /// Automatically refreshes the data when the view model has changed.
        /// </remarks>
        /// <param name="viewModel">The collection view model to use.</param>
        /// <param name="dateFilterViewModel">The date filter view model.</param>
        /// <exception cref="ArgumentNullException">Thrown if the argument <paramref name="viewModel"/> is <c>null</c>.</exception>
        public void AssignViewModel(ICollectionViewModel viewModel, SngDateFilterViewModel dateFilterViewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            // Make sure that the chart control is refreshed when the view is rendered.
            chartControlWinnings.RefreshDataOnRepaint = true;

            // Ensure that chart control will be refreshed as soon as the underlying model is changed.
            viewModel.ModelOutdated += (sender, e) => RefreshDataSource(viewModel.DataCollection);


            // Populates the chart at once instead of waiting for the first ModelOutdated; calling
            // AssignViewModel again adds another handler rather than replacing the first.
            RefreshDataSource(viewModel.DataCollection);
        }

        /// <summary>
        /// Configures the chart control to be displayed. All specific settings will be applied.
        /// </summary>
        /// <param name="config">The configuration for the chart control.</param>
        /// <exception cref="ArgumentNullException">Thrown if the argument <paramref name="config"/> is <c>null</c>.</exception>
        public void Configure(ChartControlConfiguration config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            chartControlWinnings.CacheToMemory = true;
            // Removing the designer series leaves the chart to generate series from
            // SeriesDataMember through SeriesTemplate.
            chartControlWinnings.Series.Clear();
            chartControlWinnings.SeriesDataMember = config.SeriesDataMember;
            chartControlWinnings.SeriesTemplate.ArgumentDataMember = config.ArgumentDataMember;
            // Appends the configured value member to the template's value members.
            chartControlWinnings.SeriesTemplate.ValueDataMembers.AddRange(new[] { config.ValueDataMember });
            chartControlWinnings.SeriesTemplate.ArgumentScaleType = ScaleType.Numerical;
            chartControlWinnings.SeriesTemplate.ValueScaleType = ScaleType.Numerical;
            // Points are drawn in ascending argument order whatever order the data collection has,
            // so the line runs left to right.
            chartControlWinnings.SeriesTemplate.SeriesPointsSortingKey = SeriesPointKey.Argument;
            chartControlWinnings.SeriesTemplate.SeriesPointsSorting = SortingMode.Ascending;
            chartControlWinnings.EmptyChartText.Text = LocalizedMessages.SngEmptyBankroll;
        }

        public void ExportChart()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.AddExtension = true;
                dlg.Filter = LocalizedMessages.SngExportOverviewGraphFilter;
                dlg.Title = LocalizedMessages.SngExportOverviewGraphTitle;
                // Opens the dialog on the previously exported file; the setting's default is
                // empty.
                dlg.FileName = this.CharExportSettings.LastExportFileName;

                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // save the last search path.
                    this.CharExportSettings.LastExportFileName = dlg.FileName;

                    // The fixed 1200x600 size is applied to a clone, so the visible control keeps
                    // its size and does not fire SizeChanged or rebuild its labels.
                    using (var cclone = (ChartControl)chartControlWinnings.Clone())
                    {
                        cclone.Size = new Size(1200, 600);
                        cclone.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
                        cclone.ExportToImage(dlg.FileName, ImageFormat.Png);
                    }

                    // Trigger a notification about that the view has to be displayed.
                    var notificationOptions = new ViewHasToDisplayNotificationOptions()
                    {
                        Message = String.Format(CultureInfo.CurrentUICulture, LocalizedMessages.SngExportOverviewDone, this.CharExportSettings.LastExportFileName),
                        Caption = LocalizedMessages.SngExportOverviewGraphTitle,
                        ClickUrl = new Uri(this.CharExportSettings.LastExportFileName)                        
                    };

                    // ClickUrl is built from the full path the dialog returned, which yields a
                    // file URI for the exported image.
                    AlertWindowNotification.TriggerViewHasToDisplayNotification(this, notificationOptions);                    
                }
            }
        }

        private void RefreshDataSource(IEnumerable dataCollection)
        {
            // ModelOutdated may be raised on a worker thread; the call is marshalled to the UI
            // thread and this invocation returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new ChartControlCollectionAction(RefreshDataSource), (new object[] { dataCollection }));
                return;
            }

            chartControlWinnings.DataSource = dataCollection;
            chartControlWinnings.RefreshData();

            ICollection col = chartControlWinnings.DataSource as ICollection;
            SwiftPlotDiagram diagram = chartControlWinnings.Diagram as SwiftPlotDiagram;

            if (diagram != null)
            {
                // Clearing first keeps repeated refreshes from stacking several count lines.
                diagram.AxisY.ConstantLines.Clear();

                if (chartControlWinnings.Series.Count > 0 && col.Count > 0)
                {
                    // A transparent, unnamed constant line draws nothing on the plot and serves
                    // only as a legend entry; it shows col.Count - 1, so 51 items read 50,
                    // matching the last X label set in UpdateLabels.
                    var tourneyCountLine = new ConstantLine
                    {
                        Color = Color.Transparent,
                        LegendText = string.Format(
                            CultureInfo.CurrentUICulture,
                            "{0}: {1}",
                            LocalizedMessages.SnGOverviewLegendTourneyCount,
                            col.Count - 1),
                        Name = String.Empty,
                        ShowInLegend = true
                    };

                    diagram.AxisY.ConstantLines.Add(tourneyCountLine);
                }
            }

            // Must run after binding so the automatic ranges are computed from the new data;
            // labels then depend on the new item count.
            ResetZoom();
            UpdateLabels();
        }

        /// <summary>
        /// Turns on automatic ranges for both axes, then widens Y by 2% of its span on each side,
        /// e.g. min -100, max 400 gives delta 10 and a range of -110 to 410; a flat series (max
        /// equals min) gets no padding.
        /// </summary>
        private void ResetZoom()
        {
            SwiftPlotDiagram diagram = chartControlWinnings.Diagram as SwiftPlotDiagram;

            if (diagram != null)
            {
                diagram.AxisX.Range.Auto = true;
                diagram.AxisY.Range.Auto = true;

                double max = diagram.AxisY.Range.MaxValueInternal;
                double min = diagram.AxisY.Range.MinValueInternal;
                double delta = (max - min) * 0.02;

                diagram.AxisY.Range.SetInternalMinMaxValues(min - delta, max + delta);
            }
        }

        /// <summary>
        /// Rebuilds the X labels to fit the chart width. maxLabels is the width divided by the
        /// measured width of the item count's text plus 5 pixels, rounded down to a multiple of 10.
        /// E.g. width 800 and 500 items: the text "500" is about 19 px wide, so 800/24 = 33, which
        /// rounds down to 30.
        /// </summary>
        private void UpdateLabels()
        {
            var col = chartControlWinnings.DataSource as ICollection;
            if (col != null && col.Count > 0)
            {
                var diagram = chartControlWinnings.Diagram as SwiftPlotDiagram;
                SizeF stringWidthVal = new SizeF(0f, 0f);
                int maxLabels = col.Count;
                using (Graphics grfx = CreateGraphics())
                {
                    stringWidthVal = grfx.MeasureString(col.Count.ToString(CultureInfo.InvariantCulture), diagram.AxisX.Label.Font);
                    maxLabels = (int)(chartControlWinnings.Width / (stringWidthVal.Width + 5));
                    maxLabels = maxLabels - (maxLabels % 10);
                }
                string label = string.Empty;
                int count = col.Count;
                int step = 1;

                int roundlevel = 0;
                // Everything fits, so step 0 labels every index, shifted by one to read 1..count.
                if (maxLabels >= col.Count)
                {
                    roundlevel = 1;
                    step = 0;
                }
                else
                {
                    roundlevel = 0;
                    // Picks the next power of ten above the points per label: with 500 items and
                    // 30 labels, 16.7 per label gives log10 1.22, floor 1, plus one is 2, so step
                    // 100; for positive maxLabels the step here is at least 10.
                    float pointsPerLabel = (float)col.Count / (float)maxLabels;
                    int position = (int)System.Math.Floor(System.Math.Log10(pointsPerLabel)) + 1;
                    step = (int)System.Math.Pow(10, position);
                }

                diagram.AxisX.CustomLabels.Clear();
                diagram.AxisX.CustomLabels.Add(new CustomAxisLabel("0", "0"));
                for (int i = 0; i < count; i++)
                {
                    if (0 == step || 0 == i % step)
                    {
                        label = (i + roundlevel).ToString(CultureInfo.InvariantCulture);
                        diagram.AxisX.CustomLabels.Add(new CustomAxisLabel(label, label));
                    }
                }
                // Drops the last stepped label when the final index sits within half a step of it,
                // e.g. 451 items: 450 % 100 = 50 <= 50, so "400" is removed before "450" is added;
                // with 500 items 499 % 100 = 99, so "400" stays.
                if (step > 0 && (col.Count - 1) % step <= step / 2)
                {
                    diagram.AxisX.CustomLabels.RemoveAt(diagram.AxisX.CustomLabels.Count - 1);
                }
                label = (col.Count - 1).ToString(CultureInfo.InvariantCulture);
                diagram.AxisX.CustomLabels.Add(new CustomAxisLabel(label, label));
            }
        }

        /// <summary>
        /// Label capacity depends on the chart width, so every resize recomputes the labels.
        /// </summary>
        private void OnChartControlWinningsSizeChanged(object sender, EventArgs e)
        {
            UpdateLabels();
        }
    }
}
