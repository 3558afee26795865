using System.Collections.Generic;

namespace LorvoTix.Elephant.Poker.WinningHand
{
	/// <summary>
	/// The kinds of five-card poker hands, best first.
	/// </summary>
	public enum HandValueKind
	{
		RoyalFlush,
		StraightFlush,
		FourOfAKind,
		FullHouse,
		Flush,
		Straight,
		ThreeOfAKind,
		TwoPairs,
		Pair,
		HighCard
	}

	/// <summary>
	/// The best hand of a player at the showdown.
	/// </summary>
	public interface IHandValueData
	{
		string PlayerName { get; }

		HandValueKind Kind { get; }

		/// <summary>
		/// Gets the five cards, deciding cards first: the ranks of the kind, then the kickers.
		/// </summary>
		ICardCollection Cards { get; }
	}

	public interface IWinningHandEvaluator
	{
		/// <summary>
		/// Gets the best hand of each player from the board and the player's hole cards.
		/// </summary>
		ICollection<IHandValueData> Evaluate(ICardCollection board, IDictionary<string, ICardCollection> hands);
	}

	public interface IWinningHandEvaluatorFactory
	{
		IWinningHandEvaluator Create();
	}
}
