using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LorvoTix.Elephant.Forms.Sng.Filter;
using LorvoTix.Elephant.NHibernate.Extensions;
using LorvoTix.Elephant.NHibernate.Repositories;
using LorvoTix.Elephant.Parser;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Analysis;
using LorvoTix.Elephant.PokerHand.Analysis.Filter;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;

namespace LorvoTix.Elephant.Forms.Sng
{
    /// <summary>
    /// The rows of the SNG overview for one kind of period, from the tourneys in the date filter:
    /// the rows of all currencies together, and those per currency.
    /// </summary>
    public class OverviewByPeriodViewModel : OutdatedViewModel, ICurrencyCollectionViewModel
    {
        private readonly SngDateFilterViewModel filterViewModel;
        private readonly AnalysisTypeByPeriod periodType;
        private readonly OverviewByPeriodModel model;
        private readonly TourneyOverviewStatsSummary summary;

        /// <summary>
        /// The model is filled for the period type, and the summary with the totals of the same
        /// tourneys; a change of the filter's CurrentFilter marks the rows outdated.
        /// </summary>
        public OverviewByPeriodViewModel(SngDateFilterViewModel filterViewModel, AnalysisTypeByPeriod periodType, OverviewByPeriodModel model, TourneyOverviewStatsSummary summary)
        {
            this.filterViewModel = filterViewModel;
            this.periodType = periodType;
            this.model = model;
            this.summary = summary;
            filterViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "CurrentFilter")
                {
                    IsModelOutdated = true;
                }
            };
        }

        /// <summary>
        /// Gets the rows of all currencies together, one per period.
        /// </summary>
        public IEnumerable DataCollection
        {
            get
            {
                RefreshModel();
                return Rows.Where(row => row.Currency == Currency.None).ToList();
            }
        }

        /// <summary>
        /// Gets the rows of each currency, one per period and currency.
        /// </summary>
        public IEnumerable CurrencyDataCollection
        {
            get
            {
                RefreshModel();
                return Rows.Where(row => row.Currency != Currency.None).ToList();
            }
        }

        private IEnumerable<TourneyOverviewStatsPeriod> Rows
        {
            get
            {
                ICollection<TourneyOverviewStatsPeriod> rows;
                switch (periodType)
                {
                    case AnalysisTypeByPeriod.Day:
                        rows = model.StatsPerDay;
                        break;
                    case AnalysisTypeByPeriod.Month:
                        rows = model.StatsPerMonth;
                        break;
                    default:
                        rows = model.StatsPerYear;
                        break;
                }

                return rows ?? new TourneyOverviewStatsPeriod[0];
            }
        }

        /// <summary>
        /// Loads the tourneys of the filter; when the database fails, the error has gone to
        /// RepositoryEvents and the overview keeps what it showed (rows that the database dialog
        /// has loaded meanwhile from a working file, or none).
        /// </summary>
        protected override void RefreshModel()
        {
            if (IsModelOutdated)
            {
                IsModelOutdated = false;
                ICollection<Tourney> tourneys;
                try
                {
                    tourneys = new TourneyRepository(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance).RetrieveTourneys(filterViewModel.CurrentFilter as DateFilter);
                }
                catch (Exception)
                {
                    return;
                }

                model.SetSngOverviewStatsPeriodCollection(periodType, TourneyOverviewStatsPeriod.Calculate(tourneys, periodType));
                summary.Refresh(tourneys);
                InvokePropertyChanged("DataCollection");
                InvokePropertyChanged("CurrencyDataCollection");
            }
        }
    }
}
