/*
 * Drives the anonymizer from settings to written files. Each test builds a Model and passes it to
 * a ViewModel or to the main or progress window. It then starts a run and checks the destination
 * tree and the ProgressStatsEventArgs that ProcessStopped delivers. Run attaches its handlers
 * before calling UserWantsToStart and blocks on a ManualResetEvent, so a stop raised while
 * UserWantsToStart is still running is not missed. Every test gets its own source and destination
 * folders, which Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LorvoTix.Anonymizer;
using LorvoTix.Anonymizer.View;
using Xunit;

namespace LorvoTix.Tests.Anonymizer
	{
	/// <summary>
	/// The anonymizer as MainForm joins it: one Model shared by the ViewModel, which walks the
	/// source tree with its FileEnumerator.
	/// </summary>
	public class AnonymizerTests : IDisposable
		{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test starts with two empty folders
		/// of its own.
		/// </summary>
		private readonly TempFolder source = new TempFolder();
		private readonly TempFolder dest = new TempFolder();

		/// <summary>
		/// xUnit calls this after each test, whether it passed or failed.
		/// </summary>
		public void Dispose()
			{
			source.Dispose();
			dest.Dispose();
			}

		/// <summary>
		/// Values are passed through unchanged, so empty strings reach the ViewModel's start checks
		/// as they are.
		/// </summary>
		private Model CreateModel(string sourceFolder, string destFolder, string oldHero, string newHero)
			{
			return new Model { SourceFolder = sourceFolder, DestFolder = destFolder, OldHeroName = oldHero, NewHeroName = newHero };
			}

		/// <summary>
		/// Starts a run as the main window does and waits until it has stopped.
		/// </summary>
		private static ProgressStatsEventArgs Run(ViewModel viewModel, EventHandler whenStarted = null)
			{
			// If ProcessStopped never fires, the Assert on WaitOne throws first, so callers never
			// receive null from a run that timed out.
			ProgressStatsEventArgs stopped = null;
			using (ManualResetEvent done = new ManualResetEvent(false))
				{
				// whenStarted lets a test act as soon as the run begins, as CancelStopsTheRun
				// does; the empty delegate stands in when none is given.
				viewModel.ProcessStarted += whenStarted ?? delegate { };
				viewModel.ProcessStopped += (sender, e) =>
					{
					stopped = e;
					done.Set();
					};
				viewModel.UserWantsToStart();
				// Thirty seconds bounds a hung run, so the test fails instead of blocking forever.
				Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
				}
			return stopped;
			}

		[Fact]
		public void MainWindowShowsTheLastRunAndSavesItOnClose()
			{
			// Saved before the window opens, so the window has these values to load.
			CreateModel(source.Path, dest.Path, "Hero1", "Anon").Save();

			using (MainForm mainForm = new MainForm())
				{
				mainForm.Show();
				// Controls are looked up by name, and the true argument searches nested containers
				// too.
				Assert.Equal(source.Path, mainForm.Controls.Find("buttonEditSourceFolder", true)[0].Text);
				Assert.Equal("Hero1", mainForm.Controls.Find("textEditOldHero", true)[0].Text);
				mainForm.Controls.Find("textEditNewHero", true)[0].Text = "Villain";
				// Closing must persist the edited name: a fresh Model's Reload then returns
				// Villain rather than Anon.
				mainForm.Close();
				}

			Model reloaded = new Model();
			reloaded.Reload();
			Assert.Equal("Villain", reloaded.NewHeroName);
			}

		[Fact]
		public void CopiesTheTreeWithTheHeroNameReplaced()
			{
			// Files at three depths and in several encodings, one of them UTF-16 and one in a
			// single-byte code page, so every file must be decoded in its own encoding.
			source.Write("a.txt", "Dealt to Hero1 [Ah Kd]\nHero1: raises 40 to 60 – €");
			source.Write(Path.Combine("2009", "06", "b.txt"), "Seat 1: Hero1 (1500 in chips)");
			File.WriteAllText(Path.Combine(source.Path, "2009", "c.txt"), "Hero1 collected 300 from pot", Encoding.Unicode);
			// a file in the system's single-byte code page, without byte order mark
			File.WriteAllText(Path.Combine(source.Path, "d.txt"), "Hero1 wins 5 € at Café", Encoding.GetEncoding(1252));

			ProgressStatsEventArgs stats = Run(new ViewModel(CreateModel(source.Path, dest.Path, "Hero1", "Anon")));

			Assert.Null(stats.Error);
			// All four files count, whatever folder they sit in.
			Assert.Equal(4, stats.FilesProcessed);
			Assert.Equal("Dealt to Anon [Ah Kd]\nAnon: raises 40 to 60 – €", File.ReadAllText(Path.Combine(dest.Path, "a.txt")));
			Assert.Equal("Seat 1: Anon (1500 in chips)", File.ReadAllText(Path.Combine(dest.Path, "2009", "06", "b.txt")));
			byte[] written = File.ReadAllBytes(Path.Combine(dest.Path, "2009", "c.txt"));
			// The UTF-16 source comes back as UTF-8 with its three-byte preamble, so the text is
			// decoded from offset 3.
			Assert.Equal(Encoding.UTF8.GetPreamble(), new[] { written[0], written[1], written[2] });
			Assert.Equal("Anon collected 300 from pot", Encoding.UTF8.GetString(written, 3, written.Length - 3));
			// ReadAllText reads UTF-8 by default, so a byte-for-byte copy of the single-byte file
			// would garble the euro sign and é and fail here.
			Assert.Equal("Anon wins 5 € at Café", File.ReadAllText(Path.Combine(dest.Path, "d.txt")));
			}

		[Fact]
		public void StartRefusesBadSettingsWithOneMessageNamingEveryProblem()
			{
			// Every setting is empty, so the message must hold four lines, one per problem.
			ViewModel empty = new ViewModel(CreateModel(string.Empty, string.Empty, string.Empty, string.Empty));
			string[] problems = Assert.Throws<InvalidOperationException>(() => empty.UserWantsToStart()).Message.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
			Assert.Equal(4, problems.Length);

			// A destination inside the source is a single problem: one line that names the source
			// folder.
			string inside = Directory.CreateDirectory(Path.Combine(source.Path, "out")).FullName;
			ViewModel nested = new ViewModel(CreateModel(source.Path, inside, "Hero1", "Anon"));
			string message = Assert.Throws<InvalidOperationException>(() => nested.UserWantsToStart()).Message;
			Assert.DoesNotContain(Environment.NewLine, message);
			Assert.Contains(source.Path, message);
			}

		[Fact]
		public void CancelStopsTheRun()
			{
			// Two files, one of them in a subfolder, so a run that ignored the cancel would write
			// something.
			source.Write("a.txt", "Hero1");
			source.Write(Path.Combine("sub", "b.txt"), "Hero1");
			ViewModel viewModel = new ViewModel(CreateModel(source.Path, dest.Path, "Hero1", "Anon"));

			// Cancelling from ProcessStarted, before any file is handled, must leave the
			// destination empty and the count at 0.
			ProgressStatsEventArgs stats = Run(viewModel, delegate { viewModel.UserWantsToCancel(); });

			Assert.Equal(0, stats.FilesProcessed);
			Assert.Empty(Directory.GetFileSystemEntries(dest.Path));

			// Cancel pressed on the progress window while the failing a.txt raises its error
			Directory.CreateDirectory(Path.Combine(dest.Path, "a.txt"));
			ViewModel failing = new ViewModel(CreateModel(source.Path, dest.Path, "Hero1", "Anon"));
			// While the test pumps messages, this closes any visible message box every 100 ms,
			// since a box shown for the error would wait for a click. A box is recognised as a
			// Form whose type is nested in MessageBox.
			System.Windows.Forms.Timer messageBoxCloser = new System.Windows.Forms.Timer { Interval = 100 };
			messageBoxCloser.Tick += delegate
				{
				foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.GetType().DeclaringType == typeof(MessageBox)).ToList())
					box.Close();
				};
			using (ManualResetEvent raising = new ManualResetEvent(false))
				{
				// Signals that the error is being raised, then holds the worker for half a second
				// so the Cancel click lands during the error.
				failing.ProcessError += delegate
					{
					raising.Set();
					Thread.Sleep(500);
					};
				using (ProgressForm progressForm = new ProgressForm(failing))
					{
					failing.ProcessStarted += delegate { progressForm.Show(); };
					failing.UserWantsToStart();
					// Blocks until the worker is inside the ProcessError handler.
					raising.WaitOne();
					// a click that waits for the worker, which waits for this thread, is interrupted
					Thread window = Thread.CurrentThread;
					// If the click blocks for over ten seconds, the timer interrupts this thread.
					// Its wait then throws ThreadInterruptedException, so the test fails rather
					// than deadlocking.
					using (new System.Threading.Timer(state => window.Interrupt(), null, 10000, Timeout.Infinite))
						Ui.Click(progressForm, "simpleButtonCancel");
					using (messageBoxCloser)
						{
						messageBoxCloser.Start();
						// Passes once the progress window has hidden itself; message boxes are
						// closed while it waits.
						Ui.PumpUntil(() => !progressForm.Visible);
						}
					}
				}
			}

		[Fact]
		public void AFailingFileRaisesProcessErrorAndStopsTheRun()
			{
			// The test expects a.txt to be met before the subfolder, so the failure stops the run
			// before b.txt is written.
			source.Write("a.txt", "Hero1");
			source.Write(Path.Combine("sub", "b.txt"), "Hero1");
			// the destination of a.txt is a folder, so it cannot be written
			Directory.CreateDirectory(Path.Combine(dest.Path, "a.txt"));
			ViewModel viewModel = new ViewModel(CreateModel(source.Path, dest.Path, "Hero1", "Anon"));
			Exception error = null;
			viewModel.ProcessError += (sender, e) => error = e.Error;

			ProgressStatsEventArgs stats = Run(viewModel);

			Assert.NotNull(error);
			// One exception object must reach both the ProcessError handler and the stopped
			// statistics.
			Assert.Same(error, stats.Error);
			Assert.False(File.Exists(Path.Combine(dest.Path, "sub", "b.txt")));
			}

		[Fact]
		public void ADestinationBesideTheSourceIsTakenAndOnlyWrittenFilesAreCounted()
			{
			// source .../src and destination .../src2, whose name begins with the source's
			string sourceFolder = Directory.CreateDirectory(Path.Combine(source.Path, "src")).FullName;
			string beside = Directory.CreateDirectory(sourceFolder + "2").FullName;
			File.WriteAllText(Path.Combine(sourceFolder, "a.txt"), "Hero1");
			Directory.CreateDirectory(Path.Combine(sourceFolder, "sub"));
			File.WriteAllText(Path.Combine(sourceFolder, "sub", "b.txt"), "Hero1");
			// a.txt's target is a folder, so the run fails partway through.
			Directory.CreateDirectory(Path.Combine(beside, "a.txt"));

			ProgressStatsEventArgs stats = Run(new ViewModel(CreateModel(sourceFolder, beside, "Hero1", "Anon")));

			Assert.NotNull(stats.Error);
			// FilesProcessed must equal the files actually present in the destination, not the
			// files attempted.
			Assert.Equal(Directory.GetFiles(beside, "*", SearchOption.AllDirectories).Length, stats.FilesProcessed);

			// a source given with a trailing separator still maps every file under the destination
			string third = Directory.CreateDirectory(sourceFolder + "3").FullName;
			// With a trailing separator on the source, sub/b.txt must still map to
			// third/sub/b.txt.
			Assert.Null(Run(new ViewModel(CreateModel(sourceFolder + Path.DirectorySeparatorChar, third, "Hero1", "Anon"))).Error);
			Assert.Equal("Anon", File.ReadAllText(Path.Combine(third, "sub", "b.txt")));
			}
		}
	}
