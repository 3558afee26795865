using System;
using System.Collections.Generic;
using System.Linq;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Analysis.Sng
{
	/// <summary>
	/// The figures of the tourneys of one period, in one currency or (Currency.None) in all.
	/// </summary>
	public class TourneyOverviewStatsPeriod
	{
		/// <summary>
		/// Gets the first day of the period.
		/// </summary>
		public DateTime Period { get; private set; }

		public Currency Currency { get; private set; }

		public int TourneyCount { get; private set; }

		/// <summary>
		/// Gets the share of the tourneys with a payout, in percent.
		/// </summary>
		public double InTheMoneyTourneyPercentage { get; private set; }

		/// <summary>
		/// Gets the mean duration, in whole seconds.
		/// </summary>
		public TimeSpan DurationAverage { get; private set; }

		/// <summary>
		/// Gets the payouts less the buy-ins.
		/// </summary>
		public MoneyAmount Winnings { get; private set; }

		/// <summary>
		/// Gets the winnings in percent of the buy-ins.
		/// </summary>
		public double RoiPercentage { get; private set; }

		/// <summary>
		/// Gets the winnings (in the currency, not in cents) per hour played.
		/// </summary>
		public double MoneyPerHour { get; private set; }

		/// <summary>
		/// Gets a row per period with all tourneys, then a row per period and currency, periods in
		/// order. A tourney belongs to the period of its first hand and to the currency of its buy-in.
		/// </summary>
		public static ICollection<TourneyOverviewStatsPeriod> Calculate(IEnumerable<Tourney> tourneys, AnalysisTypeByPeriod periodType)
		{
			var byPeriod = tourneys.GroupBy(tourney => PeriodOf(tourney.TimeOfFirstHand, periodType)).OrderBy(period => period.Key).ToList();
			var general = byPeriod.Select(period => Of(period.Key, Currency.None, period.ToList()));
			var perCurrency = byPeriod.SelectMany(period => period.GroupBy(tourney => tourney.BuyIn.Currency).OrderBy(currency => currency.Key).Select(currency => Of(period.Key, currency.Key, currency.ToList())));
			return general.Concat(perCurrency).ToList();
		}

		/// <summary>
		/// Gets the figures of the tourneys, which are of one currency unless it is Currency.None.
		/// </summary>
		public static TourneyOverviewStatsPeriod Of(DateTime period, Currency currency, ICollection<Tourney> tourneys)
		{
			long winnings = tourneys.Sum(tourney => tourney.Payout.Amount - tourney.BuyIn.Amount);
			long buyIns = tourneys.Sum(tourney => tourney.BuyIn.Amount);
			double hours = tourneys.Sum(tourney => tourney.Duration.TotalHours);
			return new TourneyOverviewStatsPeriod
			{
				Period = period,
				Currency = currency,
				TourneyCount = tourneys.Count,
				InTheMoneyTourneyPercentage = tourneys.Count == 0 ? 0 : 100.0 * tourneys.Count(tourney => tourney.Payout.Amount > 0) / tourneys.Count,
				DurationAverage = tourneys.Count == 0 ? TimeSpan.Zero : TimeSpan.FromSeconds(Math.Floor(tourneys.Average(tourney => tourney.Duration.TotalSeconds))),
				Winnings = new MoneyAmount(currency, currency == Currency.None ? 0 : winnings),
				RoiPercentage = buyIns == 0 || currency == Currency.None ? 0 : 100.0 * winnings / buyIns,
				MoneyPerHour = hours == 0 || currency == Currency.None ? 0 : winnings / 100.0 / hours
			};
		}

		private static DateTime PeriodOf(DateTime time, AnalysisTypeByPeriod periodType)
		{
			switch (periodType)
			{
				case AnalysisTypeByPeriod.Day:
					return time.Date;
				case AnalysisTypeByPeriod.Month:
					return new DateTime(time.Year, time.Month, 1);
				default:
					return new DateTime(time.Year, 1, 1);
			}
		}
	}
}
