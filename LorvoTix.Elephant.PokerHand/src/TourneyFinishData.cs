#region

using System;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Describes the finish data for a player within a tourney.
  /// </summary>
  public class TourneyFinishData
  {
    /// <summary>
    ///   Initializes a new instance of <see cref="TourneyFinishData" />.
    /// </summary>
    /// <param name="player">The player who finished the tourney.</param>
    /// <param name="placement">The placement of <paramref name="player" />.</param>
    /// <param name="winning">The winning of <paramref name="player" />.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="player" /> is <see langword="null" />.</exception>
    public TourneyFinishData(IPlayerHandInfo player, int placement, MoneyAmount winning)
    {
      // Only the player is checked. Placement and winning are taken as given.
      if (player == null)
      {
        throw new ArgumentNullException("player");
      }

      Player = player;
      Placement = placement;
      Payout = winning;
    }

    public IPlayerHandInfo Player { get; private set; }

    public int Placement { get; private set; }

    /// <summary>
    /// A placement of zero or less means it is not known. The constructor does not reject such
    /// values.
    /// </summary>
    public bool IsKnownPlacement
    {
      get { return Placement > 0; }
    }

    public MoneyAmount Payout { get; private set; }
  }
}
