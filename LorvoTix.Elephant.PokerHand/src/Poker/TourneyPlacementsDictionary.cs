using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace LorvoTix.Elephant.Poker
{
	/// <summary>
	/// The players of a tourney by their final place, best place first. Several players may share
	/// a place.
	/// </summary>
	public class TourneyPlacementsDictionary : SortedDictionary<int, List<string>>
	{
		/// <summary>
		/// Gets or sets all placements as lines "place:player", such as "1:Alice\n2:Bob\n".
		/// </summary>
		public string AllPlacementsString
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<int, List<string>> placement in this)
				{
					foreach (string player in placement.Value)
					{
						sb.AppendFormat(CultureInfo.InvariantCulture, "{0}:{1}\n", placement.Key, player);
					}
				}

				return sb.ToString();
			}

			set
			{
				Clear();
				foreach (string line in (value ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int separator = line.IndexOf(':');
					Add(int.Parse(line.Substring(0, separator), CultureInfo.InvariantCulture), line.Substring(separator + 1));
				}
			}
		}

		/// <summary>
		/// Adds a player at a place.
		/// </summary>
		public void Add(int place, string player)
		{
			List<string> players;
			if (!TryGetValue(place, out players))
			{
				players = new List<string>();
				Add(place, players);
			}

			players.Add(player);
		}
	}
}
