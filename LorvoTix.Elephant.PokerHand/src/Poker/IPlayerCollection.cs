using System.Collections.Generic;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// The players of a hand, in order.
	/// </summary>
	public interface IPlayerCollection : IEnumerable<IPlayerHandInfo>
	{
		int Count { get; }
	}

	/// <summary>
	/// The players of a hand, found by name and numbered by their place in the list.
	/// </summary>
	public interface IIndexedPlayerCollection : IEnumerable<IPlayerHandInfo>
	{
		int Count { get; }

		/// <summary>
		/// Gets the player of that name; throws <see cref="PlayerNotFoundException"/> if there is none.
		/// </summary>
		IPlayerHandInfo this[string index] { get; }

		bool Contains(string player);

		int GetIndexOfPlayer(string playerName);
	}
}
