using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Action
{
	/// <summary>
	/// A blind posted in the setup: the small, the big or any other blind.
	/// </summary>
	public class MiscBlindAction : ValueAction
	{
		public MiscBlindAction(ActionKind kind, long amount, bool isAllIn)
			: base(kind, PokerPhase.Setup, amount, isAllIn)
		{
		}
	}
}
