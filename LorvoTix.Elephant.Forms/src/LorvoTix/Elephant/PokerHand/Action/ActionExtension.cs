/*
 * Serializes a poker action to an Action XML element: every action gets its kind and initiator,
 * value actions add amount and all-in, and raise actions also add raise-by, total and a localized
 * display string.
 */
using System.Xml.Linq;
using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.Properties;
using LorvoTix.Reflection;

namespace LorvoTix.Elephant.PokerHand.Action
{
    public static class ActionExtension
    {
        public static XElement ToXml(this PokerAction action)
        {
            var valueAction = action as ValueAction;
            var raiseAction = action as RaiseAction;
            
            var nodeAction = new XElement("Action", new XAttribute("ActionKind", action.Kind.ToString()), new XAttribute("Initiator", action.Initiator));
            if(valueAction != null)
            {
                var amount = valueAction.Amount;
                var isAllIn = valueAction.IsAllIn;
                nodeAction.Add(new XAttribute("Amount", amount));
                nodeAction.Add(new XAttribute("AllIn", isAllIn));
               
                // Raise details are written only when the action is also a ValueAction, since this
                // check sits inside that branch.
                if(raiseAction != null)
                {
                    var raiseBy = raiseAction.RaiseBy;
                    var total = raiseAction.Total;
                    
                    nodeAction.Add(new XAttribute("RaiseBy", raiseBy));
                    nodeAction.Add(new XAttribute("Total", total));
                    
                    // Yields " (" plus the localized all-in text plus ")" when all-in, otherwise
                    // empty; it fills the last placeholder of the display string.
                    var isAllInString = isAllIn ? string.Format("{0}{1}{2}"," (",LocalizedMessages.AllIn,")") : string.Empty;
                    // Each amount is divided by 100 before formatting, filling the placeholders in
                    // the order raise-by, total, amount.
                    nodeAction.Add(new XAttribute("DisplayString", 
                                                  string.Format(
                                                      LorvoTix.Elephant.Forms.Properties.LocalizedMessages.SnGDetails_StringFormat_RaiseAction,
                                                      raiseBy/100,
                                                      total/100,
                                                      amount/100,
                                                      isAllInString)));
                }
            }

            return nodeAction;
        }
    }
}
