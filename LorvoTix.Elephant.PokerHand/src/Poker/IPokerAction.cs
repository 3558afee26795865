using System.Collections.Generic;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// One action of a player in a phase of a hand.
	/// </summary>
	public interface IPokerAction
	{
		string Initiator { get; set; }

		ActionKind Kind { get; }

		PokerPhase Phase { get; }
	}

	public interface IPokerActionCollection : IEnumerable<IPokerAction>
	{
		int Count { get; }

		IPokerAction this[int index] { get; }
	}
}
