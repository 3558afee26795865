/*
 * Holds one player's data for a single hand: name, seat, stack, payout, position, hole cards and a
 * unique player id. The protected constructor sets the defaults: seat -1, empty name, empty card
 * set and a new id. The public constructor chains to it before replacing the id. Virtual members,
 * together with string views of the cards and the id, serve the persistence mapping.
 */
#region

using System;
using System.Text;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  public class PlayerHandInfo : IPlayerHandInfo
  {
    private CardCollection holeCards;
    private int seatNumber;
    private UniqueId uniquePlayerId;
    private string name;

    public PlayerHandInfo(UniqueId uniquePlayerId) : this()
    {
      this.uniquePlayerId = uniquePlayerId;
    }

    protected PlayerHandInfo()
    {
      holeCards = new CardCollection();
      seatNumber = -1;
      uniquePlayerId = new UniqueId();
      name = string.Empty;
    }

    #region IPlayerHandInfo Members

    public virtual UniqueId HandId { get; set; }

    public virtual string Name
    {
      get { return name; }
      set { name = value; }
    }

    public virtual int SeatNumber
    {
      get { return seatNumber; }
      set { seatNumber = value; }
    }

    public virtual long Stack { get; set; }
    public virtual long Payout { get; set; }
    public virtual LogicalPosition Position { get; set; }

    #endregion

    #region nHibernate Full Update

    public virtual ICardCollection HoleCards
    {
      get { return holeCards; }
    }

    public virtual string HoleCardsString
    {
      get { return holeCards.ToString(); }
    }

    /// <summary>
    /// Reads and writes through the current UniquePlayerId object, so setting the string changes
    /// that id in place rather than assigning a new one.
    /// </summary>
    public virtual string UniquePlayerIdString
    {
      get { return UniquePlayerId.StringRepresentation; }
      set { UniquePlayerId.StringRepresentation = value; }
    }

    #endregion

    #region Specific Implementation

    public virtual UniqueId UniquePlayerId
    {
      get { return uniquePlayerId; }
      set { uniquePlayerId = value; }
    }

    #endregion

    public static string GetPlayerName(PlayerHandInfo player)
    {
      return player.Name;
    }

    /// <summary>
    /// Skips a card the collection already reports as contained, so adding the same card twice
    /// leaves one copy.
    /// </summary>
    public virtual void AddHoleCard(Card card)
    {
      if (!holeCards.Contains(card))
      {
        holeCards.Add(card);
      }
    }

    /// <summary>
    /// Builds a one-line summary starting with the name, followed by id, seat, hole cards, stack
    /// and payout, all formatted with the current culture.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(Name);
      sb.AppendFormat(", PlayerId={0}", UniquePlayerId.StringRepresentation);
      sb.AppendFormat(", Seat={0}", SeatNumber);
      sb.AppendFormat(", HoleCards='{0}'", HoleCards);
      sb.AppendFormat(", Stack={0}", Stack);
      sb.AppendFormat(", Payout={0}", Payout);
      return sb.ToString();
    }

    public virtual void SortCards()
    {
      holeCards.Sort();
    }
  }
}
