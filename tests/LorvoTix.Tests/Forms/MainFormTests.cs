/*
 * Drives the whole main window over a database with two tourneys. It checks the overview grids and
 * chart, the tourney and hand lists, the hand detail buttons, the overview filter and display
 * buttons, the chart export, and the filter setting saved when the window closes. The constructor
 * and Dispose point the shared database setting at a temporary file and clear it again. The window
 * starts from the saved filter, so an empty filter is saved before it is created. That setting is
 * read back only after the window is disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Xsl;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LorvoTix.Elephant.Forms;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.Forms.Sng;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.Forms.Sng.View;
using LorvoTix.Elephant.NHibernate;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Tests.Database;
using LorvoTix.Utility.View;
using Xunit;

namespace LorvoTix.Tests.Forms
{
    public class MainFormTests : IDisposable
    {
        private readonly TempFolder folder = new TempFolder();

        public MainFormTests()
        {
            DatabaseSettings.Default.DatabaseFile = Path.Combine(folder.Path, "Elephant.db");
        }

        public void Dispose()
        {
            DatabaseSettings.Default.DatabaseFile = string.Empty;
            folder.Dispose();
        }

        [Fact]
        public void TheMainWindowShowsItsPagesWithDataAndSavesItsSettingsOnClose()
        {
            // The first tourney carries three parsed hands and the second none; they fall on two
            // days, in two months, in one year and in two currencies.
            TourneyRepositoryTests.WriteTourney("164328937", new DateTime(2009, 6, 1, 20, 15, 0), 200, 700, Currency.Dollar, "Showdown", "Folds", "SidePotWithAntes");
            TourneyRepositoryTests.WriteTourney("164328999", new DateTime(2009, 7, 2, 19, 0, 0), 300, 0, Currency.Euro);
            // the window starts with the filter of the last run: none
            OverviewByPeriodTests.NoFilter().Save();
            string exported = Path.Combine(folder.Path, "bankroll.png");
            // The export dialog opens on this file name, so the chart export writes into the test
            // folder.
            new CharExportSettings("BankrollChartOverviewExport") { LastExportFileName = exported }.Save();
            ViewHasToDisplayNotificationOptions notified = null;
            EventHandler<ViewHasToDisplayNotificationEventArgs> notify = (sender, e) => notified = e.Options;
            // The event is static; the finally block detaches the handler whatever the test does.
            AlertWindowNotification.ViewHasToDisplayNotification += notify;
            try
            {
                using (MainForm mainWindow = new MainForm())
                {
                    mainWindow.Show();

                    GridView[] overviews = mainWindow.Controls.Find("gridControlGeneral", true).Cast<GridControl>().Select(grid => (GridView)grid.MainView).ToArray();
                    // The grids named gridControlGeneral hold one row per period with tourneys:
                    // two days, two months, one year, in the order the controls are found.
                    Assert.Equal(new[] { 2, 2, 1 }, overviews.Select(view => view.RowCount));
                    // One series per currency.
                    Assert.Equal(2, ((ChartControl)mainWindow.Controls.Find("chartControlWinnings", true).Single()).Series.Count);

                    ListBox tourneys = (ListBox)mainWindow.Controls.Find("listBoxTourneys", true).Single();
                    // The lists fill while window messages are pumped, so the test waits for their
                    // counts rather than reading them at once.
                    Ui.PumpUntil(() => tourneys.Items.Count == 2);
                    tourneys.SelectedIndex = 0;
                    ListBox hands = (ListBox)mainWindow.Controls.Find("listBoxHands", true).Single();
                    Ui.PumpUntil(() => hands.Items.Count == 3);

                    // the Details' buttons; Mono's browser keeps no text, so the hand is put through the view's stylesheet
                    TourneyDetailViewModel details = (TourneyDetailViewModel)typeof(MainForm).GetField("tourneyDetailViewModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainWindow);
                    Control handView = mainWindow.Controls.Find("handDetailsView", true).Single();
                    // Both the view model and the stylesheet are private fields read by
                    // reflection; shown re-runs the hand view's current stylesheet on each call,
                    // so it reflects the last button pressed.
                    Func<string> shown = () =>
                    {
                        StringWriter html = new StringWriter();
                        ((XslCompiledTransform)typeof(HandDetailsView).GetField("xslt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handView)).Transform(details.CurrentHand.ToXml().CreateReader(), null, html);
                        return html.ToString();
                    };
                    hands.SelectedIndex = 2;
                    // Pumps messages until the selected hand has become the current hand.
                    Ui.PumpUntil(() => details.CurrentHand != null);
                    // The raw button swaps in a stylesheet that shows the hand history text, the
                    // formatted one a stylesheet with street headings.
                    Ui.Click(mainWindow, "simpleButtonRaw");
                    Assert.Contains("<pre>PokerStars Hand", shown());
                    Ui.Click(mainWindow, "simpleButtonFormatted");
                    Assert.Contains(LocalizedMessages.SngDetailsPreflop, shown());
                    // Exporting for the forum puts BBCode on the clipboard and raises a
                    // notification linking to the hand evaluation page.
                    Ui.Click(mainWindow, "simpleButtonExportHandToForum");
                    Assert.StartsWith("[b]Hold'em No-Limit[/b]", Clipboard.GetText());
                    Assert.Equal(new Uri(LocalizedUri.SngHandEvaluationUrl), notified.ClickUrl);

                    // the Overview's buttons
                    Control filterRow = mainWindow.Controls.Find("groupControlFilter", true).Single();
                    foreach (string period in new[] { "Day", "Week", "Month", "Year" })
                    {
                        // Each period button sets a range of one unit back from today, as the
                        // summary text with {0} as 1 shows; the 2009 tourneys lie outside every
                        // such range, so the day grid empties.
                        Ui.Click(mainWindow, "simpleButton" + period);
                        Assert.Equal(LocalizedMessages.ResourceManager.GetString("DateFilterKindRange" + period).Replace("{0}", "1"), filterRow.Text);
                        Assert.Equal(0, overviews[0].RowCount);
                    }

                    // Toggling the filter off brings back both day rows.
                    Ui.Click(mainWindow, "checkButtonUseFilter");
                    Assert.Equal(2, overviews[0].RowCount);
                    Ui.Click(mainWindow, "simpleButtonShowOnlyBankroll");
                    Assert.False(overviews[0].GridControl.Visible);
                    Ui.Click(mainWindow, "simpleButtonShowAll");
                    Assert.True(overviews[0].GridControl.Visible);
                    // The export dialog's accept button is clicked once it is shown, which writes
                    // the file named in the saved settings.
                    Ui.WhenShown<Form>(dialog => dialog.AcceptButton.PerformClick(), 2);
                    Ui.Click(mainWindow, "simpleButtonExportGraph");
                    Assert.True(File.Exists(exported));
                    Assert.Equal(new Uri(exported), notified.ClickUrl);

                    ((RadioButton)mainWindow.Controls.Find("radioGroup", true).Single().Controls[2]).Checked = true;
                    mainWindow.Close();
                }
            }
            finally
            {
                AlertWindowNotification.ViewHasToDisplayNotification -= notify;
            }

            // Reload reads the settings the window saved on close.
            SngDateFilterViewModel saved = new SngDateFilterViewModel();
            saved.Reload();
            Assert.Equal(DateFilterKind.Selection, saved.FilterType);
        }
    }
}
