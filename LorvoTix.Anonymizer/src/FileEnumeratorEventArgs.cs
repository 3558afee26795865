using System;
using System.Collections.Generic;

namespace LorvoTix.Anonymizer
	{
	/// <summary>
	/// Carries the file paths of one enumerated folder, or of a whole run.
	/// </summary>
	public class FileEnumeratorEventArgs : EventArgs
		{
		#region Constructors

		public FileEnumeratorEventArgs(IList<string> fileCollection)
			{
			// The list is kept as given, not copied.
			FileCollection = fileCollection;
			}

		#endregion	


		#region Properties

		public IList<string> FileCollection { get; private set; }

		/// <summary>
		/// The error that ended the run early, or null.
		/// </summary>
		public Exception Error { get; set; }

		#endregion
		}
	}
