#region

using LorvoTix.Collections;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents a repository for storing tourney summaries.
  /// </summary>
  public interface ITourneySummaryRepository : IObjectRepository<TourneySummary>
  {
    /// <summary>
    /// Looks up a summary by its tourney id together with its room.
    /// </summary>
    TourneySummary GetTourneySummaryById(string tourneyId, PokerRoom pokerRoom);
  }
}
