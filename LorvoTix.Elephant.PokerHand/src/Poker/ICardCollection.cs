/*
 * Read-only access to cards: count, lookup by position, enumeration.
 */
using System.Collections.Generic;

namespace LorvoTix.Elephant.Poker
{
	public interface ICardCollection : IEnumerable<Card>
	{
		int Count { get; }

		Card this[int index] { get; }
	}
}
