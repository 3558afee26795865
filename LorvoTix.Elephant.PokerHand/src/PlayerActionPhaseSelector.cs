/*
 * Matches an action only when its phase equals the stored phase and its initiator equals the
 * stored player name under ordinal comparison, so case and accents must match exactly.
 */
namespace LorvoTix.Elephant.PokerHand
{
    using Poker;

    public class PlayerActionPhaseSelector
    {
        public PlayerActionPhaseSelector(PokerPhase phase, string playerName)
        {
            ActionPhase = phase;
            PlayerName = playerName;
        }

        public PokerPhase ActionPhase { get; set; }

        public string PlayerName { get; set; }

        public bool IsActionOfPhase(IPokerAction action)
        {
            // A null action is rejected before any of its properties are read.
            if (action == null) return false;

            return action.Phase == ActionPhase && 0 == string.Compare(action.Initiator, PlayerName, System.StringComparison.Ordinal);
        }
    }
}
