#region

using System.Collections;
using System.Collections.Generic;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  /// <summary>
  ///   Represents a table size collection
  /// </summary>
  /// <remarks>
  ///   For a given occupied seat count, the collection returns the value
  ///   for the maximum available table size (discounting a sitOut seat
  ///   if the room supports it.
  /// </remarks>
  public interface ITableSizeCollection : IEnumerable<int>
  {
    /// <summary>
    /// Count is one more than the largest seat count that has an entry, because index 0 is the
    /// zero-seat entry.
    /// </summary>
    int Count { get; }
    int this[int index] { get; }
  }
}
