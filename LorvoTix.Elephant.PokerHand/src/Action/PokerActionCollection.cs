using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LorvoTix.Elephant.Poker;

namespace LorvoTix.Elephant.PokerHand.Action
{
	/// <summary>
	/// A read-only view of a list of actions; it shows the list as it changes.
	/// </summary>
	public class PokerActionCollection : IPokerActionCollection
	{
		private readonly IList<IPokerAction> actions;

		public PokerActionCollection(IList<IPokerAction> actions)
		{
			this.actions = actions;
		}

		public int Count
		{
			get { return actions.Count; }
		}

		public IPokerAction this[int index]
		{
			get { return actions[index]; }
		}

		/// <summary>
		/// Gets the matching actions, in order, as a new collection.
		/// </summary>
		public IPokerActionCollection FindAll(Predicate<IPokerAction> match)
		{
			return new PokerActionCollection(actions.Where(action => match(action)).ToList());
		}

		public IEnumerator<IPokerAction> GetEnumerator()
		{
			return actions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
