/*
 * Checks the SNG bankroll chart against tourneys written to a database in a temporary folder: the
 * view model's points, the chart's series, legend and axis labels, its PNG export and its text
 * when empty. The constructor points the shared database setting at a file in the folder, and
 * Dispose clears the setting before deleting the folder, so each test runs on its own file. Tests
 * that need data call WriteTourneys first. Chart builds the control the same way for each display
 * test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using LorvoTix.Elephant.Forms.Controls;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.Forms.Sng;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.Forms.Sng.View;
using LorvoTix.Elephant.NHibernate;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;
using LorvoTix.Tests.Database;
using LorvoTix.Utility.View;
using Xunit;

namespace LorvoTix.Tests.Forms
{
    /// <summary>
    /// The bankroll chart of the SNG overview, from tourneys in a database.
    /// </summary>
    public class BankrollChartTests : IDisposable
    {
        /// <summary>
        /// Disposed in Dispose, after the database setting no longer names a file inside it.
        /// </summary>
        private readonly TempFolder folder = new TempFolder();

        public BankrollChartTests()
        {
            DatabaseSettings.Default.DatabaseFile = Path.Combine(folder.Path, "Elephant.db");
        }

        public void Dispose()
        {
            DatabaseSettings.Default.DatabaseFile = string.Empty;
            folder.Dispose();
        }

        /// <summary>
        /// Four tourneys, each with a buy-in and a payout: three in dollars and one in euros, three
        /// in June 2009 and one in July 2009, the last in dollars with no payout.
        /// </summary>
        private static void WriteTourneys()
        {
            TourneyRepositoryTests.WriteTourney("1", new DateTime(2009, 6, 1, 20, 0, 0), 200, 700, Currency.Dollar);
            TourneyRepositoryTests.WriteTourney("2", new DateTime(2009, 6, 1, 22, 0, 0), 200, 0, Currency.Dollar);
            TourneyRepositoryTests.WriteTourney("3", new DateTime(2009, 6, 2, 19, 0, 0), 300, 900, Currency.Euro);
            TourneyRepositoryTests.WriteTourney("4", new DateTime(2009, 7, 15, 18, 0, 0), 550, 0, Currency.Dollar);
        }

        /// <summary>
        /// The chart as the main window sets it up.
        /// </summary>
        private static BankrollChartControl Chart(SngDateFilterViewModel filter)
        {
            BankrollChartControl chart = new BankrollChartControl { Dock = DockStyle.Fill };
            // The chart's argument is each point's TourneyNumber and its value the running Total,
            // and one series is made per Currency, which is why two currencies give two series.
            chart.Configure(new ChartControlConfiguration { ArgumentDataMember = "TourneyNumber", ValueDataMember = "Total", SeriesDataMember = "Currency", ArgumentScaleType = ScaleType.Numerical });
            chart.AssignViewModel(new OverviewBankrollViewModel(filter), filter);
            return chart;
        }

        [Fact]
        public void TheCurveRunsThroughTheTourneysInTheFilter()
        {
            WriteTourneys();
            SngDateFilterViewModel filter = OverviewByPeriodTests.NoFilter();
            OverviewBankrollViewModel viewModel = new OverviewBankrollViewModel(filter);

            // Expected totals are net winnings divided by 100, running on per currency: tourney 1
            // gives 700 − 200 = 500, so 5; tourney 2 loses 200, so 3; tourney 3 starts the euro
            // total at 6; tourney 4 takes dollars from 3 to 3 − 5.5 = −2.5. Numbers run across
            // both currencies after a single starting point 0 at 0.
            TourneyOverviewBankrollPoint[] points = viewModel.DataCollection.Cast<TourneyOverviewBankrollPoint>().ToArray();
            Assert.Equal(new[] { "0 Dollar 0", "1 Dollar 5", "2 Dollar 3", "3 Euro 6", "4 Dollar -2.5" }, points.Select(p => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2}", p.TourneyNumber, p.Currency, p.Total)));

            // Selecting July 2009 leaves only tourney 4, so the curve restarts at 0 and ends at
            // −5.5, and the view model reports itself outdated.
            filter.UserWantsToSetSelectionFilter(new DateTime(2009, 7, 1), FilterDuration.Month);
            Assert.True(viewModel.IsModelOutdated);
            Assert.Equal(new[] { 0.0, -5.5 }, viewModel.DataCollection.Cast<TourneyOverviewBankrollPoint>().Select(p => p.Total));
        }

        [Fact]
        public void TheChartShowsTheSeriesAndLegendAndExportsAPng()
        {
            WriteTourneys();
            string exported = Path.Combine(Directory.CreateDirectory(Path.Combine(folder.Path, "export")).FullName, "bankroll.png");
            // The export dialog starts from the last saved file name, so saving it here makes the
            // export land in the test folder.
            new CharExportSettings("BankrollChartOverviewExport") { LastExportFileName = exported }.Save();
            ViewHasToDisplayNotificationOptions notified = null;
            // The notification event is static, so the handler is removed in the finally block
            // rather than left attached for later tests.
            EventHandler<ViewHasToDisplayNotificationEventArgs> notify = (sender, e) => notified = e.Options;
            AlertWindowNotification.ViewHasToDisplayNotification += notify;
            try
            {
                using (Form mainWindow = new Form { Size = new Size(800, 500) })
                {
                    BankrollChartControl chart = Chart(OverviewByPeriodTests.NoFilter());
                    mainWindow.Controls.Add(chart);
                    mainWindow.Show();

                    // Find searches all nested controls; Single fails if the name is missing or
                    // used twice.
                    ChartControl chartControl = (ChartControl)chart.Controls.Find("chartControlWinnings", true).Single();
                    // Two series, one for dollars and one for euros.
                    Assert.Equal(2, chartControl.Series.Count);
                    SwiftPlotDiagram diagram = (SwiftPlotDiagram)chartControl.Diagram;
                    // The constant line's legend counts all four tourneys.
                    Assert.Equal(LocalizedMessages.SnGOverviewLegendTourneyCount + ": 4", diagram.AxisY.ConstantLines.Cast<ConstantLine>().Single().LegendText);
                    Assert.Equal("4", diagram.AxisX.CustomLabels.Cast<CustomAxisLabel>().Last().Name);

                    // Registers, before the export opens its dialog, a click on that dialog's Save
                    // button; the ampersand of a mnemonic is stripped before the text is compared.
                    Ui.WhenShown<Form>(dialog => Descendants(dialog).OfType<Button>().First(button => button.Text.Replace("&", string.Empty) == "Save").PerformClick(), 2);
                    chart.ExportChart();
                }

                using (Image png = Image.FromFile(exported))
                {
                    // The exported image is 1200 by 600, not the size of the 800 by 500 window.
                    Assert.Equal(new Size(1200, 600), png.Size);
                }

                // After the export, the notification links to the written file.
                Assert.Equal(new Uri(exported), notified.ClickUrl);
            }
            finally
            {
                AlertWindowNotification.ViewHasToDisplayNotification -= notify;
            }
        }

        [Fact]
        public void WithoutTourneysTheChartShowsItsEmptyText()
        {
            // No tourneys are written here, so the database in the folder holds none.
            using (Form mainWindow = new Form())
            {
                BankrollChartControl chart = Chart(OverviewByPeriodTests.NoFilter());
                mainWindow.Controls.Add(chart);
                mainWindow.Show();

                ChartControl chartControl = (ChartControl)chart.Controls.Find("chartControlWinnings", true).Single();
                Assert.Empty(chartControl.Series);
                Assert.Equal(LocalizedMessages.SngEmptyBankroll, chartControl.EmptyChartText.Text);
            }
        }

        /// <summary>
        /// Yields every control below the given one, depth first, each child before its own
        /// children; the given control itself is not included.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
