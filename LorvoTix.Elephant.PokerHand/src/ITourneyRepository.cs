/*
 * Extends the generic tourney repository with lookups by tourney id and room or by element id. A
 * flag chooses whether hands are also queried from the database, and hands can be refreshed later
 * for one or many tourneys.
 */
#region

using System.Collections.Generic;
using LorvoTix.Collections;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents a repository for storing <see cref="Tourney" /> objects.
  /// </summary>
  public interface ITourneyRepository : IObjectRepository<Tourney>
  {
    Tourney GetTourneyByTourneyId(string tourneyId, PokerRoom pokerRoom, bool queryHandsFromDB);
    ICollection<Tourney> RetrieveTourneys(bool autoRefreshHands);
    Tourney GetById(string elementId, bool queryHandsFromDB);
    void RefreshHands(Tourney tourney);
    void RefreshHands(IEnumerable<Tourney> tourneyCollection);
  }
}
