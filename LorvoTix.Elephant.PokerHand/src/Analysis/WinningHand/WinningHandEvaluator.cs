using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.WinningHand;
using LorvoTix.Elephant.PokerHand.WinningHand;

namespace LorvoTix.Elephant.PokerHand.Analysis.WinningHand
{
	/// <summary>
	/// Finds each player's best five-card hand of the board and the hole cards.
	/// </summary>
	public class WinningHandEvaluator : IWinningHandEvaluator
	{
		public ICollection<IHandValueData> Evaluate(ICardCollection board, IDictionary<string, ICardCollection> hands)
		{
			Collection<IHandValueData> result = new Collection<IHandValueData>();
			foreach (KeyValuePair<string, ICardCollection> hand in hands)
			{
				// unknown cards, such as a river that was never dealt, take no part
				List<Card> cards = board.Concat(hand.Value).Where(card => card.Value != CardValue.Unknown).ToList();
				RankedHand best = Combinations(cards, System.Math.Min(5, cards.Count)).Select(Rank).OrderByDescending(ranked => ranked).First();

				HandValueData data = new HandValueData(best.Cards) { PlayerName = hand.Key, Kind = best.Kind, KickerCards = best.KickerCards };
				result.Add(data);
			}

			return result;
		}

		/// <summary>
		/// Gets every choice of count cards from the list.
		/// </summary>
		private static IEnumerable<List<Card>> Combinations(List<Card> cards, int count, int start = 0)
		{
			if (count == 0)
			{
				yield return new List<Card>();
				yield break;
			}

			for (int i = start; i <= cards.Count - count; i++)
			{
				foreach (List<Card> rest in Combinations(cards, count - 1, i + 1))
				{
					rest.Insert(0, cards[i]);
					yield return rest;
				}
			}
		}

		/// <summary>
		/// Ranks up to five cards and orders them deciding cards first.
		/// </summary>
		private static RankedHand Rank(List<Card> cards)
		{
			// cards of one value together, the largest group first, then the higher value
			List<Card> byGroup = cards.GroupBy(card => card.Value)
				.OrderByDescending(group => group.Count()).ThenByDescending(group => group.Key)
				.SelectMany(group => group.OrderByDescending(card => card.Suit)).ToList();
			int[] groupSizes = cards.GroupBy(card => card.Value).Select(group => group.Count()).OrderByDescending(size => size).ToArray();

			bool flush = cards.Count == 5 && cards.All(card => card.Suit == cards[0].Suit);
			List<Card> straight = cards.Count == 5 && groupSizes.Length == 5 ? Straight(byGroup) : null;

			if (straight != null && flush)
			{
				return new RankedHand(straight[0].Value == CardValue.Ace ? HandValueKind.RoyalFlush : HandValueKind.StraightFlush, straight, 0);
			}

			if (groupSizes[0] == 4)
			{
				return new RankedHand(HandValueKind.FourOfAKind, byGroup, byGroup.Count - 4);
			}

			if (groupSizes[0] == 3 && groupSizes.Length > 1 && groupSizes[1] >= 2)
			{
				return new RankedHand(HandValueKind.FullHouse, byGroup, 0);
			}

			if (flush)
			{
				return new RankedHand(HandValueKind.Flush, byGroup, 0);
			}

			if (straight != null)
			{
				return new RankedHand(HandValueKind.Straight, straight, 0);
			}

			if (groupSizes[0] == 3)
			{
				return new RankedHand(HandValueKind.ThreeOfAKind, byGroup, byGroup.Count - 3);
			}

			if (groupSizes[0] == 2 && groupSizes.Length > 1 && groupSizes[1] == 2)
			{
				return new RankedHand(HandValueKind.TwoPairs, byGroup, byGroup.Count - 4);
			}

			if (groupSizes[0] == 2)
			{
				return new RankedHand(HandValueKind.Pair, byGroup, byGroup.Count - 2);
			}

			return new RankedHand(HandValueKind.HighCard, byGroup, byGroup.Count - 1);
		}

		/// <summary>
		/// Gets five cards of different values (highest first) in straight order, the highest card
		/// first and an ace-to-five straight led by the five; null when they are no straight.
		/// </summary>
		private static List<Card> Straight(List<Card> cards)
		{
			if (cards[0].Value - cards[4].Value == 4)
			{
				return cards;
			}

			if (cards[0].Value == CardValue.Ace && cards[1].Value == CardValue.Five)
			{
				return cards.Skip(1).Concat(cards.Take(1)).ToList();
			}

			return null;
		}

		/// <summary>
		/// A ranked hand; a better kind wins, then the higher cards in their order.
		/// </summary>
		private class RankedHand : System.IComparable<RankedHand>
		{
			public RankedHand(HandValueKind kind, List<Card> cards, int kickerCards)
			{
				Kind = kind;
				Cards = new CardCollection();
				cards.ForEach(Cards.Add);
				KickerCards = kickerCards;
			}

			public HandValueKind Kind { get; private set; }

			public CardCollection Cards { get; private set; }

			public int KickerCards { get; private set; }

			public int CompareTo(RankedHand other)
			{
				// HandValueKind counts from the best kind down
				int result = other.Kind.CompareTo(Kind);
				for (int i = 0; result == 0 && i < Cards.Count && i < other.Cards.Count; i++)
				{
					result = Cards[i].Value.CompareTo(other.Cards[i].Value);
				}

				return result;
			}
		}
	}
}
