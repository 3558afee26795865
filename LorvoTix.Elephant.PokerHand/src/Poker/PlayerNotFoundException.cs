/*
 * Reports a player name missing from a hand. As a KeyNotFoundException, handlers of that type also
 * catch it, and PlayerName keeps the name asked for.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// A hand has no player of the name asked for.
	/// </summary>
	[Serializable]
	public class PlayerNotFoundException : KeyNotFoundException
	{
		/// <summary>
		/// Builds the default message around the name. A null name is quoted as empty, because
		/// string concatenation treats null as "".
		/// </summary>
		public PlayerNotFoundException(string playerName)
			: this(playerName, "The player '" + playerName + "' was not found.")
		{
		}

		public PlayerNotFoundException(string playerName, string message)
			: base(message)
		{
			PlayerName = playerName;
		}

		protected PlayerNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public string PlayerName { get; private set; }
	}
}
