#region

using System.Collections;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents a collection capable of holding hand keys.
  ///   A hand key is usually used to find full hand objects
  ///   in a hand storage mechanism like a database.
  /// </summary>
  public interface IHandKeyCache
  {
    /// <summary>
    /// A hand key is the hand id together with its room, so the same id in two rooms counts as two
    /// keys.
    /// </summary>
    int Count { get; }
    void Add(IHand item);
    void Add(string handId, PokerRoom pokerRoom);
    void Clear();
    /// <summary>
    /// itemCount says how many items from the collection to remove.
    /// </summary>
    void RemoveItems(IEnumerable collection, int itemCount);
    bool Contains(IHand item);
    bool Contains(string handId, PokerRoom pokerRoom);
    void Remove(IHand item);
  }
}
