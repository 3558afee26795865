using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Action
{
	/// <summary>
	/// An ante, posted in the setup.
	/// </summary>
	public class AnteAction : ValueAction
	{
		public AnteAction(long amount, bool isAllIn)
			: base(ActionKind.Ante, PokerPhase.Setup, amount, isAllIn)
		{
		}
	}
}
