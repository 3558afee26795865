/*
 * Supplies the SNG bankroll overview rows, reloading a TourneyOverviewBankrollCollection from the
 * database only while it is marked outdated. When built with a date filter view model, any
 * CurrentFilter change marks the data outdated, and the next read of DataCollection reloads it
 * with that filter. Without a filter view model, the reload is unfiltered. Each reload clears the
 * flag and raises DataCollection changed so views read the list again.
 */
using System.Collections;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.NHibernate.Extensions;
using LorvoTix.Elephant.PokerHand.Analysis.Filter;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;

namespace LorvoTix.Elephant.Forms.Sng
{
    /// <summary>
    /// SNGオーバービューデータ格納用のViewModel、View側からModelを更新するように依頼する。
    /// </summary>
    public class OverviewBankrollViewModel : OutdatedViewModel, ICollectionViewModel
    {
        #region フィールド

        private SngDateFilterViewModel filterViewModel;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// OverviewBankrollViewModelのコンストラクタ。
        /// </summary>
        /// <param name="filter">OverviewBankrollViewModelの日付フィルタ。</param>
        public OverviewBankrollViewModel(SngDateFilterViewModel filter)
        {
            filterViewModel = filter;
            // Only CurrentFilter matters here; the filter raises it after recomputing its bounds,
            // so the later reload sees the new range.
            filterViewModel.PropertyChanged += (sender, args) =>
                {
                    switch (args.PropertyName)
                    {
                        case "CurrentFilter":
                            IsModelOutdated = true;
                            break;
                    }
                };
            Model = new TourneyOverviewBankrollCollection();
        }

        /// <summary>
        /// OverviewBankrollViewModelのコンストラクタ。
        /// </summary>
        public OverviewBankrollViewModel()
        {
            Model = new TourneyOverviewBankrollCollection();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ビューデータソースを取得する。
        /// </summary>
        /// <value>OverviewBankroll単位のデータリスト</value>
        public IEnumerable DataCollection
        {
            get
            {
                // Reading the data triggers the reload, so callers need no separate refresh call.
                RefreshModel();
                return Model;
            }
        }

        private TourneyOverviewBankrollCollection Model { get; set; }

        #endregion

        #region テンプレートメソッド

        /// <summary>
        /// モデルを更新する。
        /// </summary>
        protected override void RefreshModel()
        {
            if (IsModelOutdated)
            {
                if (filterViewModel != null)
                {
                    // The as cast yields null for any current filter that is not a DateFilter.
                    Model.RefreshFromDatabase(filterViewModel.CurrentFilter as DateFilter);
                }
                else
                {
                    Model.RefreshFromDatabase();
                }

                // Cleared before the notification, so a handler that reads DataCollection again
                // does not trigger a second reload.
                IsModelOutdated = false;
                InvokePropertyChanged("DataCollection");
            }
        }

        #endregion
    }
}
