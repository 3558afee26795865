using System;
using System.Collections.Generic;
using System.Linq;
using LorvoTix.Elephant.NHibernate.Repositories;
using LorvoTix.Elephant.Parser;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Analysis.Filter;
using LorvoTix.Elephant.PokerHand.Analysis.Sng;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;

namespace LorvoTix.Elephant.NHibernate.Extensions
{
	/// <summary>
	/// Loads what the analyses need from the database.
	/// </summary>
	public static class TourneyQueryExtension
	{
		/// <summary>
		/// Gets the tourneys whose first hand lies in the filter, the first played first; all tourneys
		/// for a null filter.
		/// </summary>
		public static ICollection<Tourney> RetrieveTourneys(this TourneyRepository repository, DateFilter filter)
		{
			if (filter == null)
			{
				return repository.RetrieveTourneys(false);
			}

			return repository.Run(session => session.QueryOver<Tourney>()
				.Where(t => t.TimeOfFirstHand >= filter.Start && t.TimeOfFirstHand <= filter.End)
				.OrderBy(t => t.TimeOfFirstHand).Asc.List().ToList());
		}

		public static void RefreshFromDatabase(this TourneyOverviewBankrollCollection collection)
		{
			RefreshFromDatabase(collection, null);
		}

		/// <summary>
		/// Fills the bankroll curve with the tourneys of the filter (all for null). When the database
		/// fails, the error has gone to RepositoryEvents and the curve is left empty.
		/// </summary>
		public static void RefreshFromDatabase(this TourneyOverviewBankrollCollection collection, DateFilter filter)
		{
			ICollection<Tourney> tourneys;
			try
			{
				tourneys = new TourneyRepository(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance).RetrieveTourneys(filter);
			}
			catch (Exception)
			{
				tourneys = new Tourney[0];
			}

			collection.Fill(tourneys);
		}
	}
}
