using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LorvoTix.Elephant.Forms;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.NHibernate;
using LorvoTix.Elephant.Poker;
using LorvoTix.Stubs;
using LorvoTix.Tests.Database;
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
            TourneyRepositoryTests.WriteTourney("164328937", new DateTime(2009, 6, 1, 20, 15, 0), 200, 700, Currency.Dollar, "Showdown", "Folds", "SidePotWithAntes");
            TourneyRepositoryTests.WriteTourney("164328999", new DateTime(2009, 7, 2, 19, 0, 0), 300, 0, Currency.Euro);
            // the version feed of the window's check has an older version
            string feed = folder.Write("versions.rss", "<rss version=\"2.0\"><channel><item><title>0.1</title><description>First</description><link>http://127.0.0.1/</link><pubDate>Mon, 01 Jun 2009 20:15:00 GMT</pubDate></item></channel></rss>");
            // the window starts with the filter of the last run: none
            OverviewByPeriodTests.NoFilter().Save();
            IWebProxy previous = WebRequest.DefaultWebProxy;
            using (LocalWebServer server = new LocalWebServer(feed, 0))
            {
                WebRequest.DefaultWebProxy = new WebProxy(server.Address);
                try
                {
                    using (MainForm mainWindow = new MainForm())
                    {
                        mainWindow.Show();

                        GridView[] overviews = mainWindow.Controls.Find("gridControlGeneral", true).Cast<GridControl>().Select(grid => (GridView)grid.MainView).ToArray();
                        Assert.Equal(new[] { 2, 2, 1 }, overviews.Select(view => view.RowCount));
                        Assert.Equal(2, ((ChartControl)mainWindow.Controls.Find("chartControlWinnings", true).Single()).Series.Count);

                        ListBox tourneys = (ListBox)mainWindow.Controls.Find("listBoxTourneys", true).Single();
                        Ui.PumpUntil(() => tourneys.Items.Count == 2);
                        tourneys.SelectedIndex = 0;
                        ListBox hands = (ListBox)mainWindow.Controls.Find("listBoxHands", true).Single();
                        Ui.PumpUntil(() => hands.Items.Count == 3);

                        ((RadioButton)mainWindow.Controls.Find("radioGroup", true).Single().Controls[2]).Checked = true;
                        mainWindow.Close();
                    }
                }
                finally
                {
                    WebRequest.DefaultWebProxy = previous;
                }
            }

            SngDateFilterViewModel saved = new SngDateFilterViewModel();
            saved.Reload();
            Assert.Equal(DateFilterKind.Selection, saved.FilterType);
        }
    }
}
