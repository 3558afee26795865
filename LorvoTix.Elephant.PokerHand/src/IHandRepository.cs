/*
 * Extends the generic hand repository with lookups scoped by poker room: one hand by its id, the
 * duplicates among a batch of hand ids, and every hand of a tourney.
 */
#region

using System.Collections;
using System.Collections.Generic;
using LorvoTix.Collections;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents a repository for storing <see cref="IHand" /> objects.
  /// </summary>
  public interface IHandRepository : IObjectRepository<IHand>
  {
    IHand GetHandByHandId(string handId, PokerRoom pokerRoom);
    IList<string> GetDuplicateHandIds(IEnumerable<string> handIdsToCheck, PokerRoom pokerRoom);
    ICollection GetTourneyHands(string tourneyId, PokerRoom pokerRoom);
  }
}
