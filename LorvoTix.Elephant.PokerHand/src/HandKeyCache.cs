namespace LorvoTix.Elephant.PokerHand
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Defines a set of hand keys/ids for faster access and select operations
    /// </summary>
    public class HandKeyCache : IHandKeyCache
    {
        public HandKeyCache()
        {
            InternalCollection = new HashSet<string>();
            Sync = new object();
        }

        public int Count
        {
            get
            {
                // Count is read under the lock as well, so it never observes the set mid-update.
                lock (Sync)
                    return InternalCollection.Count;
            }
        }

        private HashSet<string> InternalCollection { get; set; }
        private object Sync { get; set; }

        /// <summary>
        /// Creates a unique key for a hand item
        /// </summary>
        /// <param name="item">The hand used to create the key</param>
        public static string MakeKey(Poker.IHand item)
        {
            return MakeKey(item.HandId.HandId, item.HandId.PokerRoom);
        }

        /// <summary>
        /// Creates a unique key with the information given
        /// </summary>
        /// <param name="handId">The key of the hand</param>
        /// <param name="pokerRoom">the key of the poker room</param>
        public static string MakeKey(string handId, Poker.PokerRoom pokerRoom)
        {
            var uniqueId = new Poker.UniqueId
                               {
                                   HandId = handId,
                                   PokerRoom = pokerRoom
                               };

            return uniqueId.StringRepresentation;
        }

        /// <summary>
        /// Add a hand item to the cache
        /// </summary>
        /// <param name="item">the hand that will be added</param>
        public void Add(Poker.IHand item)
        {
            lock (Sync)
            {
                string key = MakeKey(item);
                // HashSet.Add already ignores duplicates; adding an existing key leaves the set
                // unchanged.
                if (!InternalCollection.Contains(key))
                    InternalCollection.Add(key);
            }
        }

        /// <summary>
        /// Add a hand based on providing information
        /// </summary>
        /// <param name="handId">key of the hand to add</param>
        /// <param name="pokerRoom">key of the poker room</param>
        public void Add(string handId, Poker.PokerRoom pokerRoom)
        {
            lock (Sync)
            {
                string key = MakeKey(handId, pokerRoom);
                if (!InternalCollection.Contains(key))
                    InternalCollection.Add(key);
            }
        }

        /// <summary>
        /// Removes all hand ids in the hand cache
        /// </summary>
        public void Clear()
        {
            lock (Sync)
                InternalCollection.Clear();
        }

        /// <summary>
        /// Removes a certain amount of hands based on an IEnumerable list
        /// </summary>
        /// <param name="collection">The IEnumerable list of input</param>
        /// <param name="itemCount">The number of hands to remove</param>
        public void RemoveItems(IEnumerable collection, int itemCount)
        {
            lock (Sync)
            {
                // When itemCount equals the current size everything is cleared without looking at
                // collection, whatever it contains.
                if (itemCount == InternalCollection.Count)
                    InternalCollection.Clear();
                else
                {
                    IEnumerator enumerator = collection.GetEnumerator();
                    // Stops after itemCount items, when the set is empty, or when collection runs
                    // out; entries not in the set still count towards itemCount. A zero or
                    // negative itemCount removes nothing unless the set is empty.
                    for (int i = 0; i < itemCount && InternalCollection.Count > 0 && enumerator.MoveNext(); i++)
                        InternalCollection.Remove(enumerator.Current.ToString());
                }
            }
        }

        /// <summary>
        /// Checks if a hand is in the cache
        /// </summary>
        /// <param name="item">The hand object to check for</param>
        /// <returns>A boolean value indicator if the hand was contained in the cache</returns>
        public bool Contains(Poker.IHand item)
        {
            lock (Sync)
            {
                return InternalCollection.Contains(MakeKey(item));
            }
        }

        /// <summary>
        /// Check if a hand is in the cache using a hand identification
        /// </summary>
        /// <param name="handId">The hand ID</param>
        /// <param name="pokerRoom">The poker room key</param>
        /// <returns>A boolean value indicator if the hand was contained in the cache</returns>
        public bool Contains(string handId, Poker.PokerRoom pokerRoom)
        {
            lock (Sync)
            {
                return InternalCollection.Contains(MakeKey(handId, pokerRoom));
            }
        }

        /// <summary>
        /// Removes a hand object from the hand cache
        /// </summary>
        /// <param name="item">The hand to remove</param>
        public void Remove(Poker.IHand item)
        {
            lock (Sync)
            {
                string key = MakeKey(item);
                if (InternalCollection.Contains(key))
                    InternalCollection.Remove(key);
            }
        }
    }
}
