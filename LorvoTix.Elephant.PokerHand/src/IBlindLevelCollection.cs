/*
 * Declares a string-keyed, enumerable set of blind levels with a count, and saving to and loading
 * from an XML file.
 */
#region

using System.Collections;
using System.Collections.Generic;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  public interface IBlindLevelCollection : IEnumerable<BlindLevel>
  {
    int Count { get; }
    BlindLevel this[string index] { get; }
    void WriteToXml(string fileName);
    void ReadFromXml(string fileName);
  }
}
