/*
 * Builds one four-player hand by calling AddPlayer, AddAction, the board methods and AddWinnings
 * in the order a hand history is read. It then checks what the Hand derives from that: action
 * lists by phase, player and type, logical positions, the hero's net result and the evaluated
 * showdown. Each test starts from a fresh ShowdownHand, so no state passes between them. A second
 * hand, built with the small blind marked missing, checks the position rule for three seats.
 */
using System.Linq;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.WinningHand;
using LorvoTix.Elephant.PokerHand;
using LorvoTix.Elephant.PokerHand.Action;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;
using Xunit;

namespace LorvoTix.Tests.PokerHand
{
	/// <summary>
	/// Hands filled through their own API, as a parser fills them: players in the order of the
	/// preflop action, from the first to act to the big blind.
	/// </summary>
	public class HandTests
	{
		/// <summary>
		/// Four players; the hero raises from the small blind, the button calls down and loses the
		/// showdown: kings full of aces against kings and queens.
		/// </summary>
		private static Hand ShowdownHand()
		{
			// No parser is given, so nothing is read from text. The evaluator factory is what
			// later scores the showdown, and the dollar currency is what HeroAmountWon reports.
			Hand hand = new Hand(null, WinningHandEvaluatorFactory.Instance) { Hero = "Hero", HandCurrency = Currency.Dollar };
			// Players go in preflop order, with Early first to act and Big last. The true flag
			// goes only to Btn, which the position test expects to be the button.
			hand.AddPlayer("Early", 1500, 4, false);
			hand.AddPlayer("Btn", 1500, 1, true);
			hand.AddPlayer("Hero", 1500, 2, false);
			hand.AddPlayer("Big", 1500, 3, false);

			// The two blinds land in SetupActions rather than PreFlopActions, which the first test
			// counts on.
			hand.AddAction("Hero", new MiscBlindAction(ActionKind.SmallBlind, 10, false));
			hand.AddAction("Big", new MiscBlindAction(ActionKind.BigBlind, 20, false));
			hand.AddHoleCards("Hero", "As Ks");
			hand.AddAction("Early", new PokerAction(ActionKind.PlayerFold, PokerPhase.PreFlop));
			hand.AddAction("Btn", new ValueAction(ActionKind.Call, PokerPhase.PreFlop, 20, false));
			hand.AddAction("Hero", new RaiseAction(PokerPhase.PreFlop, 50, 40, 60, false));
			// Big surrenders here, so only Btn and Hero stay in for the showdown.
			hand.AddAction("Big", new PokerAction(ActionKind.Surrender, PokerPhase.PreFlop));
			hand.AddAction("Btn", new ValueAction(ActionKind.Call, PokerPhase.PreFlop, 40, false));
			hand.AddFlopCards("Ah Kd 7c");
			hand.AddAction("Hero", new ValueAction(ActionKind.Bet, PokerPhase.Flop, 100, false));
			hand.AddAction("Btn", new ValueAction(ActionKind.Call, PokerPhase.Flop, 100, false));
			hand.AddTurn("2s");
			hand.AddAction("Hero", new PokerAction(ActionKind.Check, PokerPhase.Turn));
			hand.AddAction("Btn", new PokerAction(ActionKind.Check, PokerPhase.Turn));
			hand.AddRiver("Kh");
			hand.AddAction("Hero", new ValueAction(ActionKind.Bet, PokerPhase.River, 200, false));
			hand.AddAction("Btn", new ValueAction(ActionKind.Call, PokerPhase.River, 200, true));
			// Btn's cards are added only after its river call; with the hero's As Ks they give the
			// two hands evaluated at the showdown.
			hand.AddHoleCards("Btn", "Qc Qd");
			// 740 is every chip put in: blinds of 10 and 20, then 20, 50 and 40 preflop, 100 and
			// 100 on the flop, and 200 and 200 on the river.
			hand.AddWinnings("Hero", 740);
			hand.Pot = 740;
			return hand;
		}

		[Fact]
		public void ActionsAreFoundByPhaseAndByPlayer()
		{
			Hand hand = ShowdownHand();

			Assert.Equal(2, hand.SetupActions.Count);
			// Preflop actions keep the order they were added in and leave out the blinds, so Btn
			// appears twice, once for each call around the raise.
			Assert.Equal(new[] { "Early", "Btn", "Hero", "Big", "Btn" }, hand.PreFlopActions.Select(action => action.Initiator));
			Assert.Equal(2, hand.GetActionsByPhase(PokerPhase.Flop).Count);
			Assert.Equal(ActionKind.Check, hand.HeroActionsTurn.Single().Kind);
			Assert.Equal(200, ((ValueAction)hand.HeroActionsRiver[0]).Amount);
			Assert.Equal(2, hand.GetActionsByType(typeof(MiscBlindAction)).Count);
			// Btn's four calls, of 20, 40, 100 and 200, are its only value actions.
			Assert.Equal(4, hand.GetActionsByType(typeof(ValueAction)).Count(action => action.Initiator == "Btn"));
		}

		[Fact]
		public void PositionsCountBackFromTheBigBlind()
		{
			Hand hand = ShowdownHand();
			// Positions count back from the big blind: Big is the big blind, Hero the small blind,
			// Btn the button and Early the cutoff.
			Assert.Equal(new[] { LogicalPosition.CutOff, LogicalPosition.Button, LogicalPosition.SmallBlind, LogicalPosition.BigBlind },
				new[] { "Early", "Btn", "Hero", "Big" }.Select(hand.GetLogicalPosition).ToArray());
			// A name not at the table gets Undefined rather than an exception.
			Assert.Equal(LogicalPosition.Undefined, hand.GetLogicalPosition("Nobody"));
			Assert.Equal("SB", hand.GetLogicalPosition("Hero").ToShortString());

			// without a small blind the button sits right before the big blind
			Hand noSmallBlind = new Hand();
			// With MissingSmallBlind set, the seat just before the big blind is the button, so
			// three players give cutoff, button and big blind.
			noSmallBlind.GameType.MissingSmallBlind = true;
			noSmallBlind.AddPlayer("Early", 1500, 4, false);
			noSmallBlind.AddPlayer("Btn", 1500, 1, true);
			noSmallBlind.AddPlayer("Big", 1500, 3, false);
			Assert.Equal(new[] { LogicalPosition.CutOff, LogicalPosition.Button, LogicalPosition.BigBlind },
				new[] { "Early", "Btn", "Big" }.Select(noSmallBlind.GetLogicalPosition).ToArray());
		}

		[Fact]
		public void HeroAmountWonIsThePayoutLessEveryValueActionOfTheHero()
		{
			MoneyAmount won = ShowdownHand().HeroAmountWon;

			// Hero paid 10 + 50 + 100 + 200 = 360 and took the 740 pot, so the net is 380.
			Assert.Equal(740 - (10 + 50 + 100 + 200), won.Amount);
			Assert.Equal(Currency.Dollar, won.Currency);
		}

		[Fact]
		public void TheShowdownEvaluatesThePlayersLeftAndNamesTheWinner()
		{
			Hand hand = ShowdownHand();

			Assert.True(hand.HasShowdown);
			Assert.True(hand.HeroWentToShowdown);
			// Early folded and Big surrendered, which leaves Btn and Hero; the names are sorted
			// because only membership is tested.
			Assert.Equal(new[] { "Btn", "Hero" }, hand.PlayersInShowdown.OrderBy(name => name));
			IHandValueData hero = hand.ShowdownHands.Single(value => value.PlayerName == "Hero");
			IHandValueData button = hand.ShowdownHands.Single(value => value.PlayerName == "Btn");
			Assert.Equal(HandValueKind.FullHouse, hero.Kind);
			// The best five start with the deciding cards: three kings, then two aces, so index 0
			// is a king and index 3 an ace.
			Assert.Equal(new[] { CardValue.King, CardValue.Ace }, new[] { hero.Cards[0].Value, hero.Cards[3].Value });
			Assert.Equal(HandValueKind.TwoPairs, button.Kind);
			// Btn's Qc Qd with the board's two kings give kings and queens, where indexes 0 and 2
			// are the first card of each pair.
			Assert.Equal(new[] { CardValue.King, CardValue.Queen }, new[] { button.Cards[0].Value, button.Cards[2].Value });
			Assert.Equal(new[] { "Hero" }, hand.WinnerNames);
			Assert.Equal(740, hand.WinnerAmountPayout.Single().Amount);
		}
	}
}
