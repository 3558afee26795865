using System;
using System.IO;

namespace LorvoTix.Tests
	{
	/// <summary>
	/// A fresh folder under the system's temp folder; settings of the programs are kept in one such
	/// folder (XDG_DATA_HOME) for the whole test run.
	/// </summary>
	public sealed class TempFolder : IDisposable
		{
		static TempFolder()
			{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", new TempFolder().Path);
			}

		public TempFolder()
			{
			Path = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LorvoTix.Tests." + Guid.NewGuid().ToString("N"))).FullName;
			}

		public string Path { get; private set; }

		/// <summary>
		/// Writes a file below the folder, creating its folders.
		/// </summary>
		public string Write(string relativePath, string content)
			{
			string file = System.IO.Path.Combine(Path, relativePath);
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
			File.WriteAllText(file, content);
			return file;
			}

		public void Dispose()
			{
			Directory.Delete(Path, true);
			}
		}
	}
