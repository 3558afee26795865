using System;
using System.Runtime.CompilerServices;
using LorvoTix.Utility.Rss;
using System.Diagnostics.CodeAnalysis;

namespace LorvoTix.Utility.VersionUpdate
{
	/// <summary>
	/// Gets informed if a new version is available
	/// </summary>
	public class VersionUpdateCheck
	{
		private EventHandler<VersionUpdateResultEventArgs> VersionHandler;
		/// <summary>
		/// Events fires, when the version update is ready
		/// </summary>
		public event EventHandler<VersionUpdateResultEventArgs> VersionCheckDone
		{
			// Add and remove lock on this instance because Check may raise the event from a worker
			// thread.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				VersionHandler += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				VersionHandler -= value;
			}
		}

		private string CurrentVersion { get; set; }

		private VersionUpdateSettings UpdateSettings { get; set; }

		/// <summary>Initializes a new instance of the <see cref="VersionUpdateCheck"/> class.</summary>
		/// <param name="currentVersion">The current version of the application</param>
		/// <param name="updateSettings">The version update settings of the application</param>
		public VersionUpdateCheck(string currentVersion, VersionUpdateSettings updateSettings)
		{
			this.CurrentVersion = currentVersion;
			this.UpdateSettings = updateSettings;
		}

		/// <summary>
		/// Checks for a new version
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Since the exception is handed out, its ok to catch a general exception type")]
		public void Check()
		{
			VersionUpdateResultEventArgs versionResult = new VersionUpdateResultEventArgs();
			try
			{
				versionResult.VersionHistory = RssReader.Read(this.UpdateSettings.VersionHistoryUrl);
				if (versionResult.VersionHistory.Count > 0)
				{
					// A manual check sets IgnoreIgnoredVersion and always compares. Otherwise a
					// newest title equal to the skipped version, ignoring case, leaves
					// NewVersionAvailable false.
					bool compareVersions = this.UpdateSettings.IgnoreIgnoredVersion || (0 != String.Compare(versionResult.VersionHistory[0].Title, this.UpdateSettings.IgnoreUpdateVersion, StringComparison.OrdinalIgnoreCase));
					if (compareVersions)
					{
						// Version numbers compare by their parts, so current "1.9" against title
						// "1.10" gives true; other titles compare as plain strings. Only the first
						// feed entry is considered.
						Version current, newest;
						versionResult.NewVersionAvailable =
								Version.TryParse(this.CurrentVersion, out current) && Version.TryParse(versionResult.VersionHistory[0].Title, out newest)
								? current < newest
								: 0 > String.Compare(this.CurrentVersion, versionResult.VersionHistory[0].Title, StringComparison.CurrentCulture);
					}
				}
			}
			catch (Exception ex)
			{
				// Failures travel in the event args instead of being thrown, so handlers run on
				// every path.
				versionResult.Error = ex;
			}

			// Handlers run on the thread that called Check; with CheckAsync, that is the worker
			// thread.
			if (this.VersionHandler != null)
			{
				this.VersionHandler(this, versionResult);
			}
		}

		/// <summary>
		/// Starts the CheckFavoriteVersion-Operation async.
		/// </summary>
		public void CheckAsync()
		{
			// This is a foreground thread, so the process does not exit until the check and its
			// handlers finish.
			System.Threading.Thread checkThead = new System.Threading.Thread(Check);
			checkThead.Start();
		}
	}
}
