using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Action
{
	/// <summary>
	/// A raise: by RaiseBy to a Total for the phase; Amount is what the player puts in with it.
	/// </summary>
	public class RaiseAction : ValueAction
	{
		public RaiseAction(PokerPhase phase, long amount, long raiseBy, long total, bool isAllIn)
			: base(ActionKind.Raise, phase, amount, isAllIn)
		{
			RaiseBy = raiseBy;
			Total = total;
		}

		public long RaiseBy { get; private set; }

		public long Total { get; private set; }
	}
}
