/*
 * Checks the string forms the model is stored in and read back from, along with the derived values
 * of Tourney and the default table sizes with their XML file. It also covers name lookup in player
 * collections and the hand-key cache. Each test works on fresh objects, except that the XML test
 * writes into a TempFolder deleted at the end of its using block.
 */
using System;
using System.IO;
using System.Linq;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.PokerHand;
using Xunit;

namespace LorvoTix.Tests.PokerHand
{
	/// <summary>
	/// The strings the model is stored as, and the rules of tourneys, table sizes and hand keys.
	/// </summary>
	public class ModelTests
	{
		[Fact]
		public void TourneyStringsRoundTrip()
		{
			// Placements are given out of order, with two players on place 2. The test expects
			// them grouped by place with sorted keys, and written back sorted by place with Bob
			// before Carol, as given.
			Tourney tourney = new Tourney { KnownTableIdsString = "5\n7\n", KnownPlayerNamesString = "Alice\nBob\n", AllPlacementsString = "2:Bob\n1:Alice\n2:Carol\n" };

			Assert.Equal(new long[] { 5, 7 }, tourney.KnownTableIds);
			Assert.Equal("5\n7\n", tourney.KnownTableIdsString);
			Assert.Equal(new[] { "Alice", "Bob" }, tourney.KnownPlayerNames);
			Assert.Equal("Alice\nBob\n", tourney.KnownPlayerNamesString);
			// An empty string gives an empty list, not a list holding one empty name.
			Assert.Empty(new Tourney { KnownPlayerNamesString = string.Empty }.KnownPlayerNames);
			Assert.Equal(new[] { 1, 2 }, tourney.AllPlacements.Keys);
			Assert.Equal(new[] { "Bob", "Carol" }, tourney.AllPlacements[2]);
			Assert.Equal("1:Alice\n2:Bob\n2:Carol\n", tourney.AllPlacementsString);

			tourney.TourneyId = "123";
			tourney.PokerRoom = PokerRoom.PokerStars;
			// PokerContextId carries both the tourney id and the room, so a new Tourney given only
			// that value reads both back.
			Tourney read = new Tourney { PokerContextId = tourney.PokerContextId };
			Assert.Equal("123", read.TourneyId);
			Assert.Equal(PokerRoom.PokerStars, read.PokerRoom);
		}

		[Fact]
		public void PayoutInBuyInsAndDurationFollowTheirRules()
		{
			Tourney tourney = new Tourney { BuyIn = new MoneyAmount(Currency.Dollar, 200), Payout = new MoneyAmount(Currency.Dollar, 700) };
			// 700 / 200 = 3.5 buy-ins; a buy-in of 0 gives 0.0 instead of a division error.
			Assert.Equal(3.5, tourney.PayoutInBuyIns);
			tourney.BuyIn = new MoneyAmount(Currency.Dollar, 0);
			Assert.Equal(0.0, tourney.PayoutInBuyIns);

			// With neither hand time set, the test expects ten seconds. With both set, it expects
			// the span between them, here 20:00:00 to 20:45:30.
			Assert.Equal(TimeSpan.FromSeconds(10), tourney.Duration);
			tourney.TimeOfFirstHand = new DateTime(2009, 6, 1, 20, 0, 0);
			tourney.TimeOfLastHand = new DateTime(2009, 6, 1, 20, 45, 30);
			Assert.Equal(new TimeSpan(0, 45, 30), tourney.Duration);
		}

		[Fact]
		public void TableSizesHaveDefaultsAndRoundTripThroughXml()
		{
			TableSizeCollection sizes = new TableSizeCollection();
			// There are eleven defaults, for indexes 0 to 10, so index 11 lies outside and throws.
			Assert.Equal(new[] { 0, 2, 2, 6, 6, 6, 6, 9, 9, 9, 10 }, sizes);
			Assert.Throws<ArgumentOutOfRangeException>(() => sizes[11]);

			using (TempFolder folder = new TempFolder())
			{
				string file = Path.Combine(folder.Path, "DefaultTableSizes.xml");
				sizes.SerializeAsXml(file);
				Assert.Equal(sizes, TableSizeCollection.DeserializeFromXml(file));
				File.WriteAllText(file, "<NotAList />");
				// A file whose root is not the expected list fails with InvalidOperationException
				// or a type derived from it.
				Assert.ThrowsAny<InvalidOperationException>(() => TableSizeCollection.DeserializeFromXml(file));
			}
		}

		[Fact]
		public void PlayersAreFoundByNameAndIndex()
		{
			IndexedPlayerCollection players = new IndexedPlayerCollection();
			players.Add(new PlayerHandInfo(new UniqueId()) { Name = "Alice" });
			players.Add(new PlayerHandInfo(new UniqueId()) { Name = "Bob" });

			// GetIndexOfPlayer ignores case, while Contains compares exactly, so "bob" is not
			// found.
			Assert.Equal(1, players.GetIndexOfPlayer("BOB"));
			Assert.Equal(-1, players.GetIndexOfPlayer("Carol"));
			Assert.True(players.Contains("Bob"));
			Assert.False(players.Contains("bob"));
			// The exception carries the name that was looked up.
			PlayerNotFoundException missing = Assert.Throws<PlayerNotFoundException>(() => players["Carol"]);
			Assert.Equal("Carol", missing.PlayerName);

			PlayerCollection view = (PlayerCollection)players.AsPlayerCollection();
			// The view returns the very same player object as the collection it was made from.
			Assert.Same(players["Bob"], view["Bob"]);
			Assert.True(view.Exists("Alice"));
			Assert.False(view.Exists("Carol"));
			Assert.Equal("Alice", view.FindAll(player => player.Name.StartsWith("A")).Single().Name);
			Assert.Throws<PlayerNotFoundException>(() => view["Carol"]);
		}

		[Fact]
		public void HandKeysAreKeptPerRoom()
		{
			HandKeyCache cache = new HandKeyCache();
			Hand hand = new Hand { HandId = new UniqueId { HandId = "42", PokerRoom = PokerRoom.PokerStars } };

			cache.Add(hand);
			cache.Add(hand);
			// Adding the same hand twice keeps one key.
			Assert.Equal(1, cache.Count);
			Assert.True(cache.Contains("42", PokerRoom.PokerStars));
			// Keys include the room, so the same id under another room is not found.
			Assert.False(cache.Contains("42", PokerRoom.Empty));
			cache.Remove(hand);
			Assert.False(cache.Contains(hand));
		}
	}
}
