using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Action
{
	/// <summary>
	/// An action without an amount, such as a fold or a check.
	/// </summary>
	public class PokerAction : IPokerAction
	{
		public PokerAction(ActionKind kind, PokerPhase phase)
		{
			Kind = kind;
			Phase = phase;
			Initiator = string.Empty;
		}

		/// <summary>
		/// Gets or sets the name of the player; the hand sets it when the action is added.
		/// </summary>
		public string Initiator { get; set; }

		public ActionKind Kind { get; private set; }

		public PokerPhase Phase { get; private set; }
	}
}
