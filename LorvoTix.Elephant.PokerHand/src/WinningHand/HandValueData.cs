/*
 * Carries one player's evaluated hand: its kind, kicker count and cards. The parameterless
 * constructor starts with an empty card set, and the other stores the given collection as passed.
 */
#region

using LorvoTix.Elephant.Poker;
using LorvoTix.Elephant.Poker.WinningHand;

#endregion

namespace LorvoTix.Elephant.PokerHand.WinningHand
{
  public class HandValueData : IHandValueData
  {
    public HandValueData()
    {
      Cards = new CardCollection();
    }

    public HandValueData(ICardCollection cards)
    {
      Cards = cards;
    }

    public string PlayerName { get; set; }

    public HandValueKind Kind { get; set; }

    public int KickerCards { get; set; }

    public ICardCollection Cards { get; private set; }
  }
}
