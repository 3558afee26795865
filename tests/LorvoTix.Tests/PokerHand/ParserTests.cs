/*
 * Loads hand histories into Hand objects that have only their text set, then checks what parsing
 * fills in: players, seats, positions, ids, game type, dates turned into UTC, actions per phase,
 * board, winners, pot, showdown values and the XML export. Load reads a named text file from
 * beside the test assembly. Names turns an action list into one string, so a whole phase is
 * compared at once. Further tests check that malformed texts raise FormatException on each access,
 * and that a text no parser recognises leaves the hand's own players in place and still marked for
 * reparsing.
 */
using System;
using System.IO;
using System.Linq;
using LorvoTix.Elephant.Parser;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.WinningHand;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Action;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;
using Xunit;

namespace LorvoTix.Tests.PokerHand
{
	/// <summary>
	/// Hands as the repository gives them: only their text is set, and they parse it on first use.
	/// </summary>
	public class ParserTests
	{
		public static Hand Load(string name)
		{
			// Files are looked up under PokerHand/HandHistories in the folder the tests run from,
			// with .txt added to the name.
			string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PokerHand", "HandHistories", name + ".txt"));
			// Only HandHistory is set; the hand parses it through the parser factory when parsed
			// data is first asked for.
			return new Hand(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance) { HandHistory = text };
		}

		private static string Names(IPokerActionCollection actions)
		{
			// Each action becomes Initiator:Kind, joined by single spaces, for example
			// "Bob:SmallBlind Hero:BigBlind".
			return string.Join(" ", actions.Select(action => action.Initiator + ":" + action.Kind).ToArray());
		}

		[Fact]
		public void AShowdownHandIsReadWhole()
		{
			Hand hand = Load("Showdown");

			// Players come in preflop order, from Dave first to act to Hero on the big blind, not
			// in seat order, as the seats 5, 7, 1, 2, 3 show.
			Assert.Equal(new[] { "Dave", "Eve", "Alice", "Bob", "Hero" }, hand.Players.Select(player => player.Name));
			Assert.Equal(new[] { 5, 7, 1, 2, 3 }, hand.Players.Select(player => player.SeatNumber));
			Assert.Equal(150000, hand.Players.First().Stack);
			Assert.Equal("Alice", hand.Button);
			Assert.Equal(new[] { LogicalPosition.Hijack, LogicalPosition.CutOff, LogicalPosition.Button, LogicalPosition.SmallBlind, LogicalPosition.BigBlind },
				hand.Players.Select(player => hand.GetLogicalPosition(player.Name)).ToArray());

			Assert.Equal("27853220507", hand.HandId.HandId);
			Assert.Equal(PokerRoom.PokerStars, hand.HandId.PokerRoom);
			Assert.Equal("164328937", hand.TourneyId);
			Assert.Equal(1, hand.TourneyTableNumber);
			Assert.Equal(new object[] { Limit.NoLimit, TourneyKind.SitAndGo, PokerFlavour.Holdem, 1, 1000L, 2000L },
				new object[] { hand.GameType.Limit, hand.GameType.TourneyKind, hand.GameType.PokerFlavour, hand.GameType.BlindLevel.Level, hand.GameType.BlindLevel.SmallBlind, hand.GameType.BlindLevel.BigBlind });
			Assert.Equal(Currency.Dollar, hand.HandCurrency);
			// The history says 2009/06/01 20:15:00 ET. In summer ET is four hours behind UTC,
			// which gives 00:15 on the next day.
			Assert.Equal(new DateTime(2009, 6, 2, 0, 15, 0), hand.PlayDate);
			Assert.Equal(9, hand.TableSize);

			Assert.Equal("Hero", hand.Hero);
			Assert.Equal("Ah Kd", hand.HeroHoleCards.ToString());
			Assert.Equal("Bob:SmallBlind Hero:BigBlind", Names(hand.SetupActions));
			Assert.Equal("Dave:Surrender Eve:Surrender Alice:Raise Bob:Call Hero:Call", Names(hand.PreFlopActions));
			RaiseAction flopRaise = (RaiseAction)hand.FlopActions[2];
			// The third flop action is a raise whose Amount and Total are both 30000 and whose
			// RaiseBy is 20000.
			Assert.Equal(new[] { 30000L, 20000L, 30000L }, new[] { flopRaise.Amount, flopRaise.RaiseBy, flopRaise.Total });
			Assert.Equal("Hero:Check Alice:Bet Hero:Call", Names(hand.TurnActions));
			Assert.Equal(2, hand.RiverActions.Count);
			Assert.Equal("2c 7d Jh", hand.Flop.ToString());
			Assert.Equal("Qs", hand.Turn.ToString());
			Assert.Equal("3c", hand.River.ToString());

			Assert.Equal(new[] { "Alice" }, hand.WinnerNames);
			Assert.Equal(118000, hand.WinnerAmountPayout.Single().Amount);
			Assert.Equal(118000, hand.Pot);
			Assert.Equal(HandValueKind.ThreeOfAKind, hand.ShowdownHands.Single(value => value.PlayerName == "Alice").Kind);
			Assert.Equal("Ah Kd Qs Jh 7d", hand.ShowdownHands.Single(value => value.PlayerName == "Hero").Cards.ToString());
			// A text that parsed leaves nothing to reparse.
			Assert.False(hand.NeedsReparse);
		}

		[Fact]
		public void TheRoomsEasternTimeBecomesUtcAndTextsWithoutSeatsAreRefused()
		{
			string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PokerHand", "HandHistories", "Showdown.txt"));
			// Moving the date to November puts ET five hours behind UTC, so 19:05 on the 14th
			// becomes 00:05 on the 15th.
			string winter = lines[0].Replace("2009/06/01 20:15:00", "2008/11/14 19:05:00");
			Hand hand = new Hand(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance) { HandHistory = string.Join("\n", new[] { winter }.Concat(lines.Skip(1))) };
			Assert.NotEmpty(hand.Players);
			Assert.Equal(new DateTime(2008, 11, 15, 0, 5, 0), hand.PlayDate);
			// a client in another zone writes its local time first and the room's time in brackets
			hand.HandHistory = string.Join("\n", new[] { lines[0].Replace("2009/06/01 20:15:00 ET", "2009/06/15 3:05:33 CET [2009/06/14 21:05:33 ET]") }.Concat(lines.Skip(1)));
			// The text is replaced on a hand that is already parsed, and Reparse is called to read
			// it again.
			hand.Reparse();
			Assert.Equal(new DateTime(2009, 6, 15, 1, 5, 33), hand.PlayDate);

			Hand headerOnly = new Hand(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance) { HandHistory = winter };
			Assert.Throws<FormatException>(() => headerOnly.Players.Count());
			// Asking a second time throws again, so a failed parse is not kept as a result.
			Assert.Throws<FormatException>(() => headerOnly.Players.Count());
			// Appending ",000" to each stack makes the stacks unreadable, which also fails the
			// parse.
			Hand unreadableStacks = new Hand(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance) { HandHistory = string.Join("\n", lines).Replace(" in chips", ",000 in chips") };
			Assert.Throws<FormatException>(() => unreadableStacks.Players.Count());
		}

		[Fact]
		public void WhenEverybodyFoldsTheUncalledBetGoesBack()
		{
			Hand hand = Load("Folds");

			Assert.Equal(new[] { LogicalPosition.Button, LogicalPosition.SmallBlind, LogicalPosition.BigBlind },
				new[] { "Bob", "Hero", "Alice" }.Select(hand.GetLogicalPosition).ToArray());
			Assert.False(hand.HasShowdown);
			Assert.Empty(hand.ShowdownHands);
			Assert.Equal(7500, hand.PlayersList["Bob"].Payout);
			// When everyone folds to a bet, the preflop list ends with an UncalledBet action. The
			// test also expects the pot to equal the sum of every value action's amount.
			Assert.Equal(ActionKind.UncalledBet, hand.PreFlopActions.Last().Kind);
			Assert.Equal(hand.Pot, hand.Actions.OfType<ValueAction>().Sum(action => action.Amount));
		}

		[Fact]
		public void AnAllInWithASidePotAndAntes()
		{
			Hand hand = Load("SidePotWithAntes");

			Assert.Equal(4, hand.GetActionsByType(typeof(AnteAction)).Count);
			// Four antes plus two blinds make six setup actions.
			Assert.Equal(6, hand.SetupActions.Count);
			RaiseAction allIn = (RaiseAction)hand.PreFlopActions.Single(action => action.Initiator == "Carl");
			Assert.True(allIn.IsAllIn);
			Assert.Equal(34000, allIn.Amount);
			Assert.True(((ValueAction)hand.HeroActionsTurn.Single()).IsAllIn);
			Assert.Equal(new[] { "Dora" }, hand.WinnerNames);
			Assert.Equal(281000, hand.PlayersList["Dora"].Payout);
			Assert.Equal(281000, hand.Pot);
			// Carl, Dora and Hero each show a pair, and Dora alone is paid the whole 281000.
			Assert.Equal(new[] { "Carl", "Dora", "Hero" }, hand.ShowdownHands.Select(value => value.PlayerName).OrderBy(name => name));
			Assert.All(hand.ShowdownHands, value => Assert.Equal(HandValueKind.Pair, value.Kind));
		}

		[Fact]
		public void TheXmlOfAParsedHandHasItsPlayersPhasesAndShowdown()
		{
			System.Xml.Linq.XElement xml = Load("Showdown").ToXml();

			// The XML lists players in the reverse order of Players, with the hero first.
			Assert.Equal(new[] { "Hero", "Bob", "Alice", "Eve", "Dave" }, xml.Element("Players").Elements("Player").Select(player => (string)player.Attribute("Name")));
			Assert.Equal("BB", (string)xml.Element("Hero").Element("Position"));
			Assert.Equal(new[] { "Setup", "Preflop", "Flop", "Turn", "River" }, xml.Element("Phases").Elements().Select(phase => phase.Name.LocalName));
			// The turn phase records the pot as it stood when the turn began.
			Assert.Equal("78000", (string)xml.Element("Phases").Element("Turn").Element("StartingPot").Attribute("Amount"));
			System.Xml.Linq.XElement winner = xml.Element("Showdown").Elements("ShowdownHand").Single(hand => (bool)hand.Attribute("Winning"));
			Assert.Equal("Alice", (string)winner.Attribute("PlayerName"));
			Assert.Equal("ThreeOfAKind", (string)winner.Attribute("Kind"));
			Assert.Equal("118000", (string)xml.Element("Winners").Element("Winner").Attribute("Amount"));
		}

		[Fact]
		public void ATextNoParserKnowsLeavesTheHandAsItWas()
		{
			// No parser recognises this header, so FindParser returns null.
			Assert.Null(ParserFactory.Instance.FindParser("Full Tilt Poker Game #123: Table Dogs (6 max) - $1/$2 - No Limit Hold'em"));
			Hand hand = new Hand(ParserFactory.Instance, WinningHandEvaluatorFactory.Instance) { HandHistory = "Full Tilt Poker Game #123" };
			hand.AddPlayer("Alice", 1500, 1, true);

			Assert.Equal("Alice", hand.Players.Single().Name);
			// The hand keeps the player added through its API and stays marked for reparsing.
			Assert.True(hand.NeedsReparse);
		}
	}
}
