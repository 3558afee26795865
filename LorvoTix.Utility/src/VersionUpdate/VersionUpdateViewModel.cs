using System;
using System.Globalization;
using System.Threading;
using log4net;

namespace LorvoTix.Utility.VersionUpdate
{
	/// <summary>
	/// ViewModel class that manages the version control update dialog
	/// </summary>
	public class VersionUpdateViewModel
	{
		private const string LOGSECTION = "VersionUpdate";

		/// <summary>Initializes a new instance of the VersionUpdateViewModel class.</summary>
		/// <param name="defaultUrl">The default version update url</param>
		/// <param name="currentVersion">The current application version</param>
		/// <param name="updateView">The update view to use</param>
		public VersionUpdateViewModel(Uri defaultUrl, string currentVersion, IVersionUpdateView updateView)
		{
			// Starts signaled, meaning no check is running. Each check resets it, and the done
			// handler sets it again.
			this.VersionCheckIdle = new ManualResetEvent(true);
			this.UpdateSettings = new VersionUpdateSettings(defaultUrl);
			this.VersionUpdateCheck = new VersionUpdateCheck(currentVersion, this.UpdateSettings);
			// Runs on whichever thread ran Check, which is a worker thread for background checks,
			// so the view must marshal itself onto the UI thread.
			this.VersionUpdateCheck.VersionCheckDone += (sender, e) =>
			{
				try
				{
					if (e.Error != null)
					{
						VersionUpdateViewModel.LogError("Background version check hit a problem", e.Error);
					}
					else
					{
						// Error is null only when the feed was read, so VersionHistory is set
						// here.
						string message = String.Format(CultureInfo.CurrentCulture,
							"Background version check finished.{0}Latest Version: {1}{0}NewVersionAvail: {2}{0}IgnoreUpdateVersion: {3}{0}",
							Environment.NewLine,
							e.VersionHistory.Count > 0 ? e.VersionHistory[0].Title : String.Empty,
							e.NewVersionAvailable,
							this.UpdateSettings.IgnoreUpdateVersion);

						VersionUpdateViewModel.LogInfo(message);
					}

					if (e.NewVersionAvailable)
					{
						// Blocks until the dialog closes, so IgnoreVersion is final when read.
						updateView.ShowViewModal(e.VersionHistory[0]);

						if (updateView.IgnoreVersion)
						{
							// The stored title suppresses this release in later background checks
							// only.
							this.UpdateSettings.IgnoreUpdateVersion = e.VersionHistory[0].Title;
						}
					}

					this.LastCheckReturnedNewVersion = e.NewVersionAvailable;
				}
				finally
				{
					// Runs even if the view throws. Without Set, the next check would wait
					// forever.
					this.UpdateSettings.Save();
					this.VersionCheckIdle.Set();
				}
			};
		}

		private ManualResetEvent VersionCheckIdle { get; set; }

		private VersionUpdateCheck VersionUpdateCheck { get; set; }

		private VersionUpdateSettings UpdateSettings { get; set; }

		/// <summary>
		/// Gets a value indicating whether [last check returned new version].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [last check returned new version]; otherwise, <c>false</c>.
		/// </value>
		private bool LastCheckReturnedNewVersion { get; set; }

		/// <summary>
		/// Checks for new version
		/// </summary>
		/// <returns>true if a new version is available</returns>
		public bool UserWantsToCheckForNewVersion()
		{
			// Allows one check at a time by waiting for the previous check's handler to set the
			// event. Window messages are handled meanwhile, so a background check can show its
			// dialog on this thread and finish.
			while (!this.VersionCheckIdle.WaitOne(100))
			{
				System.Windows.Forms.Application.DoEvents();
			}
			this.VersionCheckIdle.Reset();

			VersionUpdateViewModel.LogInfo("Starting version check...");

			// A manual check also reports a release the user chose to skip.
			this.UpdateSettings.IgnoreIgnoredVersion = true;
			this.VersionUpdateCheck.Check();
			// Check runs synchronously here, so the handler has already set this value.
			return this.LastCheckReturnedNewVersion;
		}

		/// <summary>
		/// Checks the for new version async.
		/// </summary>
		public void AppWantsToCheckForNewVersionInBackground()
		{
			this.VersionCheckIdle.WaitOne();
			this.VersionCheckIdle.Reset();

			VersionUpdateViewModel.LogInfo("Starting background version check...");

			this.UpdateSettings.IgnoreIgnoredVersion = false;
			// Returns at once; the result is logged and the dialog shown from the worker thread.
			this.VersionUpdateCheck.CheckAsync();
		}

		private static void LogInfo(string message)
		{
			ILog log = LogManager.GetLogger(LOGSECTION);
			if (log != null && log.IsInfoEnabled)
			{
				log.Info(message);
			}
		}

		private static void LogError(string message, Exception error)
		{
			ILog log = LogManager.GetLogger(LOGSECTION);
			if (log != null && log.IsErrorEnabled)
			{
				log.Error(message, error);
			}
		}
	}
}
