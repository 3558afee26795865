/*
 * Holds one poker phase and tests actions against it; a null action never matches, and ActionPhase
 * can be changed between tests.
 */
namespace LorvoTix.Elephant.PokerHand
{
    using Poker;

    public class ActionPhaseSelector
    {
        public ActionPhaseSelector(PokerPhase phase)
        {
            ActionPhase = phase;
        }

        public PokerPhase ActionPhase { get; set; }

        public bool IsActionOfPhase(IPokerAction action)
        {
            if (action == null) return false;

            return action.Phase == ActionPhase;
        }
    }
}
