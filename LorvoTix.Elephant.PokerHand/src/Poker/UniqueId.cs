using System;
using System.Globalization;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// Identifies a hand (or a tourney, or a player in a hand) across poker rooms. Its string form
	/// holds every part: room, id, index, limit and tourney type.
	/// </summary>
	public class UniqueId : ICloneable
	{
		private const char Separator = ':';

		public UniqueId()
		{
			HandId = string.Empty;
		}

		public string HandId { get; set; }

		public PokerRoom PokerRoom { get; set; }

		public int Index { get; set; }

		public Limit Limit { get; set; }

		public TourneyKind TourneyType { get; set; }

		/// <summary>
		/// Gets or sets all parts at once, such as "PokerStars:27853220507:0:NoLimit:SitAndGo".
		/// </summary>
		public string StringRepresentation
		{
			get
			{
				return string.Join(Separator.ToString(), new[] { PokerRoom.ToString(), HandId, Index.ToString(CultureInfo.InvariantCulture), Limit.ToString(), TourneyType.ToString() });
			}

			set
			{
				string[] parts = (value ?? string.Empty).Split(Separator);
				if (parts.Length < 5)
				{
					throw new FormatException("Not a unique id: '" + value + "'");
				}

				// the id sits between the room and the last three parts, so it may hold the separator
				int last = parts.Length - 1;
				PokerRoom = (PokerRoom)Enum.Parse(typeof(PokerRoom), parts[0]);
				HandId = string.Join(Separator.ToString(), parts, 1, parts.Length - 4);
				Index = int.Parse(parts[last - 2], CultureInfo.InvariantCulture);
				Limit = (Limit)Enum.Parse(typeof(Limit), parts[last - 1]);
				TourneyType = (TourneyKind)Enum.Parse(typeof(TourneyKind), parts[last]);
			}
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
