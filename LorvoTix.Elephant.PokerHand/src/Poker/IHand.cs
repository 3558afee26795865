using System;
using System.Collections.Generic;
using LorvoTix.Elephant.Poker.WinningHand;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// A hand as the views and the parser see it.
	/// </summary>
	public interface IHand
	{
		UniqueId HandId { get; }

		DateTime PlayDate { get; }

		GameType GameType { get; }

		int TableSize { get; }

		string Hero { get; }

		IPlayerCollection Players { get; }

		ICardCollection HeroHoleCards { get; }

		ICardCollection Flop { get; }

		Card Turn { get; }

		Card River { get; }

		long Pot { get; }

		ICollection<IHandValueData> ShowdownHands { get; }

		IEnumerable<string> WinnerNames { get; }

		IEnumerable<MoneyAmount> WinnerAmountPayout { get; }

		/// <summary>
		/// Gets the hand-history text the hand is parsed from.
		/// </summary>
		string HandHistory { get; }

		/// <summary>
		/// Gets or sets whether the hand has to be parsed from its text before use; a parser clears
		/// it before it fills the hand.
		/// </summary>
		bool NeedsReparse { get; set; }

		IPokerActionCollection GetActionsByPhase(PokerPhase phase);

		IPokerActionCollection GetActionsByType(Type type);

		LogicalPosition GetLogicalPosition(string playerName);
	}
}
