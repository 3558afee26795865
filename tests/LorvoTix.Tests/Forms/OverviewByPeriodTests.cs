/*
 * Checks the SNG overview by period on five tourneys. It covers the figures per day, month and
 * year, in total and per currency, how rows follow the date filter, and the control that shows the
 * grids, footers and currency tabs and turns a double-clicked period into a filter. The
 * constructor writes the tourneys into a database in a temporary folder, and Dispose clears the
 * shared setting before deleting it. NoFilter is internal because other test classes start from it
 * too. A model shared between view models keeps the rows they show, and a shared summary receives
 * the totals.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using LorvoTix.Elephant.Forms.PresentationModels;
using LorvoTix.Elephant.Forms.Sng;
using LorvoTix.Elephant.Forms.Sng.View;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.NHibernate;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand.Analysis;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;
using LorvoTix.Tests.Database;
using Xunit;

namespace LorvoTix.Tests.Forms
{
    /// <summary>
    /// The SNG overview by period, from tourneys in a database: five tourneys of 42 minutes in
    /// dollars and euros over several days, months and years.
    /// </summary>
    public class OverviewByPeriodTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();

        public OverviewByPeriodTests()
        {
            DatabaseSettings.Default.DatabaseFile = Path.Combine(folder.Path, "Elephant.db");
            // Dollar tourneys 1, 2 and 4 cost 200, 200 and 550 and pay 700 in all; euro tourneys 3
            // and 5 cost 300 each and pay 900.
            TourneyRepositoryTests.WriteTourney("1", new DateTime(2009, 6, 1, 20, 0, 0), 200, 700, Currency.Dollar);
            TourneyRepositoryTests.WriteTourney("2", new DateTime(2009, 6, 1, 22, 0, 0), 200, 0, Currency.Dollar);
            TourneyRepositoryTests.WriteTourney("3", new DateTime(2009, 6, 2, 19, 0, 0), 300, 900, Currency.Euro);
            TourneyRepositoryTests.WriteTourney("4", new DateTime(2009, 7, 15, 18, 0, 0), 550, 0, Currency.Dollar);
            TourneyRepositoryTests.WriteTourney("5", new DateTime(2010, 1, 10, 21, 0, 0), 300, 0, Currency.Euro);
        }

        public void Dispose()
        {
            DatabaseSettings.Default.DatabaseFile = string.Empty;
            folder.Dispose();
        }

        /// <summary>
        /// A new filter view model switched to the kind without bounds; MainFormTests also saves it
        /// as the stored setting.
        /// </summary>
        internal static SngDateFilterViewModel NoFilter()
        {
            SngDateFilterViewModel filter = new SngDateFilterViewModel();
            filter.UserWantsToChangeFilterType(DateFilterKind.NoFilter);
            return filter;
        }

        /// <summary>
        /// Cast fails if a row is of another type.
        /// </summary>
        private static TourneyOverviewStatsPeriod[] Rows(System.Collections.IEnumerable rows)
        {
            return rows.Cast<TourneyOverviewStatsPeriod>().ToArray();
        }

        [Fact]
        public void TheFiguresOfEachPeriodAreComputedPerCurrencyAndInAll()
        {
            SngDateFilterViewModel filter = NoFilter();
            TourneyOverviewStatsSummary summary = new TourneyOverviewStatsSummary();
            OverviewByPeriodModel model = new OverviewByPeriodModel();

            OverviewByPeriodViewModel days = new OverviewByPeriodViewModel(filter, AnalysisTypeByPeriod.Day, model, summary);
            TourneyOverviewStatsPeriod[] general = Rows(days.DataCollection);
            // Tourneys 1 and 2 share 1 June 2009, so four days hold five tourneys.
            Assert.Equal(new[] { new DateTime(2009, 6, 1), new DateTime(2009, 6, 2), new DateTime(2009, 7, 15), new DateTime(2010, 1, 10) }, general.Select(row => row.Period));
            Assert.Equal(new[] { 2, 1, 1, 1 }, general.Select(row => row.TourneyCount));
            // Only tourneys with a payout count as in the money: on 1 June one of two, so 50 %.
            Assert.Equal(new[] { 50.0, 100.0, 0.0, 0.0 }, general.Select(row => row.InTheMoneyTourneyPercentage));
            Assert.Equal(TimeSpan.FromMinutes(42), general[0].DurationAverage);
            TourneyOverviewStatsPeriod dollarsOnFirstDay = Rows(days.CurrencyDataCollection).First();
            // Dollars on 1 June: 700 paid less two buy-ins of 200 gives 300, and 300 / 400 is the
            // 75 % return.
            Assert.Equal(new MoneyAmount(Currency.Dollar, 300), dollarsOnFirstDay.Winnings);
            Assert.Equal(75.0, dollarsOnFirstDay.RoiPercentage);
            // Money per hour: 300 becomes 3.0, and two tourneys of 42 minutes take 84 minutes, or
            // 1.4 hours, so the rate is 3.0 / 1.4 ≈ 2.142857, compared to six decimals.
            Assert.Equal(3.0 / 1.4, dollarsOnFirstDay.MoneyPerHour, 6);
            // The view model shows the very row objects that the model keeps per day.
            Assert.Same(model.StatsPerDay.First(), general[0]);

            TourneyOverviewStatsPeriod[] months = Rows(new OverviewByPeriodViewModel(filter, AnalysisTypeByPeriod.Month, model, summary).CurrencyDataCollection);
            // Each month and currency with tourneys gives one row; July 2009 has no euro row and
            // January 2010 no dollar row.
            Assert.Equal(new[] { "2009-06 Dollar 300", "2009-06 Euro 600", "2009-07 Dollar -550", "2010-01 Euro -300" },
                months.Select(row => string.Format("{0:yyyy-MM} {1} {2}", row.Period, row.Currency, row.Winnings.Amount)));
            // All four 2009 tourneys fall in one year, tourney 5 in 2010.
            Assert.Equal(new[] { 4, 1 }, Rows(new OverviewByPeriodViewModel(filter, AnalysisTypeByPeriod.Year, model, summary).DataCollection).Select(row => row.TourneyCount));

            // Currency.None holds the totals over both currencies: two of five tourneys paid out,
            // 40 %.
            Assert.Equal(5, summary[Currency.None].TourneyCount);
            Assert.Equal(40.0, summary[Currency.None].InTheMoneyTourneyPercentage);
            // Dollars: 700 paid on 950 of buy-ins gives (700 − 950) / 950, about −26.3 %; euros:
            // 900 on 600 gives 50 %.
            Assert.Equal(100.0 * (700 - 950) / 950, summary[Currency.Dollar].RoiPercentage, 6);
            Assert.Equal(50.0, summary[Currency.Euro].RoiPercentage);
        }

        [Fact]
        public void TheRowsFollowTheDateFilter()
        {
            SngDateFilterViewModel filter = NoFilter();
            OverviewByPeriodViewModel days = new OverviewByPeriodViewModel(filter, AnalysisTypeByPeriod.Day, new OverviewByPeriodModel(), new TourneyOverviewStatsSummary());
            Assert.Equal(4, Rows(days.DataCollection).Length);
            bool outdated = false;
            // Subscribed after the first read, so only the filter change below can set the flag.
            days.ModelOutdated += delegate { outdated = true; };

            // Any day of June 2009 selects the whole month, leaving tourneys 1 to 3 on two days.
            filter.UserWantsToSetSelectionFilter(new DateTime(2009, 6, 10), FilterDuration.Month);

            Assert.True(outdated);
            Assert.Equal(new[] { new DateTime(2009, 6, 1), new DateTime(2009, 6, 2) }, Rows(days.DataCollection).Select(row => row.Period));
            Assert.Equal(new[] { Currency.Dollar, Currency.Euro }, Rows(days.CurrencyDataCollection).Select(row => row.Currency).ToArray());
        }
    
        private static GridView ViewOf(Control control, string gridControlName)
        {
            // MainView is cast to GridView; the name must be unique in the control tree.
            return (GridView)((GridControl)control.Controls.Find(gridControlName, true).Single()).MainView;
        }

        /// <summary>
        /// The text a cell of a shown row shows.
        /// </summary>
        private static object Shown(Control control, string gridControlName, int row, string fieldName)
        {
            // Reads from the DataGridView inside the grid control, whose columns carry their
            // GridColumn in Tag; FormattedValue is what the cell displays after the column's
            // formatting.
            DataGridView grid = control.Controls.Find(gridControlName, true).Single().Controls.OfType<DataGridView>().Single();
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Single(cell => ((GridColumn)cell.OwningColumn.Tag).FieldName == fieldName).FormattedValue;
        }

        /// <summary>
        /// The value a column's footer shows.
        /// </summary>
        private static object Footer(GridView view, string fieldName)
        {
            GridColumnSummaryItem summaryItem = view.Columns[fieldName].SummaryItem;
            // SummaryValue is not public, so it is read by reflection; it is the value the footer
            // shows.
            return typeof(GridColumnSummaryItem).GetProperty("SummaryValue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summaryItem, null);
        }

        /// <summary>
        /// Double-clicks the first cell of a shown row, as the mouse does.
        /// </summary>
        private static void DoubleClickRow(Control control, string gridControlName, int row)
        {
            DataGridView grid = control.Controls.Find(gridControlName, true).Single().Controls.OfType<DataGridView>().Single();
            // The rectangle of the row's first cell; the click lands 5 pixels inside its top-left
            // corner, so the row must be on screen.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0);
            // OnMouseDoubleClick is protected, so it is invoked by reflection to raise the
            // double-click as a mouse would.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
        }

        [Fact]
        public void TheControlShowsTheRowsAndTotalsHidesAnEmptyCurrencyAndFiltersADoubleClickedPeriod()
        {
            SngDateFilterViewModel filter = NoFilter();
            TourneyOverviewStatsSummary summary = new TourneyOverviewStatsSummary();
            OverviewByPeriodViewModel months = new OverviewByPeriodViewModel(filter, AnalysisTypeByPeriod.Month, new OverviewByPeriodModel(), summary);
            using (Form mainWindow = new Form { Size = new System.Drawing.Size(800, 500) })
            using (SngOverviewByPeriodControl control = new SngOverviewByPeriodControl { Dock = DockStyle.Fill })
            {
                mainWindow.Controls.Add(control);
                mainWindow.Show();
                control.AssignViewModel(months, AnalysisTypeByPeriod.Month, filter, summary);
                control.AssignPresentationModel(new SngOverviewByPeriodPresentationModel());

                GridView general = ViewOf(control, "gridControlGeneral");
                // Three months have tourneys: June 2009, July 2009 and January 2010.
                Assert.Equal(3, general.RowCount);
                // The period cell shows the month in the current UI culture's year-month pattern.
                Assert.Equal(new DateTime(2009, 6, 1).ToString(CultureInfo.CurrentUICulture.DateTimeFormat.YearMonthPattern), Shown(control, "gridControlGeneral", 0, "Period"));
                // Convert accepts whatever numeric type the count footer holds.
                Assert.Equal(5.0, Convert.ToDouble(Footer(general, "TourneyCount")));
                Assert.Equal(40.0, Footer(general, "InTheMoneyTourneyPercentage"));
                GridView dollars = ViewOf(control, "gridControlDollar");
                Assert.Equal(2, dollars.RowCount);
                // The dollar footer sums June's 300 and July's −550.
                Assert.Equal(new MoneyAmount(Currency.Dollar, 300 - 550), Footer(dollars, "Winnings"));
                Assert.Equal(new MoneyAmount(Currency.Dollar, 300).ToHumanReadableString(), Shown(control, "gridControlDollar", 0, "Winnings"));
                XtraTabPage euroTab = (XtraTabPage)control.Controls.Find("EuroTabPage", true).Single();
                // The euro tab is shown while euro tourneys are in the rows.
                Assert.True(euroTab.PageVisible);

                // July 2009 holds only dollar tourney 4, so one row remains and the empty euro tab
                // is hidden.
                filter.UserWantsToSetSelectionFilter(new DateTime(2009, 7, 1), FilterDuration.Month);
                Assert.Equal(1, general.RowCount);
                Assert.False(euroTab.PageVisible);

                filter.UserWantsToChangeFilterType(DateFilterKind.NoFilter);
                Assert.True(euroTab.PageVisible);
                // The third row is January 2010; double-clicking it selects that whole month as
                // the filter.
                DoubleClickRow(control, "gridControlGeneral", 2);
                Assert.Equal(DateFilterKind.Selection, filter.FilterType);
                Assert.Equal(FilterDuration.Month, filter.SelectionDuration);
                Assert.Equal(new DateTime(2010, 1, 1), ((LorvoTix.Elephant.PokerHand.Analysis.Filter.DateFilter)filter.CurrentFilter).Start);
            }
        }
    }
}
