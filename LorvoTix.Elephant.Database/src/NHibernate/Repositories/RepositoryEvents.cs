using System;

namespace LorvoTix.Elephant.NHibernate.Repositories
{
	/// <summary>
	/// Tells of database errors, from whatever thread they happen on.
	/// </summary>
	public static class RepositoryEvents
	{
		public static event EventHandler<RepositoryErrorEventArgs> ErrorOccurred;

		/// <summary>
		/// Raises <see cref="ErrorOccurred"/> for the error.
		/// </summary>
		public static void OnErrorOccurred(object sender, Exception error)
		{
			EventHandler<RepositoryErrorEventArgs> handler = ErrorOccurred;
			if (handler != null)
			{
				handler(sender, new RepositoryErrorEventArgs(error));
			}
		}
	}

	public class RepositoryErrorEventArgs : EventArgs
	{
		public RepositoryErrorEventArgs(Exception error)
		{
			Error = error;
		}

		public Exception Error { get; private set; }
	}
}
