/*
 * An object cache of tournament summaries that adds a lookup by poker room and tournament id on
 * top of the base cache's enumeration.
 */
namespace LorvoTix.Elephant.PokerHand
{
    using System;
    using Collections;
    using Poker;

    public class TourneySummaryCacheCollection : ObjectCacheCollection<TourneySummary>
    {
        public TourneySummaryCacheCollection(IObjectRepository<TourneySummary> objectRepository, long maxItemCount,
                                         IObjectCacheLimitStrategy<TourneySummary> capacityReachedStrategy)
            : base(objectRepository, maxItemCount, capacityReachedStrategy)
        {
        }

        /// <summary>
        /// Scans the cached items in enumeration order and returns the first whose room matches and
        /// whose id matches ignoring case, or null when none does; the cost grows with the number
        /// of cached items.
        /// </summary>
        public virtual TourneySummary GetTourneyById(string tourneyId, PokerRoom pokerRoom)
        {
            TourneySummary foundItem = null;

            foreach (TourneySummary tourney in this)
            {
                if (tourney.PokerRoom == pokerRoom && String.Compare(tourney.TourneyId, tourneyId, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    foundItem = tourney;
                    break;
                }
            }

            return foundItem;
        }
    }
}
