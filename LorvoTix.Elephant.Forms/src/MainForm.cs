/*
 * Builds the main window in code and connects its views to the view models on load.
 * InitializeComponent creates the tab pages and button rows, and tags each overview page with its
 * period type. OnLoad reads those tags to give each overview control its own view model; all three
 * share one date filter, one overview model and one summary. OnShown starts loading the tourneys,
 * which come back through the AllTourneys property change. OnFormClosing saves the settings and
 * releases the handlers that OnLoad registered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using LorvoTix.Elephant.Database;
using LorvoTix.Elephant.Forms.Controls;
using LorvoTix.Elephant.Forms.Controls.View;
using LorvoTix.Elephant.Forms.PresentationModels;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.Forms.Sng;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.Forms.Sng.View;
using LorvoTix.Elephant.NHibernate.View;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Analysis;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;
using LorvoTix.Utility.Settings;
using LorvoTix.Utility.VersionUpdate;
using LorvoTix.Utility.VersionUpdate.View;
using LorvoTix.Utility.View;

namespace LorvoTix.Elephant.Forms
{
    /// <summary>
    /// The main window: the Tournament page, with the SNG overview (its row of filter, export and
    /// screen mode buttons, date filter, the overviews by day, month and year beside the bankroll
    /// chart) and the tourney details (hand view buttons, tourney list, tourney, hand).
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly SngDateFilterViewModel dateFilterViewModel = new SngDateFilterViewModel();
        private readonly TourneyDetailViewModel tourneyDetailViewModel = new TourneyDetailViewModel();
        /// <summary>
        /// Every view model that reads the database; all are marked outdated after the database
        /// dialog switches to another file.
        /// </summary>
        private readonly List<IOutdatedViewModel> databaseViewModels = new List<IOutdatedViewModel>();
        /// <summary>
        /// Kept so OnFormClosing can dispose this handler.
        /// </summary>
        private DatabaseErrorEventHandler databaseErrorEventHandler;
        /// <summary>
        /// Kept as a field so the same delegate can be removed from the static event when the form
        /// closes.
        /// </summary>
        private EventHandler<ViewHasToDisplayNotificationEventArgs> showAlert;
        private VersionUpdateViewModel versionUpdateViewModel;

        private XtraTabControl mainPages;
        private GroupControl groupControlFilter;
        private CheckButton checkButtonUseFilter;
        private SngDateFilterView sngDateFilterView;
        private XtraTabControl overviewTabs;
        /// <summary>
        /// Each page's Tag is an AnalysisTypeByPeriod, and its first control is an
        /// SngOverviewByPeriodControl; OnLoad depends on both.
        /// </summary>
        private XtraTabPage[] periodPages;
        private SplitContainerControl overviewSplit;
        private BankrollChartControl bankrollChartControl;
        private ListBox listBoxTourneys;
        private TourneyInfoView tourneyInfoView;
        private HandDetailsView handDetailsView;

        public MainForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The tourneys load asynchronously, so the list is filled later on the UI thread
            // through BeginInvoke.
            tourneyDetailViewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "AllTourneys")
                {
                    BeginInvoke(new Action(ShowTourneys));
                }
            };
            var databaseManagementDialog = new DatabaseManagementDialog(this);
            databaseManagementDialog.FormClosed += OnDatabaseManagementDialogClosed;
            databaseErrorEventHandler = new DatabaseErrorEventHandler(this, databaseManagementDialog);
            showAlert = (sender, args) => DevXPressAlertWindow.Show(this, args);
            AlertWindowNotification.ViewHasToDisplayNotification += showAlert;

            databaseViewModels.Add(tourneyDetailViewModel);
            // The stored filter is read before the view and the caption show it.
            dateFilterViewModel.Reload();
            sngDateFilterView.SetViewModel(dateFilterViewModel);
            ShowFilterState();
            dateFilterViewModel.PropertyChanged += (sender, args) => ShowFilterState();

            // one presentation model keeps the chosen currency tab of all three overviews
            var presentationModel = new SngOverviewByPeriodPresentationModel();
            var model = new OverviewByPeriodModel();
            var summary = new TourneyOverviewStatsSummary();
            // Each period view model fills its own period's collection in the shared model, and
            // refreshes the shared summary from the same tourneys.
            foreach (XtraTabPage page in periodPages)
            {
                var periodType = (AnalysisTypeByPeriod)page.Tag;
                var control = (SngOverviewByPeriodControl)page.Controls[0];
                var viewModel = new OverviewByPeriodViewModel(dateFilterViewModel, periodType, model, summary);
                databaseViewModels.Add(viewModel);
                control.AssignViewModel(viewModel, periodType, dateFilterViewModel, summary);
                control.AssignPresentationModel(presentationModel);
            }

            // One series per currency, with the running total plotted over the tourney number on a
            // numeric axis.
            bankrollChartControl.Configure(new ChartControlConfiguration
            {
                ArgumentDataMember = "TourneyNumber",
                ValueDataMember = "Total",
                SeriesDataMember = "Currency",
                ArgumentScaleType = ScaleType.Numerical
            });
            var bankrollViewModel = new OverviewBankrollViewModel(dateFilterViewModel);
            databaseViewModels.Add(bankrollViewModel);
            bankrollChartControl.AssignViewModel(bankrollViewModel, dateFilterViewModel);

            tourneyInfoView.SetViewModel(tourneyDetailViewModel);
            handDetailsView.SetViewModel(tourneyDetailViewModel);

            // Created here because OnShown uses it, and OnShown runs after OnLoad.
            versionUpdateViewModel = new VersionUpdateViewModel(
                new Uri(LocalizedUri.VersionHistoryUrl),
                Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                new VersionUpdateView(this));
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // the splitter is placed once the window has its size
            var splitterPosition = new DevXPressSplitContainerControlSettingsPersistence("SngOverviewSplitter", overviewSplit, 260);
            overviewSplit.SplitterPosition = splitterPosition.SplitterPosition;
            // Loading starts only once the window is visible; the result arrives through the
            // AllTourneys handler from OnLoad.
            tourneyDetailViewModel.AppWantsToRetrieveAllTourneysAsync();
            versionUpdateViewModel.AppWantsToCheckForNewVersionInBackground();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The settings are saved before the handlers and the tourney view model are released.
            base.OnFormClosing(e);
            SettingsPersistenceRepository.Save();
            dateFilterViewModel.Save();
            AlertWindowNotification.ViewHasToDisplayNotification -= showAlert;
            databaseErrorEventHandler.Dispose();
            tourneyDetailViewModel.Dispose();
        }

        /// <summary>
        /// Once the database dialog has switched to a working file, the views that read the
        /// database load again from it.
        /// </summary>
        private void OnDatabaseManagementDialogClosed(object sender, FormClosedEventArgs e)
        {
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // For view models based on OutdatedViewModel, setting the flag raises
                // ModelOutdated, so the views read again. The tourney list has its own load, so it
                // is asked for again here.
                databaseViewModels.ForEach(viewModel => viewModel.IsModelOutdated = true);
                tourneyDetailViewModel.AppWantsToRetrieveAllTourneysAsync();
            }
        }

        /// <summary>
        /// The row of filter buttons is captioned with the filter's summary, and its Use filter
        /// button is down while the filter is enabled.
        /// </summary>
        private void ShowFilterState()
        {
            groupControlFilter.Text = dateFilterViewModel.Summary;
            checkButtonUseFilter.Checked = dateFilterViewModel.Enabled;
        }

        private void ShowScreenMode(SngOverviewScreenMode mode)
        {
            // BankrollOnly keeps only Panel2, the chart; any other mode shows both panels.
            overviewSplit.PanelVisibility = mode == SngOverviewScreenMode.BankrollOnly ? SplitPanelVisibility.Panel2 : SplitPanelVisibility.Both;
        }

        private void ShowTourneys()
        {
            // The list is cleared first, so a null AllTourneys leaves it empty.
            listBoxTourneys.Items.Clear();
            if (tourneyDetailViewModel.AllTourneys != null)
            {
                listBoxTourneys.Items.AddRange(tourneyDetailViewModel.AllTourneys.Cast<object>().ToArray());
            }
        }

        private void OnListBoxTourneysSelectedIndexChanged(object sender, EventArgs e)
        {
            // When no item is selected, null is passed.
            tourneyDetailViewModel.UserWantsToSeeTourneyDetails(listBoxTourneys.SelectedItem as Tourney);
        }

        /// <summary>
        /// A tourney is listed by its start, buy-in and payout.
        /// </summary>
        private void OnListBoxTourneysFormat(object sender, ListControlConvertEventArgs e)
        {
            var tourney = (Tourney)e.ListItem;
            // The "g" format gives the short date and short time of the current culture.
            e.Value = string.Format(CultureInfo.CurrentCulture, "{0:g}  {1}  {2}", tourney.TimeOfFirstHandLocal, tourney.BuyIn.ToHumanReadableString(), tourney.Payout.ToHumanReadableString());
        }

        private static XtraTabPage Page(string name, string text, object contextId, params Control[] controls)
        {
            // The Tag carries the context id; the period pages use it for their
            // AnalysisTypeByPeriod.
            var page = new XtraTabPage { Name = name, Text = text, Tag = contextId };
            page.Controls.AddRange(controls);
            return page;
        }

        /// <summary>
        /// A button whose text and tool tip are the title and the content of its super tip text.
        /// </summary>
        private static SimpleButton Button(SimpleButton button, string name, string superTip, EventHandler click)
        {
            button.Name = name;
            // The caption is the text before the first '/', for example "Day/…" gives "Day"; text
            // with no '/' is used whole.
            button.Text = superTip.Split('/')[0];
            button.SetSuperTip(superTip);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// A row of buttons, left to right, as wide as their texts.
        /// </summary>
        private static GroupControl Row(string name, params SimpleButton[] buttons)
        {
            var row = new GroupControl { Name = name, Dock = DockStyle.Top, Height = 54 };
            int left = 8;
            foreach (SimpleButton button in buttons)
            {
                // Each button is its text width plus 24 wide. For example, at left 8 with a text
                // width of 50, it spans 8 to 82, and the next button starts at 88.
                button.Bounds = new Rectangle(left, 20, TextRenderer.MeasureText(button.Text, button.Font).Width + 24, 26);
                left = button.Right + 6;
                row.Controls.Add(button);
            }
            return row;
        }

        /// <summary>
        /// Layout is suspended while the controls are built. WinForms docks the last added control
        /// first, so the fill control is listed first in each AddRange. On the overview page the
        /// button row docks at the top, the date filter below it, and the split fills the rest. On
        /// the details page the hand buttons dock at the top, the tourney list and tourney info at
        /// the left, and the hand details fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            sngDateFilterView = new SngDateFilterView { Name = "sngDateFilterView", Dock = DockStyle.Top };
            overviewTabs = new XtraTabControl { Name = "overviewTabs", Dock = DockStyle.Fill };
            periodPages = new[]
            {
                Page("dayTabPage", LocalizedMessages.GridColumnDay, AnalysisTypeByPeriod.Day, new SngOverviewByPeriodControl { Dock = DockStyle.Fill }),
                Page("monthTabPage", LocalizedMessages.GridColumnMonth, AnalysisTypeByPeriod.Month, new SngOverviewByPeriodControl { Dock = DockStyle.Fill }),
                Page("yearTabPage", LocalizedMessages.GridColumnYear, AnalysisTypeByPeriod.Year, new SngOverviewByPeriodControl { Dock = DockStyle.Fill })
            };
            overviewTabs.TabPages.AddRange(periodPages);
            bankrollChartControl = new BankrollChartControl { Name = "bankrollChartControl", Dock = DockStyle.Fill };
            overviewSplit = new SplitContainerControl { Name = "overviewSplit", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            overviewSplit.Panel1.Controls.Add(overviewTabs);
            overviewSplit.Panel2.Controls.Add(bankrollChartControl);

            checkButtonUseFilter = new CheckButton();
            checkButtonUseFilter.CheckedChanged += (sender, e) => dateFilterViewModel.UserWantsToEnableFilter(checkButtonUseFilter.Checked);
            groupControlFilter = Row(
                "groupControlFilter",
                Button(new SimpleButton(), "simpleButtonDateFilter", LocalizedMessages.SuperTip_DateFilterDropdown, (sender, e) => sngDateFilterView.Visible = !sngDateFilterView.Visible),
                Button(checkButtonUseFilter, "checkButtonUseFilter", LocalizedMessages.SuperTip_UseFilterButton, null),
                Button(new SimpleButton(), "simpleButtonDay", LocalizedMessages.SuperTip_DayDirectFilterButton, (sender, e) => dateFilterViewModel.UserWantsToSetRangeFilter(1, FilterDuration.Day)),
                Button(new SimpleButton(), "simpleButtonWeek", LocalizedMessages.SuperTip_WeekDirectFilterButton, (sender, e) => dateFilterViewModel.UserWantsToSetRangeFilter(1, FilterDuration.Week)),
                Button(new SimpleButton(), "simpleButtonMonth", LocalizedMessages.SuperTip_MonthDirectFilterButton, (sender, e) => dateFilterViewModel.UserWantsToSetRangeFilter(1, FilterDuration.Month)),
                Button(new SimpleButton(), "simpleButtonYear", LocalizedMessages.SuperTip_YearDirectFilterButton, (sender, e) => dateFilterViewModel.UserWantsToSetRangeFilter(1, FilterDuration.Year)),
                Button(new SimpleButton(), "simpleButtonExportGraph", LocalizedMessages.SuperTip_ExportGraphButton, (sender, e) => bankrollChartControl.ExportChart()),
                Button(new SimpleButton(), "simpleButtonShowOnlyBankroll", LocalizedMessages.SuperTip_ShowOnlyBankrollButton, (sender, e) => ShowScreenMode(SngOverviewScreenMode.BankrollOnly)),
                Button(new SimpleButton(), "simpleButtonShowAll", LocalizedMessages.SuperTip_ShowAllButton, (sender, e) => ShowScreenMode(SngOverviewScreenMode.SplitScreen)));

            listBoxTourneys = new ListBox { Name = "listBoxTourneys", Dock = DockStyle.Left, Width = 260, FormattingEnabled = true };
            listBoxTourneys.Format += OnListBoxTourneysFormat;
            listBoxTourneys.SelectedIndexChanged += OnListBoxTourneysSelectedIndexChanged;
            tourneyInfoView = new TourneyInfoView { Name = "tourneyInfoView", Dock = DockStyle.Left, Width = 320 };
            handDetailsView = new HandDetailsView { Name = "handDetailsView", Dock = DockStyle.Fill };
            var handButtons = Row(
                "groupControlHand",
                Button(new SimpleButton(), "simpleButtonFormatted", LocalizedMessages.SuperTip_ShowHandDetailsFormattedButton, (sender, e) => handDetailsView.SetViewMode(SngHandDetailsMode.Formatted)),
                Button(new SimpleButton(), "simpleButtonRaw", LocalizedMessages.SuperTip_ShowHandDetailsRawButton, (sender, e) => handDetailsView.SetViewMode(SngHandDetailsMode.Raw)),
                Button(new SimpleButton(), "simpleButtonExportHandToForum", LocalizedMessages.SuperTip_ExportHandToForumButton, (sender, e) => tourneyDetailViewModel.UserWantsToCopyCurrentHandToClipboard()));

            var tournamentPages = new XtraTabControl { Name = "tournamentPages", Dock = DockStyle.Fill };
            tournamentPages.TabPages.AddRange(new[]
            {
                Page("overviewPage", "Overview", TournamentSubPageContextId.Overview, overviewSplit, sngDateFilterView, groupControlFilter),
                Page("detailsPage", "Details", TournamentSubPageContextId.Details, handDetailsView, tourneyInfoView, listBoxTourneys, handButtons)
            });
            mainPages = new XtraTabControl { Name = "mainPages", Dock = DockStyle.Fill };
            mainPages.TabPages.AddRange(new[] { Page("tournamentPage", "Tournament", MainPageContextId.Tournament, tournamentPages) });

            Controls.Add(mainPages);
            ClientSize = new Size(1000, 700);
            Name = "MainForm";
            Text = "Elephant";
            ResumeLayout(false);
        }
    }
}
