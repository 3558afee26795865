using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace LorvoTix.Anonymizer
	{
	/// <summary>
	/// Walks a folder tree on a worker thread and reports the files of each folder as it is
	/// visited, then signals completion.
	/// </summary>
	public class FileEnumerator
		{
		#region Constructors

		public FileEnumerator()
			{
			// Starts signaled so the first Stop, called from Start, returns at once when no worker
			// has run yet.
			ThreadIdle = new ManualResetEvent(true);
			StopRequested = new ManualResetEvent(false);
			AllFilesCollection = new List<string>();
			}

		#endregion


		#region EnumerationDone

		private EventHandler<FileEnumeratorEventArgs> EnumerationDoneEvent;

		public event EventHandler<FileEnumeratorEventArgs> EnumerationDone
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.EnumerationDoneEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.EnumerationDoneEvent -= value; }
			}

		#endregion

		
		#region EnumerationPartDone

		private EventHandler<FileEnumeratorEventArgs> EnumerationPartDoneEvent;

		public event EventHandler<FileEnumeratorEventArgs> EnumerationPartDone
			{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.EnumerationPartDoneEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.EnumerationPartDoneEvent -= value; }
			}

		#endregion


		#region Properties

		private ManualResetEvent StopRequested { get; set; }

		private ManualResetEvent ThreadIdle { get; set; }

		private string RootDirectory { get; set; }

		private string Filter { get; set; }

		private IList<string> AllFilesCollection { get; set; }

		#endregion


		#region Public methods

		public void Start(string rootDirectory, string filter)
			{
			// Stop is called before the new run so a previous worker has finished before its
			// settings are overwritten.
			Stop();
			StopRequested.Reset();
			AllFilesCollection.Clear();

			RootDirectory = rootDirectory;
			Filter = filter;

			// create thread
			Thread t = new Thread(ThreadFunc);

			// update event
			ThreadIdle.Reset();

			// start thread
			t.Start();
			}


		public void Stop()
			{
			// request stop
			StopRequested.Set();

			// wait until idle
			ThreadIdle.WaitOne();
			}

		#endregion


		#region Private methods

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "But I want this!")]
		private void ThreadFunc()
			{
			// the list of every file found, handed on when done
			List<string> fileList = new List<string>();
			Exception error = null;

			try
				{
				ParseDirectory(RootDirectory);
				}
			catch (Exception exc)
				{
				// A folder that cannot be read ends the walk; the error is handed on with the
				// completion instead of ending the program on this thread.
				error = exc;
				}
			finally
				{
				// Set in finally so Stop never blocks forever when ParseDirectory throws.
				ThreadIdle.Set();
				}

			// raise all done event
			if (null != EnumerationDoneEvent)
				{
				fileList.AddRange(AllFilesCollection);
				EnumerationDoneEvent(this, new FileEnumeratorEventArgs(fileList) { Error = error });
				}
			}


		private void ParseDirectory(string directory)
			{
			// a requested stop ends the walk at the next folder
			if (Directory.Exists(directory) && !StopRequested.WaitOne(0))
				{
				string[] tempFiles = Directory.GetFiles(directory, Filter, SearchOption.TopDirectoryOnly);
				string[] tempChilds = Directory.GetDirectories(directory);

				// add to all files list
				foreach (string tempFile in tempFiles)
					{
					// Cleared when a run starts, so it holds the files of this run.
					AllFilesCollection.Add(tempFile);
					}

				// check if a partial event should be raised
				if (null != EnumerationPartDoneEvent)
					{
					// generate list
					List<string> fileList = new List<string>(tempFiles);

					// raise event
					EnumerationPartDoneEvent(this, new FileEnumeratorEventArgs(fileList));
					}

				// enumerate sub folders
				foreach (string tempChild in tempChilds)
					{
					// Recursion is depth first, so a very deep tree grows the worker thread's
					// stack.
					ParseDirectory(tempChild);
					}
				}
			}

		#endregion
		}
	}
