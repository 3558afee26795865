#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents the data that a tourney consists of.
  /// </summary>
  public class TourneyData
  {
    private List<TourneyFinishData> tourneyFinishData;

    /// <summary>
    /// Level starts at 1, and TourneyKind starts as Invalid until a parser sets it.
    /// </summary>
    public TourneyData()
    {
      TourneyId = string.Empty;
      BuyIn = default(MoneyAmount);
      Level = 1;
      PokerRoom = PokerRoom.Empty;
      Hero = string.Empty;
      TourneyKind = TourneyKind.Invalid;
    }

    /// <summary>
    ///   Gets a read-only list of <see cref="TourneyFinishData" />, containing information about the players
    ///   and their final placement within the tournament.
    /// </summary>
    public ReadOnlyCollection<TourneyFinishData> TourneyFinishData
    {
      get
      {
        // Stays null until AddFinishData is first called, so callers must handle null as well as
        // an empty list.
        if (tourneyFinishData == null)
        {
          return null;
        }

        // A new read-only wrapper on every call. It still reflects later additions.
        return tourneyFinishData.AsReadOnly();
      }
    }

    public string TourneyId { get; set; }

    public MoneyAmount BuyIn { get; set; }

    public int Level { get; set; }

    public long TableCount { get; set; }

    public PokerRoom PokerRoom { get; set; }

    public DateTime PlayDate { get; set; }

    /// <summary>
    ///   Gets or sets the HeroName used to register in the selected poker room.
    /// </summary>
    /// <remarks>
    ///   All hands for the tourney must have been played using this player name.
    /// </remarks>
    public string Hero { get; set; }

    public TourneyKind TourneyKind { get; set; }

    public int PlayerCount { get; set; }

    /// <summary>
    /// Creates the list lazily. Entries are appended in call order and duplicates are not checked.
    /// </summary>
    public void AddFinishData(TourneyFinishData tourneyFinishData)
    {
      if (this.tourneyFinishData == null)
      {
        this.tourneyFinishData = new List<TourneyFinishData>();
      }

      this.tourneyFinishData.Add(tourneyFinishData);
    }
  }
}
