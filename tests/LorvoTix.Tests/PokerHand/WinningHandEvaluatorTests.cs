/*
 * Feeds board and hole cards to an evaluator from WinningHandEvaluatorFactory and checks each
 * player's hand kind and best five cards, in the order the evaluator gives them. Cards builds a
 * collection from its text form. The expected order puts deciding ranks before kickers and, within
 * a rank, spades, hearts, diamonds, then clubs.
 */
using System.Collections.Generic;
using System.Linq;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.WinningHand;
using LorvoTix.Elephant.PokerHand.Analysis.WinningHand;
using Xunit;

namespace LorvoTix.Tests.PokerHand
{
	public class WinningHandEvaluatorTests
	{
		private static CardCollection Cards(string cards)
		{
			CardCollection collection = new CardCollection();
			collection.FromString(cards);
			return collection;
		}

		/// <summary>
		/// A wheel straight flush puts the ace last as the low card. In the two-pairs case the
		/// third pair, the fours, gives way to the 5s kicker.
		/// </summary>
		[Theory]
		[InlineData("Ah Kh Qh 2c 3d", "Jh Th", HandValueKind.RoyalFlush, "Ah Kh Qh Jh Th")]
		[InlineData("5s 4s 3s Kd Qc", "2s As", HandValueKind.StraightFlush, "5s 4s 3s 2s As")]
		[InlineData("9c 9d 9h 2c 3d", "9s Ah", HandValueKind.FourOfAKind, "9s 9h 9d 9c Ah")]
		[InlineData("Kh Kd 7c 7s 2d", "Kc 2c", HandValueKind.FullHouse, "Kh Kd Kc 7s 7c")]
		[InlineData("2h 7h 9h Jc Qd", "Kh 3h", HandValueKind.Flush, "Kh 9h 7h 3h 2h")]
		[InlineData("5c 6d 7h Kd 2s", "8s 9c", HandValueKind.Straight, "9c 8s 7h 6d 5c")]
		[InlineData("7c 7d 2h 9s Jd", "7h Ac", HandValueKind.ThreeOfAKind, "7h 7d 7c Ac Jd")]
		[InlineData("Jc Jd 4h 5s 9d", "9c 4c", HandValueKind.TwoPairs, "Jd Jc 9d 9c 5s")]
		[InlineData("Tc Td 3h 5s 8d", "Ac Kh", HandValueKind.Pair, "Td Tc Ac Kh 8d")]
		[InlineData("2c 5d 9h Js 3d", "Ac Kh", HandValueKind.HighCard, "Ac Kh Js 9h 5d")]
		public void TheBestFiveCardsAreFoundDecidingCardsFirst(string board, string holeCards, HandValueKind kind, string best)
		{
			ICollection<IHandValueData> values = WinningHandEvaluatorFactory.Instance.Create()
				.Evaluate(Cards(board), new Dictionary<string, ICardCollection> { { "Hero", Cards(holeCards) } });

			IHandValueData value = values.Single();
			Assert.Equal("Hero", value.PlayerName);
			Assert.Equal(kind, value.Kind);
			Assert.Equal(best, value.Cards.ToString());
		}

		[Fact]
		public void EveryPlayerGetsAValueAndUnknownCardsAreLeftOut()
		{
			// a river that was never dealt is the unknown card
			CardCollection board = Cards("Kc Kd 7h 4s");
			// A default Card stands for the undealt river, and the test expects it left out of
			// every player's best five.
			board.Add(new Card());

			ICollection<IHandValueData> values = WinningHandEvaluatorFactory.Instance.Create()
				.Evaluate(board, new Dictionary<string, ICardCollection> { { "A", Cards("Ah 3c") }, { "B", Cards("7c 7d") } });

			// A has only the board's kings, with Ah, 7h and 4s as kickers and 3c dropped. B's two
			// sevens plus the board's 7h and two kings make a full house.
			Assert.Equal("Kd Kc Ah 7h 4s", values.Single(v => v.PlayerName == "A").Cards.ToString());
			Assert.Equal(HandValueKind.FullHouse, values.Single(v => v.PlayerName == "B").Kind);
		}
	}
}
