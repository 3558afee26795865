/*
 * Holds a hand's players as an ordered list and offers lookup by position, by name and by action
 * initiator. The position in the list is the index Hand uses for seat position and player ids.
 * Name lookup throws PlayerNotFoundException where Contains returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand
{
	/// <summary>
	/// Auxiliary class for the hand model
    /// the hand model needs an index over the players to calculate the position
    /// given a player. So this class acts as a auxiliary collection presenting the players
    /// as IPlayerCollection and at the same time maintaining an index for the players to
    /// allow position calculatation
	/// </summary>
	public class IndexedPlayerCollection : ICollection<IPlayerHandInfo>, IIndexedPlayerCollection
	{
		public IndexedPlayerCollection()
		{
			internalCollection = new List<IPlayerHandInfo>();
		}

		public int Count
		{
			get
			{
				return internalCollection.Count;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public IPlayerHandInfo this[int index]
		{
			get
			{
				return internalCollection[index];
			}

			set
			{
				internalCollection[index] = value;
			}
		}

		public IPlayerHandInfo this[string index]
		{
			get
			{
				// Matching uses exact, case-sensitive Equals and returns the first match, so a
				// second player with the same name can be reached only by integer index.
				foreach (var playerInfo in internalCollection)
				{
					if (playerInfo.Name.Equals(index))
					{
						return playerInfo;
					}
				}
				var message = String.Format(CultureInfo.InvariantCulture, "The requested player was not found. ({0})", index);
				throw new PlayerNotFoundException(index, message);
			}
		}

		public IPlayerHandInfo this[IActionInitiator index]
		{
			get
			{
				// Resolves the initiator through its Name, so the same exceptions apply as for
				// name lookup.
				return this[index.Name];
			}
		}

		public void Add(IPlayerHandInfo item)
		{
			internalCollection.Add(item);
		}

		public IPlayerCollection AsPlayerCollection()
		{
			// Returns a new collection with the same player objects. Adding to or removing from it
			// leaves this list unchanged, but changes made to the players themselves show through.
			var result = new PlayerCollection();
			foreach (var player in internalCollection)
			{
				result.Add(player);
			}

			return result;
		}

        /// <summary>
        /// Executes the delegate-based matching for the custom collection 
        /// </summary>      
        public IPlayerCollection FindAll(Predicate<IPlayerHandInfo> match)
        {
            var result = new PlayerCollection();

            foreach (var player in internalCollection)
            {
                if (match(player))
                {
                    result.Add(player);
                }
            }

            return result;
       
        }

        public bool Contains(IActionInitiator player)
        {
            return Contains(player.Name);
        }

        public bool Contains(string player)
        {
            foreach(var playerInfo in internalCollection)
            {
                // This is an exact, case-sensitive comparison, unlike GetIndexOfPlayer: for a
                // stored "Bob", Contains("bob") is false while GetIndexOfPlayer("bob") finds it.
                if (playerInfo.Name == player)
                {
                    return true;
                }
            }
            return false;
        }

        public IEnumerator<IPlayerHandInfo> GetEnumerator()
		{
			return internalCollection.GetEnumerator();
		}
    
        IEnumerator IEnumerable.GetEnumerator()
        {
		    return internalCollection.GetEnumerator ();
        }

		public int GetIndexOfPlayer(string playerName)
		{
			// Returns -1 when no name matches. Otherwise it returns the zero-based insertion
			// position, so the third player added gives 2.
			int result = -1;
			int counter = 0;
			foreach (IPlayerHandInfo player in this)
			{
				if (string.Compare(player.Name, playerName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					result = counter;
					break;
				}
				counter++;
			}
		
			return result;
		}

        #region ICollection<IPlayerHandInfo> Members

        public void Clear()
        {
            internalCollection.Clear();
        }

        public bool Contains(IPlayerHandInfo item)
        {
            // Matches by player object equality, not by name as the string overload does.
            return internalCollection.Contains(item);
        }

        public void CopyTo(IPlayerHandInfo[] array, int arrayIndex)
        {
            internalCollection.CopyTo(array, arrayIndex);
        }

        public bool Remove(IPlayerHandInfo item)
        {
            return internalCollection.Remove(item);
        }

        #endregion

        private IList<IPlayerHandInfo> internalCollection;
    }
}
