/*
 * Runs the version check against an RSS feed written to a temporary folder and served over local
 * HTTP. Feed starts one server per feed and tracks it so Dispose can stop it. Check drives
 * VersionUpdateCheck directly and captures the event arguments. The view model tests instead
 * answer the dialog through Ui.WhenShown and read the saved settings back. Together they cover
 * which versions are offered, remembering a skipped version, a manual check running while a
 * background check is active, and logging an unreachable feed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using LorvoTix.Stubs;
using LorvoTix.Utility.VersionUpdate;
using LorvoTix.Utility.VersionUpdate.View;
using Xunit;

namespace LorvoTix.Tests.Utility
	{
	/// <summary>
	/// The version check against a feed served by the stand-in web server.
	/// </summary>
	public class VersionUpdateTests : IDisposable
		{
		/// <summary>
		/// xUnit builds a new instance per test, so each test gets its own folder and server list.
		/// </summary>
		private readonly TempFolder folder = new TempFolder();
		private readonly List<LocalWebServer> servers = new List<LocalWebServer>();

		public void Dispose()
			{
			// Servers are stopped before the folder they serve from is removed.
			servers.ForEach(server => server.Dispose());
			folder.Dispose();
			}

		/// <summary>
		/// Serves a feed whose first (newest) entry has the given title, from a server of its own.
		/// </summary>
		private Uri Feed(string newestTitle)
			{
			// Two items, newest first; only the first title varies, and the second is always 1.0.
			string feed = folder.Write("versions.xml",
				"<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>Versions</title>" +
				"<item><title>" + newestTitle + "</title><description>Faster import\r\nNew charts</description><link>http://127.0.0.1/download</link><pubDate>Mon, 01 Jun 2009 20:15:00 GMT</pubDate></item>" +
				"<item><title>1.0</title><description>First release</description><link>http://127.0.0.1/download</link><pubDate>Fri, 01 May 2009 10:00:00 GMT</pubDate></item>" +
				"</channel></rss>");
			// Port 0 is passed, so the URL is read back from the server instead of built here.
			servers.Add(new LocalWebServer(feed, 0));
			return servers.Last().FeedUrl;
			}

		private static VersionUpdateResultEventArgs Check(Uri feed, string currentVersion, string skippedVersion, bool manual)
			{
			// A manual check sets IgnoreIgnoredVersion, so the skipped version is offered anyway.
			VersionUpdateSettings settings = new VersionUpdateSettings(feed) { IgnoreUpdateVersion = skippedVersion, IgnoreIgnoredVersion = manual };
			VersionUpdateCheck check = new VersionUpdateCheck(currentVersion, settings);
			VersionUpdateResultEventArgs result = null;
			check.VersionCheckDone += (sender, e) => result = e;
			// The result is read straight after Check, so this depends on VersionCheckDone firing
			// before Check returns; otherwise null comes back.
			check.Check();
			return result;
			}

		[Fact]
		public void ANewerVersionOpensTheViewAndSkippingItIsRemembered()
			{
			VersionUpdateViewModel viewModel = new VersionUpdateViewModel(Feed("2.0"), "1.0", new VersionUpdateView(null));
			string shownVersion = null;
			// The handler is registered before the call that opens the dialog; it reads the
			// offered version and presses skip.
			Ui.WhenShown<VersionUpdateView>(view =>
				{
				shownVersion = view.Controls.Find("textEditVersionNumber", true).Single().Text;
				Ui.Click(view, "simpleButtonSkipThisUpdate");
				});

			Assert.True(viewModel.UserWantsToCheckForNewVersion());

			Assert.Equal("2.0", shownVersion);
			VersionUpdateSettings saved = new VersionUpdateSettings();
			// A fresh settings object reloaded from storage shows that the skip was persisted.
			saved.Reload();
			Assert.Equal("2.0", saved.IgnoreUpdateVersion);

			// a manual check while a background check shows its dialog over the main window
			using (Form mainWindow = new Form())
			using (System.Windows.Forms.Timer dialogCloser = new System.Windows.Forms.Timer { Interval = 100 })
				{
				mainWindow.Show();
				// A Windows Forms timer ticks only while a message loop runs, here the modal
				// dialogs' loops, and closes any visible update view.
				dialogCloser.Tick += delegate
					{
					foreach (VersionUpdateView view in Application.OpenForms.OfType<VersionUpdateView>().Where(f => f.Visible).ToList())
						view.Close();
					};
				dialogCloser.Start();
				VersionUpdateViewModel both = new VersionUpdateViewModel(Feed("3.0"), "1.0", new VersionUpdateView(mainWindow));
				both.AppWantsToCheckForNewVersionInBackground();
				// a check that waits for the background one, which waits for this thread, is interrupted
				Thread window = Thread.CurrentThread;
				// Fires once after 10000 ms; the period is Timeout.Infinite.
				using (new System.Threading.Timer(state => window.Interrupt(), null, 10000, Timeout.Infinite))
					Assert.True(both.UserWantsToCheckForNewVersion());
				}
			}

		[Fact]
		public void OnlyANewerVersionThatIsNotSkippedIsOffered()
			{
			VersionUpdateResultEventArgs same = Check(Feed("2.0"), "2.0", string.Empty, false);
			Assert.Null(same.Error);
			Assert.Equal(new[] { "2.0", "1.0" }, same.VersionHistory.Select(entry => entry.Title));
			// The GMT pubDate comes back as a local time, so it is converted before comparing.
			Assert.Equal(new DateTime(2009, 5, 1, 10, 0, 0), same.VersionHistory[1].ReleaseDate.ToUniversalTime());
			Assert.False(same.NewVersionAvailable);
			Assert.False(Check(Feed("2.0"), "1.0", "2.0", false).NewVersionAvailable);
			Assert.True(Check(Feed("2.0"), "1.0", "2.0", true).NewVersionAvailable);
			// Compared as versions, 1.10 is newer than 1.9, though as text it sorts lower.
			Assert.True(Check(Feed("1.10"), "1.9", string.Empty, false).NewVersionAvailable);
			}

		[Fact]
		public void AnUnreachableFeedIsLoggedAsAnError()
			{
			// Collects log events in memory so the error can be inspected.
			MemoryAppender log = new MemoryAppender();
			BasicConfigurator.Configure(log);
			// Port 1 on the loopback address, where the test expects nothing to answer.
			VersionUpdateViewModel viewModel = new VersionUpdateViewModel(new Uri("http://127.0.0.1:1/versions.xml"), "1.0", new VersionUpdateView(null));

			Assert.False(viewModel.UserWantsToCheckForNewVersion());

			// Exactly one Error event, carrying the exception.
			LoggingEvent error = Assert.Single(log.GetEvents(), e => e.Level == Level.Error);
			Assert.NotNull(error.ExceptionObject);
			}
		}
	}
