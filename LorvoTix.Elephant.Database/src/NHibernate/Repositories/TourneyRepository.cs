using System;
using System.Collections.Generic;
using System.Linq;
using global::NHibernate;
using global::NHibernate.Criterion;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.Parser;
using LorvoTix.Elephant.Poker.WinningHand;
using LorvoTix.Elephant.PokerHand;

namespace LorvoTix.Elephant.NHibernate.Repositories
{
	/// <summary>
	/// Reads tourneys and their hands from the database. A failure raises
	/// <see cref="RepositoryEvents.ErrorOccurred"/> and is thrown on to the caller.
	/// </summary>
	public class TourneyRepository : ITourneyRepository
	{
		public TourneyRepository(IParserFactory parserFactory, IWinningHandEvaluatorFactory winningHandEvaluatorFactory)
		{
			ParserFactory = parserFactory;
			WinningHandEvaluatorFactory = winningHandEvaluatorFactory;
		}

		private IParserFactory ParserFactory { get; set; }

		private IWinningHandEvaluatorFactory WinningHandEvaluatorFactory { get; set; }

		/// <summary>
		/// Gets every tourney, the first played first.
		/// </summary>
		public ICollection<Tourney> RetrieveTourneys(bool autoRefreshHands)
		{
			List<Tourney> tourneys = Run(session => session.QueryOver<Tourney>().OrderBy(t => t.TimeOfFirstHand).Asc.List().ToList());
			if (autoRefreshHands)
			{
				RefreshHands(tourneys);
			}

			return tourneys;
		}

		public Tourney GetTourneyByTourneyId(string tourneyId, PokerRoom pokerRoom, bool queryHandsFromDB)
		{
			Tourney tourney = Run(session => session.QueryOver<Tourney>().Where(t => t.TourneyId == tourneyId && t.PokerRoom == pokerRoom).SingleOrDefault());
			return WithHands(tourney, queryHandsFromDB);
		}

		/// <summary>
		/// Gets the tourney of the PokerContextId, or null.
		/// </summary>
		public Tourney GetById(string elementId, bool queryHandsFromDB)
		{
			return WithHands(Run(session => session.Get<Tourney>(elementId)), queryHandsFromDB);
		}

		/// <summary>
		/// Fills the tourney's hands, keyed by play date; they parse their text on first use.
		/// </summary>
		public void RefreshHands(Tourney tourney)
		{
			IList<Hand> hands = Run(session => session.QueryOver<Hand>().Where(h => h.TourneyId == tourney.TourneyId).OrderBy(h => h.PlayDate).Asc.List());
			tourney.Hands.Clear();
			foreach (Hand hand in hands.Where(h => h.HandId.PokerRoom == tourney.PokerRoom))
			{
				hand.ParserFactory = ParserFactory;
				hand.WinningHandEvaluatorFactory = WinningHandEvaluatorFactory;
				// the hands are sorted by time, so a second hand of the same second is left out
				if (!tourney.Hands.ContainsKey(hand.PlayDate))
				{
					tourney.Hands.Add(hand.PlayDate, hand);
				}
			}
		}

		public void RefreshHands(IEnumerable<Tourney> tourneyCollection)
		{
			foreach (Tourney tourney in tourneyCollection)
			{
				RefreshHands(tourney);
			}
		}

		private Tourney WithHands(Tourney tourney, bool queryHandsFromDB)
		{
			if (tourney != null && queryHandsFromDB)
			{
				RefreshHands(tourney);
			}

			return tourney;
		}

		/// <summary>
		/// Runs a query in a session of its own; a failure is told to RepositoryEvents and thrown on.
		/// </summary>
		internal T Run<T>(Func<ISession, T> query)
		{
			try
			{
				using (ISession session = DatabaseSession.OpenSession())
				{
					session.FlushMode = FlushMode.Manual;
					return query(session);
				}
			}
			catch (Exception error)
			{
				RepositoryEvents.OnErrorOccurred(this, error);
				throw;
			}
		}
	}
}
