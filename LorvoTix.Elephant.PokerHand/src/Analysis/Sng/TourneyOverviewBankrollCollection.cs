using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Analysis.Sng
{
	/// <summary>
	/// The bankroll curve: a start point, then one point per tourney in play order, numbered over
	/// all tourneys, with the running total of its currency.
	/// </summary>
	public class TourneyOverviewBankrollCollection : Collection<TourneyOverviewBankrollPoint>
	{
		/// <summary>
		/// Replaces the points with those of the tourneys.
		/// </summary>
		public void Fill(IEnumerable<Tourney> tourneys)
		{
			Clear();
			List<Tourney> played = tourneys.OrderBy(tourney => tourney.TimeOfFirstHand).ToList();
			if (played.Count == 0)
			{
				return;
			}

			Add(new TourneyOverviewBankrollPoint(0, played[0].BuyIn.Currency, 0));
			Dictionary<Currency, long> totals = new Dictionary<Currency, long>();
			foreach (Tourney tourney in played)
			{
				Currency currency = tourney.BuyIn.Currency;
				long total;
				totals.TryGetValue(currency, out total);
				totals[currency] = total + tourney.Payout.Amount - tourney.BuyIn.Amount;
				Add(new TourneyOverviewBankrollPoint(Count, currency, totals[currency]));
			}
		}
	}

	/// <summary>
	/// A point of the bankroll curve.
	/// </summary>
	public class TourneyOverviewBankrollPoint
	{
		public TourneyOverviewBankrollPoint(int tourneyNumber, Currency currency, long total)
		{
			TourneyNumber = tourneyNumber;
			Currency = currency;
			Total = total / 100.0;
		}

		/// <summary>
		/// Gets the number of the tourney, counted over all currencies; 0 for the start point.
		/// </summary>
		public int TourneyNumber { get; private set; }

		public Currency Currency { get; private set; }

		/// <summary>
		/// Gets the winnings of the currency up to this tourney, in the currency (not in cents).
		/// </summary>
		public double Total { get; private set; }
	}
}
