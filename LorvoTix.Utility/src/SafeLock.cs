using System;
using System.Threading;
using System.Windows.Forms;

namespace LorvoTix.Utility
{
	/// <summary>
	/// Acquires a lock on the given object while keeping the message pump running
	/// </summary>
	public sealed class SafeLock : IDisposable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SafeLock"/> class.
		/// </summary>
		/// <param name="objectToLock">The object to lock on.</param>
		public SafeLock(object objectToLock)
		{
			this.ObjectToLock = objectToLock;

			// Implementing a message pump on a thread that is blocked or does other very long running calculations
			// is tricky -> waiting for a lock can produce huge GUI delays!
			while (!Monitor.TryEnter(this.ObjectToLock, 500))
			{
				Application.DoEvents();
			}
		}

		private object ObjectToLock { get; set; }

		#region IDisposable Members

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		/// <filterpriority>2</filterpriority>
		public void Dispose()
		{
			// Must run on the thread that took the lock, and only once; Monitor.Exit throws
			// otherwise.
			Monitor.Exit(this.ObjectToLock);
		}

		#endregion IDisposable Members
	}
}
