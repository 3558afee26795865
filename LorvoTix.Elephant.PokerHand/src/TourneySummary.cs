#region

using System.Globalization;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents simple summary data for any tourney. Use the <see cref="ITourneyRepository" /> if you need
  ///   to fetch the full-version of the tourneys.
  /// </summary>
  public class TourneySummary
  {
    private string history;
    private PokerRoom pokerRoom;
    private string tourneyId;

    public TourneySummary()
    {
      tourneyId = string.Empty;
      history = string.Empty;
      pokerRoom = PokerRoom.Empty;
    }

    public virtual string History
    {
      get { return history; }
      set { history = value; }
    }

    public virtual PokerRoom PokerRoom
    {
      get { return pokerRoom; }
      set { pokerRoom = value; }
    }

    public virtual string TourneyId
    {
      get { return tourneyId; }
      set { tourneyId = value; }
    }

    /// <summary>
    /// Derived from TourneyId and PokerRoom, for example "123_" followed by the room's string form.
    /// Values assigned to it are ignored.
    /// </summary>
    public virtual string UniqueId
    {
      get { return string.Format(CultureInfo.InvariantCulture, "{0}_{1}", TourneyId, PokerRoom); }
      set { }
    }
  }
}
