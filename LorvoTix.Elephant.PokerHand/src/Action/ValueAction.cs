using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Action
{
	/// <summary>
	/// An action that puts money into the pot: a blind, call or bet. Only these count toward the pot.
	/// </summary>
	public class ValueAction : PokerAction
	{
		public ValueAction(ActionKind kind, PokerPhase phase, long amount, bool isAllIn)
			: base(kind, phase)
		{
			Amount = amount;
			IsAllIn = isAllIn;
		}

		/// <summary>
		/// Gets the money put in with this action, in cents or chips.
		/// </summary>
		public long Amount { get; private set; }

		/// <summary>
		/// Gets whether the player put in the rest of the stack.
		/// </summary>
		public bool IsAllIn { get; private set; }
	}
}
