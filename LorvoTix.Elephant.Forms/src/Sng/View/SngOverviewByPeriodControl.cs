/*
 * A Windows Forms user control that shows sit-and-go tournament results grouped by day, month or
 * year in three DevExpress grids on tab pages: General, Dollar and Euro. AssignViewModel stores
 * the summary and date-filter objects, binds the data and then builds the grid columns, so the
 * summary object must be in place before InitControls runs. AssignPresentationModel keeps the
 * selected tab and the model's SelectedDisplay in step in both directions. Double-clicking a row
 * sends that row's period to the date filter. The currency tabs are hidden whenever their grid has
 * no rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using log4net;
using LorvoTix.Elephant.Forms.Controls;
using LorvoTix.Elephant.Forms.Controls.View;
using LorvoTix.Elephant.Forms.PresentationModels;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand.Analysis;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;
using LorvoTix.Reflection;
using LorvoTix.Utility;
using LorvoTix.Utility.Settings;

namespace LorvoTix.Elephant.Forms.Sng.View
{
    public class SngOverviewByPeriodControl :UserControl
    {
        /// <summary>
        /// Creates an empty persistence collection; InitControls later adds one entry per grid.
        /// </summary>
        public SngOverviewByPeriodControl()
        {
            InitializeComponent();
            GridPersistence = new SettingsPersistenceCollection();
        }

        /// <summary>
        /// Set by InitControls and read by OnGridViewDoubleClick to choose the filter duration that
        /// matches the row grouping.
        /// </summary>
        private AnalysisTypeByPeriod AnalysisTypeByPeriod{get; set;}
        
        private SngDateFilterViewModel SngDateFilterViewModel
        { get; set; }

        /// <summary>
        /// The last display choice applied to the tab control, so the model's PropertyChanged
        /// handler can skip values the control already shows.
        /// </summary>
        private SngOverviewByPeriodDisplayChoice selectedTab;

        /// <summary>
        /// Holds one settings-persistence entry for each of the three grid views, each tied to its
        /// own XML file.
        /// </summary>
        private SettingsPersistenceCollection GridPersistence { get; set; }

        /// <summary>
        /// Passed to every SngOverviewSummarizeItem built in InitControls, so it has to be assigned
        /// before InitControls runs.
        /// </summary>
        private TourneyOverviewStatsSummary TourneyOverviewStatsSummary { get; set; }

        /// <summary>
        /// Call once before the control is used: it binds data, subscribes to later changes and
        /// builds the columns for the given period type.
        /// </summary>
        public void AssignViewModel(ICurrencyCollectionViewModel viewModel, AnalysisTypeByPeriod periodType, SngDateFilterViewModel filterViewModel, TourneyOverviewStatsSummary tourneyOverviewSummary)
        {
            TourneyOverviewStatsSummary = tourneyOverviewSummary;
            SngDateFilterViewModel = filterViewModel;

            // Each ModelOutdated event re-pushes both collections into all three grids.
            viewModel.ModelOutdated += (sender, e) =>
                                                RefreshData(viewModel);

            // Data is bound before the columns are configured, so the first tab-visibility check
            // at the end of InitControls sees the real row counts.
            RefreshData(viewModel);
            InitControls(periodType);
        }

        /// <summary>
        /// Throws ArgumentNullException for a null model, then wires a two-way link: model to tab
        /// control through PropertyChanged, and tab control to model through SelectedPageChanged.
        /// </summary>
        public void AssignPresentationModel(SngOverviewByPeriodPresentationModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            model.PropertyChanged += (sender, e) =>
                                        {
                                            if (e.PropertyName == "SelectedDisplay")
                                            {
                                                var senderModel = (SngOverviewByPeriodPresentationModel)sender;
                                                SngOverviewByPeriodDisplayChoice choice = senderModel.SelectedDisplay;
                                                // Prevents a loop: SetSelectedTab changes the page,
                                                // the page-changed handler writes the same value
                                                // back, and this check then stops the round trip.
                                                if (choice != selectedTab)
                                                {
                                                    SetSelectedTab(choice);
                                                }
                                            }
                                        };

            // Applies the model's current choice at once, because PropertyChanged only reports
            // later changes.
            SetSelectedTab(model.SelectedDisplay);

            // Maps the newly shown page back to a display choice; a page matching none of the
            // three leaves the model unchanged.
            OverviewsTabControl.SelectedPageChanged += (sender, e) =>
                                                            {
                                                                if (e.Page == GeneralTabPage)
                                                                {
                                                                    model.SelectedDisplay = SngOverviewByPeriodDisplayChoice.General;
                                                                }
                                                                else if (e.Page == EuroTabPage)
                                                                {
                                                                    model.SelectedDisplay = SngOverviewByPeriodDisplayChoice.Euro;
                                                                }
                                                                else if (e.Page == DollarTabPage)
                                                                {
                                                                    model.SelectedDisplay = SngOverviewByPeriodDisplayChoice.Dollar;
                                                                }
                                                            };
        }

        /// <summary>
        /// selectedTab is updated before the page changes, so the value written back by the
        /// page-changed handler already matches and is ignored.
        /// </summary>
        private void SetSelectedTab(SngOverviewByPeriodDisplayChoice tab)
        {
            selectedTab = tab;

            switch (selectedTab)
            {
                case SngOverviewByPeriodDisplayChoice.General:
                    OverviewsTabControl.SelectedTabPage = GeneralTabPage;
                    break;
                case SngOverviewByPeriodDisplayChoice.Euro:
                    OverviewsTabControl.SelectedTabPage = EuroTabPage;
                    break;
                case SngOverviewByPeriodDisplayChoice.Dollar:
                    OverviewsTabControl.SelectedTabPage = DollarTabPage;
                    break;
                // Any value outside the three known choices falls back to the General page.
                default:
                    OverviewsTabControl.SelectedTabPage = GeneralTabPage;
                    break;
            }
        }

        /// <summary>
        /// Builds column layouts for the three grid views, links each view to its settings file,
        /// and hooks row-count and double-click events.
        /// </summary>
        private void InitControls(AnalysisTypeByPeriod periodType)
        {
            var folderPath = ApplicationPaths.UserConfigDataPath;
            const string baseFileName = "SngOverview{0}{1}.xml";
            // For example, Month gives "SngOverviewGeneralMonth.xml"; the enum names fill the
            // placeholders, so each grid and period type gets its own file.
            var fullPath = Path.Combine(folderPath, String.Format(CultureInfo.InvariantCulture, baseFileName, "General", periodType));
            var persistenceGeneral = new DevXPressGridViewSettingsPersistence(gridViewGeneral, fullPath);

            GridPersistence.Add(persistenceGeneral);

            fullPath = Path.Combine(folderPath, String.Format(CultureInfo.InvariantCulture, baseFileName, Currency.Dollar, periodType));
            var persistenceDollar = new DevXPressGridViewSettingsPersistence(gridViewDollar, fullPath);
            GridPersistence.Add(persistenceDollar);

            fullPath = Path.Combine(folderPath, String.Format(CultureInfo.InvariantCulture, baseFileName, Currency.Euro, periodType));
            var persistenceEuro = new DevXPressGridViewSettingsPersistence(gridViewEuro, fullPath);
            GridPersistence.Add(persistenceEuro);

            // Stored here for the double-click handler.
            AnalysisTypeByPeriod = periodType;

            // One configuration object is reused for all three grids, and its column list is
            // rebuilt between the Configure calls.
            var gridConfig = new GridControlConfiguration { ColourEvenRows = true, ColumnAutoWidth = false };

            var numeric2ColourConverter = new NumericCellContent2TextColourConverter();
            // This one Period column object is placed in the general grid's list and again in the
            // currency grids' list after the list is cleared.
            var period = new GridColumnConfiguration
                                {
                                    BindingFieldName = "Period",
                                    ContentAlignment = System.Drawing.ContentAlignment.MiddleRight,
                                    DisplayFormatType = FormatType.DateTime,
                                    UseBoldFont = true,
                                    SummaryType = SummaryItemType.Custom,
                                    SummaryLabel = String.Format(CultureInfo.InvariantCulture, "{0}: ", LocalizedMessages.Common_Total)
                                };

            // There is no default branch, so a period type other than Day, Month or Year leaves
            // the column's name, tooltip and date format unset.
            switch (periodType)
            {
                case AnalysisTypeByPeriod.Day:
                    period.DisplayName = LocalizedMessages.GridColumnDay;
                    period.ColumnToolTipp = LocalizedMessages.GridColumnDay_ToolTip;
                    // Day and Month use the current UI culture's short-date and year-month
                    // patterns; Year uses a fixed four-digit year format.
                    period.DisplayFormatString = CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern;
                    break;
                case AnalysisTypeByPeriod.Month:
                    period.DisplayName = LocalizedMessages.GridColumnMonth;
                    period.ColumnToolTipp = LocalizedMessages.GridColumnMonth_ToolTip;
                    period.DisplayFormatString = CultureInfo.CurrentUICulture.DateTimeFormat.YearMonthPattern;
                    break;
                case AnalysisTypeByPeriod.Year:
                    period.DisplayName = LocalizedMessages.GridColumnYear;
                    period.ColumnToolTipp = LocalizedMessages.GridColumnYear_ToolTip;
                    period.DisplayFormatString = "yyyy";
                    break;
            }

            gridConfig.Columns.Add(period);
            gridConfig.Columns.Add(new GridColumnConfiguration
                                    {
                                        DisplayName = LocalizedMessages.GridColumnNumberOfTourneys,
                                        BindingFieldName = "TourneyCount",
                                        ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                                        ColumnToolTipp = LocalizedMessages.GridColumnNumberOfTourneys_ToolTip,
                                        SummaryType = SummaryItemType.Sum
                                    });
            // The footer value for this column comes from SngOverviewSummarizeItem with
            // Currency.None rather than a plain sum; the display format places the localized
            // two-decimal specifier inside "{0:...}".
            gridConfig.Columns.Add(new GridColumnConfiguration
                                    {
                                        DisplayName = LocalizedMessages.GridColumnInTheMoney,
                                        BindingFieldName = "InTheMoneyTourneyPercentage",
                                        SummaryType = SummaryItemType.Custom,
                                        ContentAlignment = System.Drawing.ContentAlignment.MiddleRight,
                                        DisplayFormatType = FormatType.Numeric,
                                        DisplayFormatString = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", "{0:", LocalizedMessages.FormatStringTwoDecimalPlaces, "}"),
                                        ColumnToolTipp = LocalizedMessages.GridColumnInTheMoney_ToolTip,
                                        CustomSummarize = new SngOverviewSummarizeItem(Currency.None, "InTheMoneyTourneyPercentage", TourneyOverviewStatsSummary)
                                    });
            gridConfig.Columns.Add(new GridColumnConfiguration
                                        {
                                            DisplayName = LocalizedMessages.GridColumnDuration,
                                            BindingFieldName = "DurationAverage",
                                            ContentAlignment = System.Drawing.ContentAlignment.MiddleRight,
                                            DisplayFormatType = FormatType.None,
                                            ColumnToolTipp = LocalizedMessages.GridColumnDuration_ToolTip,
                                            SummaryType = SummaryItemType.Custom,
                                            CustomSummarize = new SngOverviewSummarizeItem(Currency.None, "DurationAverage", TourneyOverviewStatsSummary)
                                        });


            // The general grid gets Period, tourney count, in-the-money percentage and average
            // duration.
            GridControlExtension.Configure(gridViewGeneral, gridConfig, persistenceGeneral);
            
            //Euro- dollar-view
            gridConfig.Columns.Clear();
            // After clearing, Period is added again as the first column of the currency layout.
            gridConfig.Columns.Add(period);

            gridConfig.Columns.Add(new GridColumnConfiguration
                                    {
                                        DisplayName = LocalizedMessages.GridColumnWinnings,
                                        BindingFieldName = "Winnings",
                                        ContentAlignment = System.Drawing.ContentAlignment.MiddleRight,
                                        DisplayFormatType = FormatType.Custom,
                                        Format = new MoneyAmountFormatter(),
                                        DisplayFormatString = "{0:value}",
                                        ColumnToolTipp = LocalizedMessages.GridColumnWinnings_ToolTip,
                                        TextColourConverter = numeric2ColourConverter,
                                        UseBoldFont = true,
                                        SummaryType = SummaryItemType.Custom,
                                        CustomSummarize = new MoneyAmountSummarizeItem()
                                    });

            // Kept in a variable so its summary can be switched to euro before the euro grid is
            // configured.
            var roiColumn = new GridColumnConfiguration
                                            {
                                                DisplayName = LocalizedMessages.GridColumnRoi,
                                                BindingFieldName = "RoiPercentage",
                                                ContentAlignment = System.Drawing.ContentAlignment.MiddleRight,
                                                DisplayFormatType = FormatType.Numeric,
                                                DisplayFormatString = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", "{0:", LocalizedMessages.FormatStringTwoDecimalPlaces, "}"),
                                                ColumnToolTipp = LocalizedMessages.GridColumnRoi_ToolTip,
                                                TextColourConverter = numeric2ColourConverter,
                                                UseBoldFont = true,
                                                SummaryType = SummaryItemType.Custom,
                                                CustomSummarize = new SngOverviewSummarizeItem(Currency.Dollar, "RoiPercentage", TourneyOverviewStatsSummary)
                                            };

            gridConfig.Columns.Add(roiColumn);

            // Also kept in a variable so its summary and header can be changed for the euro grid.
            var mphColumn = new GridColumnConfiguration
                                            {
                                                DisplayName = LocalizedMessages.GridColumnMphDollar,
                                                BindingFieldName = "MoneyPerHour",
                                                ContentAlignment = System.Drawing.ContentAlignment.MiddleRight,
                                                DisplayFormatType = FormatType.Numeric,
                                                DisplayFormatString = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", "{0:", LocalizedMessages.FormatStringTwoDecimalPlaces, "}"),
                                                ColumnToolTipp = LocalizedMessages.GridColumnMprToolTipp,
                                                TextColourConverter = numeric2ColourConverter,
                                                UseBoldFont = true,
                                                SummaryType = SummaryItemType.Custom,
                                                CustomSummarize = new SngOverviewSummarizeItem(Currency.Dollar, "MoneyPerHour", TourneyOverviewStatsSummary)
                                            };
                                        
            gridConfig.Columns.Add(mphColumn);

            // Both currency grids bind the same CurrencyDataCollection, and this filter picks the
            // dollar rows.
            gridConfig.CurrencyFilter = Currency.Dollar;

            GridControlExtension.Configure(gridViewDollar, gridConfig, persistenceDollar);

            // The same ROI and money-per-hour column objects are changed in place and passed
            // again, now with euro summaries, the euro filter and the euro header.
            roiColumn.CustomSummarize = new SngOverviewSummarizeItem(Currency.Euro, "RoiPercentage", TourneyOverviewStatsSummary);
            mphColumn.CustomSummarize = new SngOverviewSummarizeItem(Currency.Euro, "MoneyPerHour", TourneyOverviewStatsSummary);
            gridConfig.CurrencyFilter = Currency.Euro;
            mphColumn.DisplayName = LocalizedMessages.GridColumnMphEuro;

            GridControlExtension.Configure(gridViewEuro, gridConfig, persistenceEuro);

            // The filter panel is turned off on both currency grids.
            gridViewDollar.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridViewEuro.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // A currency tab is shown or hidden again each time its grid's row count changes.
            gridViewEuro.RowCountChanged += (sender, e) =>
                                                CheckForEuroTabPageVisibility();
            gridViewDollar.RowCountChanged += (sender, e) =>
                                                  CheckForDollarTabPageVisibility();

            gridViewGeneral.DoubleClick += OnGridViewDoubleClick;
            gridViewEuro.DoubleClick += OnGridViewDoubleClick;
            gridViewDollar.DoubleClick += OnGridViewDoubleClick;

            // Sets the initial visibility from the row counts present after RefreshData.
            CheckForDollarTabPageVisibility();
            CheckForEuroTabPageVisibility();
        }

        /// <summary>
        /// Turns a double-click on a data row into a date-filter request covering that row's
        /// period. Any exception, including one from a failed cast, is logged at error level and
        /// swallowed, so it never leaves the event handler.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ohne Hosenträger gehe ich nicht aus dem Haus")]
        private void OnGridViewDoubleClick(object sender, EventArgs e)
        {
            try
            {
                var gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // The event arguments are cast to DXMouseEventArgs to get the click location for
                // hit testing.
                var de = (DevExpress.Utils.DXMouseEventArgs)e;
                GridHitInfo hitInfo = gridView.CalcHitInfo(de.Location);
                // Clicks on headers, footers or empty space give no row hit and do nothing.
                if (hitInfo.InRow)
                {
                    object rowObject = gridView.GetRow(hitInfo.RowHandle);
                    if (rowObject != null)
                    {
                        //Context sensitive type conversion coz of all the different currencies
                        var period = (DateTime)Reflector.GetProperty(rowObject, "Period");
                        // Starts as Day; the switch picks Month or Year to match the current
                        // grouping, and any other period type keeps Day.
                        var duration = FilterDuration.Day;
                        switch (AnalysisTypeByPeriod)
                        {
                            case AnalysisTypeByPeriod.Day:
                                duration = FilterDuration.Day;
                                break;
                            case AnalysisTypeByPeriod.Month:
                                duration = FilterDuration.Month;
                                break;
                            case AnalysisTypeByPeriod.Year:
                                duration = FilterDuration.Year;
                                break;
                        }

                        // For example, double-clicking a Month row dated 1 March sends that date
                        // with FilterDuration.Month to the date-filter view model.
                        SngDateFilterViewModel.UserWantsToSetSelectionFilter(period, duration);
                    }
                }
            }
            catch (Exception ex)
            {
                // A logger is fetched on each failure, named after this control's namespace.
                ILog logger = LogManager.GetLogger(GetType().Namespace);
                if (logger != null && logger.IsErrorEnabled)
                {
                    logger.Error("Exception caught in " + Reflector.CurrentMethod, ex);
                }
            }
        }

        private void CheckForEuroTabPageVisibility()
        {
            // The euro tab shows only while its grid has at least one row.
            EuroTabPage.PageVisible = gridViewEuro.RowCount != 0;
        }

        private void CheckForDollarTabPageVisibility()
        {
            DollarTabPage.PageVisible = gridViewDollar.RowCount != 0;
        }

        /// <summary>
        /// The general grid uses DataCollection; both currency grids get CurrencyDataCollection and
        /// are told apart only by the currency filter set in InitControls.
        /// </summary>
        private void RefreshData(ICurrencyCollectionViewModel viewModel)
        {
            gridControlGeneral.RefreshDataSource(viewModel.DataCollection);
            gridControlEuro.RefreshDataSource(viewModel.CurrencyDataCollection);
            gridControlDollar.RefreshDataSource(viewModel.CurrencyDataCollection);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components owned by the designer container are disposed, and only on
            // the disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer's component container, null unless the designer created components that
        /// need disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XtraTabControl OverviewsTabControl;
        private XtraTabPage GeneralTabPage;
        private XtraTabPage DollarTabPage;
        private XtraTabPage EuroTabPage;
        private DevExpress.XtraGrid.GridControl gridControlGeneral;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGeneral;
        private GridColumn gridColumn1;
        private DevExpress.XtraGrid.GridControl gridControlDollar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDollar;
        private GridColumn gridColumn2;
        private DevExpress.XtraGrid.GridControl gridControlEuro;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEuro;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;

        /// <summary>
        /// Designer-generated layout: it creates the tab control, three pages, grids, views and
        /// placeholder columns, and applies localized resources. BeginInit and SuspendLayout calls
        /// are matched by EndInit and ResumeLayout at the end. Columns, summaries and formats set
        /// here are replaced later by InitControls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SngOverviewByPeriodControl));
            this.OverviewsTabControl = new XtraTabControl();
            this.GeneralTabPage = new XtraTabPage();
            this.gridControlGeneral = new DevExpress.XtraGrid.GridControl();
            this.gridViewGeneral = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.DollarTabPage = new XtraTabPage();
            this.gridControlDollar = new DevExpress.XtraGrid.GridControl();
            this.gridViewDollar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new GridColumn();
            this.EuroTabPage = new XtraTabPage();
            this.gridControlEuro = new DevExpress.XtraGrid.GridControl();
            this.gridViewEuro = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.OverviewsTabControl)).BeginInit();
            this.OverviewsTabControl.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGeneral)).BeginInit();
            this.DollarTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDollar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDollar)).BeginInit();
            this.EuroTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEuro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEuro)).BeginInit();
            this.SuspendLayout();
            // 
            // OverviewsTabControl
            // 
            resources.ApplyResources(this.OverviewsTabControl, "OverviewsTabControl");
            this.OverviewsTabControl.Name = "OverviewsTabControl";
            this.OverviewsTabControl.SelectedTabPage = this.GeneralTabPage;
            this.OverviewsTabControl.TabPages.AddRange(new XtraTabPage[] {
            this.GeneralTabPage,
            this.DollarTabPage,
            this.EuroTabPage});
            // 
            // GeneralTabPage
            // 
            resources.ApplyResources(this.GeneralTabPage, "GeneralTabPage");
            this.GeneralTabPage.Controls.Add(this.gridControlGeneral);
            this.GeneralTabPage.Name = "GeneralTabPage";
            // 
            // gridControlGeneral
            // 
            resources.ApplyResources(this.gridControlGeneral, "gridControlGeneral");
            this.gridControlGeneral.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlGeneral.EmbeddedNavigator.AccessibleDescription");
            this.gridControlGeneral.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlGeneral.EmbeddedNavigator.AccessibleName");
            this.gridControlGeneral.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DefaultBoolean)(resources.GetObject("gridControlGeneral.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControlGeneral.EmbeddedNavigator.Anchor = ((AnchorStyles)(resources.GetObject("gridControlGeneral.EmbeddedNavigator.Anchor")));
            this.gridControlGeneral.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlGeneral.EmbeddedNavigator.BackgroundImage")));
            this.gridControlGeneral.EmbeddedNavigator.BackgroundImageLayout = ((ImageLayout)(resources.GetObject("gridControlGeneral.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControlGeneral.EmbeddedNavigator.ImeMode = ((ImeMode)(resources.GetObject("gridControlGeneral.EmbeddedNavigator.ImeMode")));
            this.gridControlGeneral.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlGeneral.EmbeddedNavigator.TextLocation")));
            this.gridControlGeneral.EmbeddedNavigator.ToolTip = resources.GetString("gridControlGeneral.EmbeddedNavigator.ToolTip");
            this.gridControlGeneral.EmbeddedNavigator.ToolTipIconType = ((ToolTipIconType)(resources.GetObject("gridControlGeneral.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlGeneral.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlGeneral.EmbeddedNavigator.ToolTipTitle");
            this.gridControlGeneral.MainView = this.gridViewGeneral;
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGeneral});
            // 
            // gridViewGeneral
            // 
            this.gridViewGeneral.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn4});
            this.gridViewGeneral.GridControl = this.gridControlGeneral;
            resources.ApplyResources(this.gridViewGeneral, "gridViewGeneral");
            this.gridViewGeneral.Name = "gridViewGeneral";
            this.gridViewGeneral.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.Name = "gridColumn4";
            // 
            // DollarTabPage
            // 
            resources.ApplyResources(this.DollarTabPage, "DollarTabPage");
            this.DollarTabPage.Controls.Add(this.gridControlDollar);
            this.DollarTabPage.Name = "DollarTabPage";
            // 
            // gridControlDollar
            // 
            resources.ApplyResources(this.gridControlDollar, "gridControlDollar");
            this.gridControlDollar.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlDollar.EmbeddedNavigator.AccessibleDescription");
            this.gridControlDollar.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlDollar.EmbeddedNavigator.AccessibleName");
            this.gridControlDollar.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DefaultBoolean)(resources.GetObject("gridControlDollar.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControlDollar.EmbeddedNavigator.Anchor = ((AnchorStyles)(resources.GetObject("gridControlDollar.EmbeddedNavigator.Anchor")));
            this.gridControlDollar.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlDollar.EmbeddedNavigator.BackgroundImage")));
            this.gridControlDollar.EmbeddedNavigator.BackgroundImageLayout = ((ImageLayout)(resources.GetObject("gridControlDollar.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControlDollar.EmbeddedNavigator.ImeMode = ((ImeMode)(resources.GetObject("gridControlDollar.EmbeddedNavigator.ImeMode")));
            this.gridControlDollar.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlDollar.EmbeddedNavigator.TextLocation")));
            this.gridControlDollar.EmbeddedNavigator.ToolTip = resources.GetString("gridControlDollar.EmbeddedNavigator.ToolTip");
            this.gridControlDollar.EmbeddedNavigator.ToolTipIconType = ((ToolTipIconType)(resources.GetObject("gridControlDollar.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlDollar.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlDollar.EmbeddedNavigator.ToolTipTitle");
            this.gridControlDollar.MainView = this.gridViewDollar;
            this.gridControlDollar.Name = "gridControlDollar";
            this.gridControlDollar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDollar});
            // 
            // gridViewDollar
            // 
            this.gridViewDollar.Columns.AddRange(new GridColumn[] {
            this.gridColumn2});
            this.gridViewDollar.GridControl = this.gridControlDollar;
            resources.ApplyResources(this.gridViewDollar, "gridViewDollar");
            this.gridViewDollar.Name = "gridViewDollar";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.Name = "gridColumn2";
            // 
            // EuroTabPage
            // 
            resources.ApplyResources(this.EuroTabPage, "EuroTabPage");
            this.EuroTabPage.Controls.Add(this.gridControlEuro);
            this.EuroTabPage.Name = "EuroTabPage";
            // 
            // gridControlEuro
            // 
            resources.ApplyResources(this.gridControlEuro, "gridControlEuro");
            this.gridControlEuro.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlEuro.EmbeddedNavigator.AccessibleDescription");
            this.gridControlEuro.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlEuro.EmbeddedNavigator.AccessibleName");
            this.gridControlEuro.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DefaultBoolean)(resources.GetObject("gridControlEuro.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControlEuro.EmbeddedNavigator.Anchor = ((AnchorStyles)(resources.GetObject("gridControlEuro.EmbeddedNavigator.Anchor")));
            this.gridControlEuro.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlEuro.EmbeddedNavigator.BackgroundImage")));
            this.gridControlEuro.EmbeddedNavigator.BackgroundImageLayout = ((ImageLayout)(resources.GetObject("gridControlEuro.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControlEuro.EmbeddedNavigator.ImeMode = ((ImeMode)(resources.GetObject("gridControlEuro.EmbeddedNavigator.ImeMode")));
            this.gridControlEuro.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlEuro.EmbeddedNavigator.TextLocation")));
            this.gridControlEuro.EmbeddedNavigator.ToolTip = resources.GetString("gridControlEuro.EmbeddedNavigator.ToolTip");
            this.gridControlEuro.EmbeddedNavigator.ToolTipIconType = ((ToolTipIconType)(resources.GetObject("gridControlEuro.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlEuro.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlEuro.EmbeddedNavigator.ToolTipTitle");
            this.gridControlEuro.MainView = this.gridViewEuro;
            this.gridControlEuro.Name = "gridControlEuro";
            this.gridControlEuro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEuro});
            // 
            // gridViewEuro
            // 
            this.gridViewEuro.Columns.AddRange(new GridColumn[] {
            this.gridColumn3});
            this.gridViewEuro.GridControl = this.gridControlEuro;
            resources.ApplyResources(this.gridViewEuro, "gridViewEuro");
            this.gridViewEuro.Name = "gridViewEuro";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.Name = "gridColumn3";
            // 
            // SngOverviewByPeriodControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.Controls.Add(this.OverviewsTabControl);
            this.Name = "SngOverviewByPeriodControl";
            ((System.ComponentModel.ISupportInitialize)(this.OverviewsTabControl)).EndInit();
            this.OverviewsTabControl.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGeneral)).EndInit();
            this.DollarTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDollar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDollar)).EndInit();
            this.EuroTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEuro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEuro)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
