using System;
using System.Collections.Generic;
using System.Linq;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Analysis.Sng
{
	/// <summary>
	/// The figures of all tourneys of the overview: those in all currencies (Currency.None) and
	/// those per currency. It is refreshed in place, so its readers keep it.
	/// </summary>
	public class TourneyOverviewStatsSummary
	{
		private readonly Dictionary<Currency, TourneyOverviewStatsPeriod> totals = new Dictionary<Currency, TourneyOverviewStatsPeriod>();

		/// <summary>
		/// Gets the totals of a currency, or of all for Currency.None; empty totals when there are no
		/// such tourneys.
		/// </summary>
		public TourneyOverviewStatsPeriod this[Currency currency]
		{
			get
			{
				lock (totals)
				{
					TourneyOverviewStatsPeriod total;
					return totals.TryGetValue(currency, out total) ? total : TourneyOverviewStatsPeriod.Of(DateTime.MinValue, currency, new Tourney[0]);
				}
			}
		}

		public void Refresh(IEnumerable<Tourney> tourneys)
		{
			List<Tourney> all = tourneys.ToList();
			lock (totals)
			{
				totals.Clear();
				totals.Add(Currency.None, TourneyOverviewStatsPeriod.Of(DateTime.MinValue, Currency.None, all));
				foreach (var currency in all.GroupBy(tourney => tourney.BuyIn.Currency))
				{
					totals.Add(currency.Key, TourneyOverviewStatsPeriod.Of(DateTime.MinValue, currency.Key, currency.ToList()));
				}
			}
		}
	}
}
