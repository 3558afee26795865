/*
 * Keeps the date-filter settings of the SNG list view in a DateFilterModel and turns them into a
 * concrete date range on one shared DateFilter instance. Each UserWants method writes to the model
 * only when something differs from the current state. It then calls RefreshModel to recompute the
 * DateFilter bounds and raises PropertyChanged for the affected properties, with CurrentFilter
 * last. OverviewBankrollViewModel listens for that last notification to reload its data, so the
 * bounds have to be recomputed before it fires. CurrentFilter hands out either a NullFilter or the
 * shared DateFilter, so anyone holding the DateFilter sees later changes to its bounds.
 */
using System.Globalization;
using LorvoTix.Elephant.Forms.Properties;
using LorvoTix.Elephant.PokerHand.Analysis.Filter;

namespace LorvoTix.Elephant.Forms.Sng.Filter
{
    /// <summary>
    /// Sng ホームFlexListビュー内の日付フィルタ情報を保管し、UI変更に応じた処理をModelに依頼するViewModel。
    /// </summary>
    public class SngDateFilterViewModel : OutdatedViewModel
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SngDateFilterViewModel()
            : base()
        {
            // The model owns the persisted values, and every public getter below reads through to
            // it.
            Model = new DateFilterModel("SngDateFilter");
            // When the model loads settings, the DateFilter bounds are recomputed so they match
            // the loaded values.
            Model.SettingsLoaded += (sender, e) => RefreshModel();
            // Both filter objects are created once and reused; RefreshModel rewrites DateFilter in
            // place rather than replacing it.
            NullFilter = new NullFilter();
            DateFilter = new DateFilter();
        }

        /// <summary>
        /// 現在フィルタを取得する。
        /// </summary>
        /// <value>現在フィルタ。</value>
        public IFilter CurrentFilter
        {
            get
            {
                // Falls back to the NullFilter when the filter is switched off or set to NoFilter,
                // so callers always get a non-null filter.
                IFilter result = NullFilter;
                if (Enabled && FilterType != DateFilterKind.NoFilter)
                {
                    result = DateFilter;
                }
                return result;
            }
        }

        /// <summary>
        /// フィルタが使用されているか否かを取得する。
        /// </summary>
        /// <value>フィルタ使用後否かの値。</value>
        public bool Enabled
        {
            get
            {
                return Model.Enabled;
            }
        }

        /// <summary>
        /// フィルタが有効か否かを取得する。
        /// </summary>
        /// <value>フィルタ有効か否かの値。</value>
        public bool FilterValid
        {
            get
            {
                bool result = true;
                // Only the custom kind is checked, and all other kinds report valid. The
                // comparison uses the full DateTime values, so an end equal to the start still
                // counts as valid.
                if (FilterType == DateFilterKind.Custom)
                {
                    result = CustomDateEnd >= CustomDateStart;
                }
                return result;
            }
        }

        /// <summary>
        /// DateFilterKindの値を取得する。
        /// </summary>
        /// <value>DateFilterKind。</value>
        public DateFilterKind FilterType
        {
            get
            {
                return Model.FilterType;
            }
        }

        /// <summary>
        /// カスタムフィルタ用開始日を取得する。
        /// </summary>
        /// <value>開始日。</value>
        public System.DateTime CustomDateStart
        {
            get
            {
                return Model.CustomDateStart;
            }
        }

        /// <summary>
        /// カスタムフィルタ用終了日を取得する。
        /// </summary>
        /// <value>終了日。</value>
        public System.DateTime CustomDateEnd
        {
            get
            {
                return Model.CustomDateEnd;
            }
        }

        /// <summary>
        /// 選択フィルタ用の日付を取得する。
        /// </summary>
        /// <value>選択フィルタ用の日付。</value>
        public System.DateTime SelectionDate
        {
            get
            {
                return Model.SelectionDate;
            }
        }

        /// <summary>
        /// 選択フィルタ用の期間を取得する。
        /// </summary>
        /// <value>選択フィルタ用の期間。</value>
        public FilterDuration SelectionDuration
        {
            get
            {
                return Model.RangeDurationSelection;
            }
        }

        /// <summary>
        /// 時系列フィルタ用定数を取得する。
        /// </summary>
        /// <value>時系列フィルタ用定数。</value>
        public int RangeQuantifier
        {
            get
            {
                return Model.RangeQuantifier;
            }
        }

        /// <summary>
        /// 時系列フィルタ用の期間を取得する。
        /// </summary>
        /// <value>時系列フィルタ用の期間。</value>
        public FilterDuration RangeDuration
        {
            get
            {
                return Model.RangeDuration;
            }
        }

        /// <summary>
        /// 日付フィルタの簡易説明を取得する。
        /// </summary>
        /// <value>簡易説明。</value>
        public string Summary
        {
            get
            {
                string result = string.Empty;
                // Builds a localized one-line description; a kind or duration not matched below
                // leaves the result as the empty string.
                switch (Model.FilterType)
                {
                    case DateFilterKind.NoFilter:
                        result = LocalizedMessages.DateFilterKindNoFilter;
                        break;
                    case DateFilterKind.Custom:
                        // Passes the start date and then the end date, both in the short date
                        // pattern, as the two format arguments.
                        result = string.Format(
                            CultureInfo.CurrentCulture,
                            LocalizedMessages.DateFilterKindCustom,
                            CustomDateStart.ToShortDateString(),
                            CustomDateEnd.ToShortDateString());
                        break;
                    case DateFilterKind.Range:
                        // The quantifier is the single format argument of the message for the
                        // chosen unit; for example, Week with 2 passes 2 into the week text.
                        switch (RangeDuration)
                        {
                            case FilterDuration.Day:
                                result = string.Format(
                                    CultureInfo.CurrentCulture,
                                    LocalizedMessages.DateFilterKindRangeDay,
                                    RangeQuantifier);
                                break;
                            case FilterDuration.Week:
                                result = string.Format(
                                    CultureInfo.CurrentCulture,
                                    LocalizedMessages.DateFilterKindRangeWeek,
                                    RangeQuantifier);
                                break;
                            case FilterDuration.Month:
                                result = string.Format(
                                    CultureInfo.CurrentCulture,
                                    LocalizedMessages.DateFilterKindRangeMonth,
                                    RangeQuantifier);
                                break;
                            case FilterDuration.Year:
                                result = string.Format(
                                    CultureInfo.CurrentCulture,
                                    LocalizedMessages.DateFilterKindRangeYear,
                                    RangeQuantifier);
                                break;
                        }

                        break;
                    case DateFilterKind.Selection:
                        switch (SelectionDuration)
                        {
                            // Day and week both show just the selected date, because a week
                            // selection begins on that date.
                            case FilterDuration.Day:
                            case FilterDuration.Week:
                                result = Model.SelectionDate.ToShortDateString();
                                break;
                            case FilterDuration.Month:
                                // Month shows the year and month using the UI culture's year-month
                                // pattern, formatted with the current culture.
                                result = Model.SelectionDate.ToString(
                                    CultureInfo.CurrentUICulture.DateTimeFormat.YearMonthPattern,
                                    CultureInfo.CurrentCulture);
                                break;
                            case FilterDuration.Year:
                                // Year shows only the four-digit year.
                                result = Model.SelectionDate.ToString("yyyy", CultureInfo.CurrentCulture);
                                break;
                        }

                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Backing model that holds and persists every setting this view model exposes.
        /// </summary>
        private DateFilterModel Model { get; set; }

        /// <summary>
        /// Returned by CurrentFilter whenever no date restriction applies.
        /// </summary>
        private NullFilter NullFilter { get; set; }

        /// <summary>
        /// Single instance whose Start and End are rewritten by RefreshModel after every change.
        /// </summary>
        private DateFilter DateFilter { get; set; }

        /// <summary>
        /// ユーザーがDateFilterKindを変更したいときModelに依頼する。
        /// </summary>
        /// <param name="filterType">新しいDateFilterKind。</param>
        public void UserWantsToChangeFilterType(DateFilterKind filterType)
        {
            // Skipping an unchanged value avoids a refresh and a notification round that would
            // make listeners reload their data.
            if (filterType != FilterType)
            {
                // RefreshModel reads FilterType back from the model, so the model must be updated
                // before it runs.
                Model.FilterType = filterType;

                RefreshModel();
                // FilterValid is raised because its answer depends on the filter type.
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("FilterType");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// ユーザーがカスタムフィルタ用の開始日を変更したいときModelに依頼する。
        /// </summary>
        /// <param name="startDate">新しい開始日。</param>
        public void UserWantsToChangeCustomFilterStartDate(System.DateTime startDate)
        {
            // Same order as the other setters: store the value, recompute the bounds, then notify,
            // with CurrentFilter last so listeners read the new range.
            if (startDate != CustomDateStart)
            {
                Model.CustomDateStart = startDate;

                RefreshModel();
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("CustomDateStart");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// ユーザーが時系列フィルタ用定数を変更したいときModelに依頼する。
        /// </summary>
        /// <param name="quantifier">新しい時系列フィルタ用定数。</param>
        public void UserWantsToChangeRangeQuantifier(int quantifier)
        {
            // RefreshModel runs for any kind, but a new quantifier only moves the bounds when the
            // kind is Range.
            if (quantifier != RangeQuantifier)
            {
                Model.RangeQuantifier = quantifier;

                RefreshModel();
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("RangeQuantifier");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// ユーザーが時系列フィルタ用日付単位を変更したいときModelに依頼する。
        /// </summary>
        /// <param name="duration">新しい時系列フィルタ用日付単位。</param>
        public void UserWantsToChangeRangeDuration(FilterDuration duration)
        {
            // The unit only affects the bounds when the kind is Range.
            if (duration != RangeDuration)
            {
                Model.RangeDuration = duration;

                RefreshModel();
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("RangeDuration");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// ユーザーがRangeフィルタを設定したいときModelに依頼する。
        /// </summary>
        /// <param name="quantifier">RangeQuantifier。</param>
        /// <param name="duration">RangeDuration。</param>
        public void UserWantsToSetRangeFilter(int quantifier, FilterDuration duration)
        {
            // Applies the change if any of the four values differs. Repeating the same range while
            // the filter is off, or set to another kind, still switches to Range and enables it.
            if (quantifier != RangeQuantifier ||
                duration != RangeDuration ||
                Model.FilterType != DateFilterKind.Range ||
                !Model.Enabled)
            {
                // All four values are written before RefreshModel, so the bounds are computed from
                // the final combination.
                Model.RangeQuantifier = quantifier;
                Model.RangeDuration = duration;
                Model.FilterType = DateFilterKind.Range;
                Model.Enabled = true;

                RefreshModel();
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("RangeQuantifier");
                InvokePropertyChanged("RangeDuration");
                InvokePropertyChanged("Enabled");
                InvokePropertyChanged("FilterType");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// ユーザーがカスタムフィルタ用の終了日を変更したいときModelに依頼する。
        /// </summary>
        /// <param name="endDate">新しい終了日。</param>
        public void UserWantsToChangeCustomFilterEndDate(System.DateTime endDate)
        {
            // A new end date earlier than the start makes a custom filter invalid, and FilterValid
            // then reports false.
            if (endDate != CustomDateEnd)
            {
                Model.CustomDateEnd = endDate;

                RefreshModel();
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("CustomDateEnd");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// ユーザーがフィルタの使用を切り替えたいときModelに依頼する。
        /// </summary>
        /// <param name="enabled">フィルタ使用後否かの値。</param>
        public void UserWantsToEnableFilter(bool enabled)
        {
            // Enabling leaves the bounds unchanged, but CurrentFilter switches between NullFilter
            // and DateFilter, so it is announced.
            if (enabled != Enabled)
            {
                Model.Enabled = enabled;

                RefreshModel();
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("Enabled");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// ユーザーが選択フィルタを設定したいときModelに依頼する。
        /// </summary>
        /// <param name="date">選択フィルタ用の日付。</param>
        /// <param name="duration">選択フィルタ用の期間。</param>
        public void UserWantsToSetSelectionFilter(System.DateTime date, FilterDuration duration)
        {
            // Same check as the range variant: the Selection kind and the enabled state are forced
            // even when the date and duration already match.
            if (Model.RangeDurationSelection != duration ||
                Model.SelectionDate != date ||
                Model.FilterType != DateFilterKind.Selection ||
                !Model.Enabled)
            {
                Model.RangeDurationSelection = duration;
                Model.SelectionDate = date;
                Model.FilterType = DateFilterKind.Selection;
                Model.Enabled = true;

                RefreshModel();
                InvokePropertyChanged("FilterValid");
                InvokePropertyChanged("SelectionDuration");
                InvokePropertyChanged("SelectionDate");
                InvokePropertyChanged("Enabled");
                InvokePropertyChanged("FilterType");
                InvokePropertyChanged("CurrentFilter");
            }
        }

        /// <summary>
        /// 現フィルタの簡易説明を呼び出す。
        /// </summary>
        /// <returns>現フィルタの簡易説明。</returns>
        public override string ToString()
        {
            // Lets the filter appear as its summary text wherever the object is shown as a string.
            return Summary;
        }

        /// <summary>
        /// 日付フィルタの設定をファイルから再読み込みする。
        /// </summary>
        public void Reload()
        {
            // After the stored values are read back, the bounds are recomputed and every exposed
            // property is announced, because any of them may have changed.
            Model.Reload();
            RefreshModel();
            InvokePropertyChanged("FilterValid");
            InvokePropertyChanged("Enabled");
            InvokePropertyChanged("CustomDateEnd");
            InvokePropertyChanged("CustomDateStart");
            InvokePropertyChanged("RangeDuration");
            InvokePropertyChanged("RangeQuantifier");
            InvokePropertyChanged("FilterType");
            InvokePropertyChanged("SelectionDuration");
            InvokePropertyChanged("SelectionDate");
            InvokePropertyChanged("CurrentFilter");
        }

        /// <summary>
        /// 日付フィルタの設定をファイルに保管する。
        /// </summary>
        public void Save()
        {
            // Persists only through the model; this view model keeps no stored state of its own.
            Model.Save();
        }

        /// <summary>
        /// 日付フィルタの設定を初期化する。
        /// </summary>
        public void Reset()
        {
            // Every exposed property is announced once the model is back at its defaults, ending
            // with CurrentFilter.
            Model.Reset();
            InvokePropertyChanged("FilterValid");
            InvokePropertyChanged("Enabled");
            InvokePropertyChanged("CustomDateEnd");
            InvokePropertyChanged("CustomDateStart");
            InvokePropertyChanged("RangeDuration");
            InvokePropertyChanged("RangeQuantifier");
            InvokePropertyChanged("FilterType");
            InvokePropertyChanged("SelectionDuration");
            InvokePropertyChanged("SelectionDate");
            InvokePropertyChanged("CurrentFilter");
        }

        /// <summary>
        /// アウトデート状態の値認識し、モデルを更新する。
        /// </summary>
        protected override void RefreshModel()
        {
            // Cleared first, because this view model always recomputes directly from the model.
            IsModelOutdated = false;
            // NoFilter matches no case and leaves the previous DateFilter bounds untouched;
            // CurrentFilter returns the NullFilter in that case anyway.
            switch (FilterType)
            {
                case DateFilterKind.Range:
                    // A range ends at the last second of today and starts at midnight today, moved
                    // back by the quantifier in the chosen unit.
                    System.DateTime now = System.DateTime.Now;
                    System.DateTime end, start;
                    end = new System.DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
                    start = new System.DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                    // Only the call for the matching unit shifts the start; the others add zero.
                    // Example: Week with quantifier 2 moves the start back 14 days, so the range
                    // covers those 14 days plus today, while Day with 0 covers today alone.
                    start = start.AddDays(RangeDuration == FilterDuration.Day ? -1 * RangeQuantifier : 0);
                    start = start.AddDays(RangeDuration == FilterDuration.Week ? -7 * RangeQuantifier : 0);
                    start = start.AddMonths(RangeDuration == FilterDuration.Month ? -1 * RangeQuantifier : 0);
                    start = start.AddYears(RangeDuration == FilterDuration.Year ? -1 * RangeQuantifier : 0);
                    DateFilter.Start = start;
                    DateFilter.End = end;
                    break;
                case DateFilterKind.Custom:
                    // Custom bounds drop any time of day: the start is midnight of the start date
                    // and the end is 23:59:59 of the end date, so both dates are inclusive.
                    DateFilter.Start = new System.DateTime(
                        CustomDateStart.Year,
                        CustomDateStart.Month,
                        CustomDateStart.Day,
                        0,
                        0,
                        0);
                    DateFilter.End = new System.DateTime(
                        CustomDateEnd.Year,
                        CustomDateEnd.Month,
                        CustomDateEnd.Day,
                        23,
                        59,
                        59);
                    break;
                case DateFilterKind.Selection:
                    switch (SelectionDuration)
                    {
                        case FilterDuration.Day:
                        case FilterDuration.Week:
                            // A week selection covers the selected date, the one its summary
                            // shows, and the six days after it.
                            DateFilter.Start = new System.DateTime(
                                SelectionDate.Year,
                                SelectionDate.Month,
                                SelectionDate.Day,
                                0,
                                0,
                                0);
                            DateFilter.End = new System.DateTime(
                                SelectionDate.Year,
                                SelectionDate.Month,
                                SelectionDate.Day,
                                23,
                                59,
                                59).AddDays(SelectionDuration == FilterDuration.Week ? 6 : 0);
                            break;
                        case FilterDuration.Month:
                            // A month selection starts on the 1st of the selected month, whatever
                            // day was selected.
                            DateFilter.Start = new System.DateTime(
                                SelectionDate.Year,
                                SelectionDate.Month,
                                1,
                                0,
                                0,
                                0);
                            // The end is the 1st at 23:59:59, advanced one month and moved back
                            // one day, which gives the last day of the month. For February of a
                            // leap year this yields the 29th at 23:59:59.
                            DateFilter.End = new System.DateTime(
                                    SelectionDate.Year,
                                    SelectionDate.Month,
                                    1,
                                    23,
                                    59,
                                    59)
                                .AddMonths(1)
                                .AddDays(-1);
                            break;
                        case FilterDuration.Year:
                            // A year selection spans the whole calendar year of the selected date.
                            DateFilter.Start = new System.DateTime(SelectionDate.Year, 1, 1, 0, 0, 0);
                            DateFilter.End = new System.DateTime(SelectionDate.Year, 12, 31, 23, 59, 59);
                            break;
                    }

                    break;
            }
        }
    }
}
