using System;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// A playing card written as in hand histories: value then suit, such as "Ah" or "Td". The
	/// default card is unknown and is written as an empty string.
	/// </summary>
	public struct Card : IComparable<Card>, IEquatable<Card>
	{
		private const string Values = "23456789TJQKA";
		private const string Suits = "cdhs";

		private readonly CardValue value;
		private readonly Suit suit;

		/// <summary>
		/// Reads a card such as "Ah", "td" or "10h"; null or an empty string gives the unknown card.
		/// </summary>
		public Card(string card)
		{
			value = CardValue.Unknown;
			suit = Suit.Unknown;
			if (string.IsNullOrEmpty(card))
			{
				return;
			}

			string text = card.Trim().Replace("10", "T");
			int valueIndex = text.Length == 2 ? Values.IndexOf(char.ToUpperInvariant(text[0])) : -1;
			int suitIndex = text.Length == 2 ? Suits.IndexOf(char.ToLowerInvariant(text[1])) : -1;
			if (valueIndex < 0 || suitIndex < 0)
			{
				throw new FormatException("Not a card: '" + card + "'");
			}

			value = CardValue.Two + valueIndex;
			suit = Suit.Clubs + suitIndex;
		}

		public CardValue Value
		{
			get { return value; }
		}

		public Suit Suit
		{
			get { return suit; }
		}

		public override string ToString()
		{
			if (value == CardValue.Unknown)
			{
				return string.Empty;
			}

			return string.Concat(Values[value - CardValue.Two], Suits[suit - Suit.Clubs]);
		}

		/// <summary>
		/// Orders by value, then by suit.
		/// </summary>
		public int CompareTo(Card other)
		{
			int result = value.CompareTo(other.value);
			return result != 0 ? result : suit.CompareTo(other.suit);
		}

		public bool Equals(Card other)
		{
			return value == other.value && suit == other.suit;
		}

		public override bool Equals(object obj)
		{
			return obj is Card && Equals((Card)obj);
		}

		public override int GetHashCode()
		{
			return (int)value * 8 + (int)suit;
		}
	}
}
