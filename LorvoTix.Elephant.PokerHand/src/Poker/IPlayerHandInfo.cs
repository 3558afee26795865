namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// A player's seat, stack, cards and payout in one hand.
	/// </summary>
	public interface IPlayerHandInfo
	{
		string Name { get; }

		int SeatNumber { get; set; }

		long Stack { get; }

		long Payout { get; set; }

		LogicalPosition Position { get; set; }

		ICardCollection HoleCards { get; }

		UniqueId HandId { get; set; }

		UniqueId UniquePlayerId { get; set; }

		void AddHoleCard(Card card);

		void SortCards();
	}

	/// <summary>
	/// Whoever starts an action, known by name.
	/// </summary>
	public interface IActionInitiator
	{
		string Name { get; }
	}
}
