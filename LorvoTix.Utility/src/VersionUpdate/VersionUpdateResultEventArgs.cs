using System;
using System.Collections.ObjectModel;
using LorvoTix.Utility.Rss;
using System.Diagnostics.CodeAnalysis;

namespace LorvoTix.Utility.VersionUpdate
{
	/// <summary>
	/// Eventargument with all the Information about this versionupdate
	/// </summary>
	public class VersionUpdateResultEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VersionUpdateResultEventArgs"/> class.
		/// </summary>
		public VersionUpdateResultEventArgs()
				: base()
		{ }

		/// <summary>
		/// Indicates weather or not a newer version is available
		/// </summary>
		public bool NewVersionAvailable { get; set; }

		/// <summary>
		/// List of all version history entries
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Since this are event args its a short lifetime object and we don't care for later changes")]
		public Collection<RssEntry> VersionHistory { get; set; }

		/// <summary>
		/// Any Error that occurred during the version check
		/// </summary>
		public Exception Error { get; set; }
	}
}
