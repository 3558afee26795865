/*
 * Specializes the generic object cache for tourneys and adds a lookup by poker room and tourney
 * id.
 */
#region

using System;
using LorvoTix.Collections;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  public class TourneyCacheCollection : ObjectCacheCollection<Tourney>
  {
    public TourneyCacheCollection(
      IObjectRepository<Tourney> objectRepository,
      long maxItemCount,
      IObjectCacheLimitStrategy<Tourney> capacityReachedStrategy)
      : base(objectRepository, maxItemCount, capacityReachedStrategy)
    {
    }

    /// <summary>
    /// Walks the cached tourneys in enumeration order and returns the first whose room is equal and
    /// whose id matches while ignoring case, e.g. "T100" matches "t100"; returns null if none does.
    /// </summary>
    public virtual Tourney GetTourneyById(string tourneyId, PokerRoom pokerRoom)
    {
      Tourney result = null;
      foreach (Tourney tourney in this)
      {
        if ((tourney.PokerRoom == pokerRoom) &&
            string.Compare(tourney.TourneyId, tourneyId, StringComparison.OrdinalIgnoreCase) == 0)
        {
          result = tourney;
          break;
        }
      }

      return result;
    }
  }
}
