/*
 * Keeps the players of a hand in insertion order and finds them by position, by name, or by an
 * action initiator's name. Each name lookup builds a small search object that supplies the
 * IsPlayer predicate passed to List.Find and the name to report. The indexers throw
 * PlayerNotFoundException when no player matches, while Exists returns false. Names are compared
 * ordinally, so case matters, and the first match wins when names repeat.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using LorvoTix.Elephant.Poker;

#endregion

namespace LorvoTix.Elephant.PokerHand
{
  public class PlayerCollection : IPlayerCollection
  {
    /// <summary>
    /// Add does not check names, so a second player with an existing name is stored but can only be
    /// reached by position, since name lookups stop at the first match.
    /// </summary>
    private List<IPlayerHandInfo> internalCollection;

    public PlayerCollection()
    {
      internalCollection = new List<IPlayerHandInfo>();
    }

    #region IPlayerCollection Members

    public int Count
    {
      get { return internalCollection.Count; }
    }

    public IPlayerHandInfo this[int index]
    {
      get { return internalCollection[index]; }
      // Replaces the entry at that position; an index outside 0..Count-1 throws from the list.
      set { internalCollection[index] = value; }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage(
      "Microsoft.Design", 
      "CA1043:UseIntegralOrStringArgumentForIndexers", 
      Justification =
        "The action initiator simply holds the player name. We want to index based on the player name")]
    public IPlayerHandInfo this[IActionInitiator index]
    {
      // Matches on the initiator's Name only, so any initiator carrying the same name finds the
      // same player.
      get { return FindPlayer(new InitiatorSearch(index)); }
    }

    public IPlayerHandInfo this[string index]
    {
      get { return FindPlayer(new NameSearch(index)); }
    }

    public IEnumerator<IPlayerHandInfo> GetEnumerator()
    {
      return internalCollection.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return internalCollection.GetEnumerator();
    }

    /// <summary>
    /// Returns a new collection holding the matching players in their original order, or an empty
    /// collection if none match.
    /// </summary>
    public IPlayerCollection FindAll(Predicate<IPlayerHandInfo> match)
    {
      PlayerCollection result = new PlayerCollection();
      foreach (IPlayerHandInfo player in internalCollection)
      {
        if (match(player))
        {
          result.Add(player);
        }
      }

      return result;
    }

    public void Add(IPlayerHandInfo item)
    {
      internalCollection.Add(item);
    }

    public bool Exists(IActionInitiator player)
    {
      InitiatorSearch search = new InitiatorSearch(player);
      IPlayerHandInfo handInfo = internalCollection.Find(search.IsPlayer);
      return (handInfo != null);
    }

    public bool Exists(string player)
    {
      NameSearch search = new NameSearch(player);
      IPlayerHandInfo handInfo = internalCollection.Find(search.IsPlayer);
      return (handInfo != null);
    }

    /// <summary>
    /// Shared by both name-based indexers. For example, asking for "Bob" when only "bob" is seated
    /// throws, and the exception carries "Bob" from search.Name.
    /// </summary>
    private IPlayerHandInfo FindPlayer(Search search)
    {
      IPlayerHandInfo handInfo = internalCollection.Find(search.IsPlayer);
      if (handInfo == null)
      {
        throw new PlayerNotFoundException(search.Name);
      }

      return handInfo;
    }

    #endregion

    #region Nested type: InitiatorSearch

    private class InitiatorSearch : Search
    {
      private IActionInitiator initiator;

      public InitiatorSearch(IActionInitiator initiator)
      {
        this.initiator = initiator;
      }

      public override string Name
      {
        get { return initiator.Name; }
      }

      public override bool IsPlayer(IPlayerHandInfo player)
      {
        // The initiator's name is read on every call, so the search follows that object's current
        // name.
        return string.Compare(initiator.Name, player.Name, StringComparison.Ordinal) == 0;
      }
    }

    #endregion

    #region Nested type: NameSearch

    private class NameSearch : Search
    {
      private string name;

      public NameSearch(string name)
      {
        this.name = name;
      }

      public override string Name
      {
        get { return name; }
      }

      public override bool IsPlayer(IPlayerHandInfo player)
      {
        return string.Compare(name, player.Name, StringComparison.Ordinal) == 0;
      }
    }

    #endregion

    #region Nested type: Search

    /// <summary>
    /// Lets FindPlayer handle name and initiator lookups alike: IsPlayer is the match test and Name
    /// is used in the not-found exception.
    /// </summary>
    private abstract class Search
    {
      public abstract string Name { get; }
      public abstract bool IsPlayer(IPlayerHandInfo player);
    }

    #endregion
  }
}
