/*
 * Matches an action when it is an instance of the stored Type, so subclasses and implementers also
 * count; a null action yields false.
 */
namespace LorvoTix.Elephant.PokerHand
{
    using System;
    using Poker;

    public class ActionTypeSelector
    {
        public ActionTypeSelector(Type type)
        {
            ActionType = type;
        }

        public Type ActionType { get; set; }

        public bool IsActionOfType(IPokerAction action)
        {
            return ActionType.IsInstanceOfType(action);
        }
    }
}
