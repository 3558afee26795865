using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using LorvoTix.Anonymizer.Properties;

namespace LorvoTix.Anonymizer
	{
	/// <summary>
	/// Drives the copy and replace process over the files the enumerator reports and publishes
	/// progress, error and stop events.
	/// </summary>
	public class ViewModel
		{
		#region Lifecyle

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "But I want this!")]
		public ViewModel(Model model)
			{
			// save model
			Model = model;

			// create enumerator instance
			FileEnumerator = new FileEnumerator();

			// create event args
			ProcessEventArgs = new ProgressStatsEventArgs();

			// wire FileEnumerator events
			FileEnumerator.EnumerationDone += delegate(object sender, FileEnumeratorEventArgs e)
				{
				// a folder that could not be read is reported as a failing file is
				if (null != e.Error)
					{
					ProcessEventArgs.Error = e.Error;
					if (null != ProcessErrorEvent)
						ProcessErrorEvent(this, ProcessEventArgs);
					}

				if (null != ProcessStoppedEvent)
					{
					// The same args object is reused for every event, so handlers see values that
					// later updates may change.
					ProcessStoppedEvent(this, ProcessEventArgs);
					}
				};

			FileEnumerator.EnumerationPartDone += delegate(object sender, FileEnumeratorEventArgs e)
				{
				// current folder
				string currFolder = string.Empty;

				// check collection
				if (e.FileCollection.Count > 0)
					{
					// Continues from the count of earlier folders so the index, and the every
					// tenth file check, run across the whole tree.
					long totalFileIndex = ProcessEventArgs.FilesProcessed;
					// Every file in one batch comes from the same folder, so the first file gives
					// the folder for all.
					currFolder = new FileInfo(e.FileCollection[0]).Directory.FullName;

					// process
					foreach (string tempFile in e.FileCollection)
						{
						try
							{
							// check cancel
							if (CancelRequested)
								{
								// Leaving early still reports the folder below; later folders stop
								// at their first file, or are not visited once the walk is stopped.
								break;
								}

							// update status every 10th file
							if ((totalFileIndex % 10) == 0)
								{
								ProcessEventArgs.CurrentFolder = currFolder;
								ProcessEventArgs.FilesProcessed = totalFileIndex;

								// raise event
								if (null != ProgressFileDoneEvent)
									ProgressFileDoneEvent(this, ProcessEventArgs);
								}

							// Maps the path by cutting the source prefix; with source C:\In and
							// file C:\In\a\h.txt under dest D:\Out this gives D:\Out\a\h.txt.
							string destFile = Path.Combine(Model.DestFolder, tempFile.Substring(Model.SourceFolder.Length).TrimStart('\\', '/'));

							// check if destination folder exists
							FileInfo destFileInfo = new FileInfo(destFile);
							if (!destFileInfo.Directory.Exists)
								{
								destFileInfo.Directory.Create();
								}

							// open source file
							string sourceContent = string.Empty;
							// Detects the encoding from a byte order mark; without one, a file that
							// is not UTF-8 is read in the system's ANSI code page. The output is
							// always written as UTF-8.
							Encoding sourceEncoding = Encoding.UTF8;
							try
								{
								new UTF8Encoding(false, true).GetCharCount(File.ReadAllBytes(tempFile));
								}
							catch (DecoderFallbackException)
								{
								sourceEncoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
								}
							using (StreamReader stream = new StreamReader(tempFile, sourceEncoding, true))
								{
								sourceContent = stream.ReadToEnd();
								stream.Close();
								}

							// replace names
							sourceContent = sourceContent.Replace(Model.OldHeroName, Model.NewHeroName);

							// open dest file in write mode and write content
							using (StreamWriter destStreamWriter = new StreamWriter(destFile, false, Encoding.UTF8))
								{
								destStreamWriter.Write(sourceContent);
								destStreamWriter.Close();
								}

							// Increase counter with every file written
							totalFileIndex++;
							}
						catch (Exception exc)
							{
							// The first failure stops the whole run; later files are not
							// attempted.
							ProcessEventArgs.Error = exc;
							CancelRequested = true;

							ProcessEventArgs.CurrentFolder = currFolder;
							// The failing file is not counted because the index is not yet
							// increased.
							ProcessEventArgs.FilesProcessed = totalFileIndex;

							// raise event
							if (null != ProcessErrorEvent)
								ProcessErrorEvent(this, ProcessEventArgs);
							}
						}

					// update status after every folder
					ProcessEventArgs.CurrentFolder = currFolder;
					ProcessEventArgs.FilesProcessed = totalFileIndex;

					// raise event
					if (null != ProgressFileDoneEvent)
						ProgressFileDoneEvent(this, ProcessEventArgs);
					}
				};
			}

		#endregion


		#region Events

		#region ProcessStarted

		private EventHandler ProcessStartedEvent;

		public event EventHandler ProcessStarted
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.ProcessStartedEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.ProcessStartedEvent -= value; }
			}
		#endregion


		#region ProcessStopped

		private EventHandler<ProgressStatsEventArgs> ProcessStoppedEvent;

		public event EventHandler<ProgressStatsEventArgs> ProcessStopped
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.ProcessStoppedEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.ProcessStoppedEvent -= value; }
			}
		#endregion


		#region ProgressFileDone

		private EventHandler<ProgressStatsEventArgs> ProgressFileDoneEvent;

		public event EventHandler<ProgressStatsEventArgs> ProgressFileDone
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.ProgressFileDoneEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.ProgressFileDoneEvent -= value; }
			}
		#endregion


		#region ProcessError

		private EventHandler<ProgressStatsEventArgs> ProcessErrorEvent;

		public event EventHandler<ProgressStatsEventArgs> ProcessError
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.ProcessErrorEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.ProcessErrorEvent -= value; }
			}
		#endregion

		#endregion


		#region Properties

		private bool CancelRequested { get; set; }

		private FileEnumerator FileEnumerator { get; set; }

		private ProgressStatsEventArgs ProcessEventArgs { get; set; }

		private Model Model { get; set; }

		#endregion


		#region Public methods

		public void UserWantsToStart()
			{
			// first check settings
			CheckSettings();

			// With no ProcessStarted subscriber nothing is started at all.
			if (null != ProcessStartedEvent)
				{
				// re-init all properties
				ProcessEventArgs.Reset();

				// start enumerating
				CancelRequested = false;
				// Raised before the enumerator starts so the progress form is shown before any
				// progress event arrives.
				ProcessStartedEvent(this, new EventArgs());

				// start enumerator
				FileEnumerator.Start(Model.SourceFolder, "*.*");
				}
			}

		public void UserWantsToCancel()
			{
			CancelRequested = true;
			// Blocks the caller until the worker thread has finished its current folder.
			FileEnumerator.Stop();
			}


		private void CheckSettings()
			{
			string checkResults = string.Empty;

			if (string.IsNullOrEmpty(Model.SourceFolder) || !Directory.Exists(Model.SourceFolder))
				{
				checkResults += string.Format(
					CultureInfo.InvariantCulture,
					Resources.ErrorSourceDirectoryDoesNotExist,
					Model.SourceFolder);
				}

			if (string.IsNullOrEmpty(Model.DestFolder) || !Directory.Exists(Model.DestFolder))
				{
				if (!string.IsNullOrEmpty(checkResults))
					checkResults += Environment.NewLine;

				checkResults += string.Format(
					CultureInfo.InvariantCulture,
					Resources.ErrorDestDirectoryDoesNotExist,
					Model.DestFolder);
				}

			if (!string.IsNullOrEmpty(Model.SourceFolder) && !string.IsNullOrEmpty(Model.DestFolder))
				{
				// Case-insensitive prefix test so the destination cannot be inside the source
				// tree, where copies would be enumerated and processed again; both end in a
				// separator, so a sibling whose name begins with the source's is not inside.
				if ((Model.DestFolder.TrimEnd('\\', '/') + Path.DirectorySeparatorChar).StartsWith(Model.SourceFolder.TrimEnd('\\', '/') + Path.DirectorySeparatorChar, StringComparison.CurrentCultureIgnoreCase))
					{
					if (!string.IsNullOrEmpty(checkResults))
						checkResults += Environment.NewLine;

					checkResults += string.Format(
						CultureInfo.InvariantCulture,
						Resources.ErrorDestLiesWithinSource,
						Model.SourceFolder);
					}
				}

			if (string.IsNullOrEmpty(Model.OldHeroName))
				{
				if (!string.IsNullOrEmpty(checkResults))
					checkResults += Environment.NewLine;

				checkResults += Resources.ErrorOldHeroNameEmpty;
				}

			if (string.IsNullOrEmpty(Model.NewHeroName))
				{
				if (!string.IsNullOrEmpty(checkResults))
					checkResults += Environment.NewLine;

				checkResults += Resources.ErrorNewHeroNameEmpty;
				}

			if (!string.IsNullOrEmpty(checkResults))
				{
				// Settings are all checked before throwing so the message names every problem at
				// once.
				throw new InvalidOperationException(checkResults);
				}
			}

		#endregion
		}
	}
