using System;
using System.Diagnostics.CodeAnalysis;

namespace LorvoTix.Utility.Rss
{
	/// <summary>
	/// Simple RSS entry
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification="Any long form would be more confusing than this abbreviation!")]
	public class RssEntry
	{
		/// <summary>
		/// Title
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// ReleaseDate
		/// </summary>
		public DateTime ReleaseDate { get; set; }

		/// <summary>
		/// Link
		/// </summary>
		public string Link { get; set; }
	}
}
