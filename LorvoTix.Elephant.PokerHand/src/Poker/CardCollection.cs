using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// Cards in the order they were added; written as the cards separated by spaces, such as
	/// "Ah Kd 7c".
	/// </summary>
	public class CardCollection : ICardCollection
	{
		private readonly List<Card> cards = new List<Card>();

		public int Count
		{
			get { return cards.Count; }
		}

		public Card this[int index]
		{
			get { return cards[index]; }
		}

		public void Add(Card card)
		{
			cards.Add(card);
		}

		public bool Contains(Card card)
		{
			return cards.Contains(card);
		}

		public void Clear()
		{
			cards.Clear();
		}

		public void Sort()
		{
			cards.Sort();
		}

		/// <summary>
		/// Replaces the cards with those of the text that <see cref="ToString"/> writes.
		/// </summary>
		public void FromString(string text)
		{
			cards.Clear();
			foreach (string card in (text ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				cards.Add(new Card(card));
			}
		}

		public override string ToString()
		{
			return string.Join(" ", cards.Select(card => card.ToString()).ToArray());
		}

		public IEnumerator<Card> GetEnumerator()
		{
			return cards.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
