/*
 * Round-trips tourneys through TourneyRepository against a database file of its own for each test.
 * The constructor sets that file and Dispose clears it. WriteTourney saves a Tourney and its
 * parsed hand histories in one transaction. The first test reads them back, checking that hands
 * load only when asked for and are marked for reparse. The second checks that a failing read both
 * throws and raises RepositoryEvents.ErrorOccurred with the same exception.
 */
using System;
using System.IO;
using System.Linq;
using LorvoTix.Elephant.NHibernate;
using LorvoTix.Elephant.NHibernate.Repositories;
using LorvoTix.Elephant.Parser;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;
using LorvoTix.Tests.PokerHand;
using NHibernate;
using Xunit;

namespace LorvoTix.Tests.Database
{
	public class TourneyRepositoryTests : IDisposable
	{
		private readonly TempFolder folder = new TempFolder();

		public TourneyRepositoryTests()
		{
			DatabaseSettings.Default.DatabaseFile = Path.Combine(folder.Path, "Elephant.db");
		}

		public void Dispose()
		{
			DatabaseSettings.Default.DatabaseFile = string.Empty;
			folder.Dispose();
		}

		/// <summary>
		/// Writes a tourney with the hands of the test texts, as an import would.
		/// </summary>
		public static void WriteTourney(string tourneyId, DateTime start, long buyIn, long payout, Currency currency, params string[] handHistories)
		{
			// The tourney and all its hands share one transaction; if an Assert throws before
			// Commit, disposing the transaction rolls back the tourney's save.
			using (ISession session = DatabaseSession.OpenSession())
			using (ITransaction transaction = session.BeginTransaction())
			{
				// Placement is derived from payout: 700 gives 1, 0 gives 5.
				session.Save(new Tourney
				{
					TourneyId = tourneyId,
					PokerRoom = PokerRoom.PokerStars,
					TourneyKind = TourneyKind.SitAndGo,
					BuyIn = new MoneyAmount(currency, buyIn),
					Payout = new MoneyAmount(currency, payout),
					Placement = payout > 0 ? 1 : 5,
					PlayerCount = 9,
					TimeOfFirstHand = start,
					TimeOfLastHand = start.AddMinutes(42),
					Hero = "Hero",
					AllPlacementsString = "1:Alice\n2:Hero\n"
				});
				foreach (string name in handHistories)
				{
					// A hand without players means the test text did not parse, and the assertion
					// aborts the write.
					Hand hand = ParserTests.Load(name);
					Assert.NotEmpty(hand.Players);
					session.Save(hand);
				}

				transaction.Commit();
			}
		}

		[Fact]
		public void TourneysAndTheirHandsComeBackAndTheHandsParseAgain()
		{
			WriteTourney("164328937", new DateTime(2009, 6, 1, 20, 15, 0), 200, 700, Currency.Dollar, "Showdown", "Folds", "SidePotWithAntes");
			WriteTourney("164328000", new DateTime(2009, 5, 30, 18, 0, 0), 500, 0, Currency.Euro);
			TourneyRepository repository = new TourneyRepository(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance);

			Tourney[] tourneys = repository.RetrieveTourneys(false).ToArray();
			// Expected in this order, which is not the write order; both the ids and the start
			// times ascend.
			Assert.Equal(new[] { "164328000", "164328937" }, tourneys.Select(t => t.TourneyId));
			Tourney tourney = tourneys[1];
			Assert.Equal(new MoneyAmount(Currency.Dollar, 700), tourney.Payout);
			Assert.Equal("1:Alice\n2:Hero\n", tourney.AllPlacementsString);
			// RetrieveTourneys(false) returns tourneys without hands; RefreshHands then loads all
			// three.
			Assert.Empty(tourney.Hands);

			repository.RefreshHands(tourney);
			Assert.Equal(3, tourney.Hands.Count);
			Hand first = (Hand)tourney.Hands.Values.First();
			// Loaded hands are flagged NeedsReparse, yet still carry five players, Alice as the
			// winner and the pre-flop actions in seat order.
			Assert.True(first.NeedsReparse);
			Assert.Equal(5, first.Players.Count);
			Assert.Equal("Alice", first.WinnerNames.Single());
			Assert.Equal("Dave:Surrender Eve:Surrender Alice:Raise Bob:Call Hero:Call", string.Join(" ", first.PreFlopActions.Select(a => a.Initiator + ":" + a.Kind).ToArray()));

			// With true, lookups fill Hands: the June tourney gets three, the May one none, and a
			// different poker room finds nothing.
			Assert.Equal(3, repository.GetTourneyByTourneyId("164328937", PokerRoom.PokerStars, true).Hands.Count);
			Assert.Empty(repository.GetById(tourneys[0].PokerContextId, true).Hands);
			Assert.Null(repository.GetTourneyByTourneyId("164328937", PokerRoom.Empty, false));
		}

		[Fact]
		public void ABrokenDatabaseRaisesErrorOccurredAndFailsTheCall()
		{
			string broken = Path.Combine(folder.Path, "Broken.db");
			File.WriteAllText(broken, "this is not a database, it is a text file of some length");
			DatabaseSettings.Default.DatabaseFile = broken;
			Exception raised = null;
			EventHandler<RepositoryErrorEventArgs> handler = (sender, e) => raised = e.Error;
			// The event is reached through the type, so it outlives this test; finally removes the
			// handler even when an assertion fails.
			RepositoryEvents.ErrorOccurred += handler;
			try
			{
				Exception thrown = Assert.ThrowsAny<Exception>(() => new TourneyRepository(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance).RetrieveTourneys(false));
				// The event must carry the very exception the call throws.
				Assert.Same(thrown, raised);
			}
			finally
			{
				RepositoryEvents.ErrorOccurred -= handler;
			}
		}
	}
}
