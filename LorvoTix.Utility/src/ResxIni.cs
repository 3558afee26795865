/*
 * Writes an INI-style text file that lists the entries of .resx resource files found under a
 * directory, with one section per file. The recursive overload first collects every .resx file in
 * the directory tree. The main overload keeps only the files under the base path whose file-name
 * culture has the same language as the requested culture. For each kept file it picks a filter
 * strategy, depending on whether a .cs file with the same base name sits beside it, and writes
 * that strategy's item strings under a header built from the file's relative path. The name
 * helpers split on dots to read or drop the culture segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Globalization;

#pragma warning disable 1591

namespace LorvoTix.Utility
{
	public static partial class ResxIni
	{
		/// <summary>
		/// Searches depth-first: a directory's own .resx files are added before those of its
		/// subdirectories.
		/// </summary>
		public static ICollection<FileInfo> GetResXFilesRecursive(DirectoryInfo baseDirectory)
		{
			List<FileInfo> fileInfoList = new List<FileInfo>();
			CollectResXFilesRecursive(baseDirectory, fileInfoList);
			return fileInfoList;
		}

		/// <summary>
		/// Drops the second-to-last dot segment, so "Form1.de.resx" becomes "Form1.resx". Null,
		/// names with fewer than three segments, such as "Form1.resx", and neutral names such as
		/// "Form1.Designer.resx" come back unchanged.
		/// </summary>
		public static string DeLocalizeFilename(string fileName)
		{
			if (fileName != null)
			{
				var words = fileName.Split('.');

				// Two-segment names such as "Form1.resx" have no culture segment to drop.
				if (words.Length > 2 && IsLocalizedFileName(fileName))
				{
					// The new array holds one segment fewer. For example, "A.B.de.resx" gives the
					// words [A, B, de, resx], the loop skips index 2 ("de"), and the result is
					// "A.B.resx".
					string[] pattern = new string[words.Length - 1];

					int j = 0;
					for (int i = 0; i < words.Length; i++)
					{
						if (i != words.Length - 2)
						{
							pattern[j] = words[i];
							j++;
						}
					}

					return String.Join(".", pattern);
				}
			}

			return fileName;
		}

		/// <summary>
		/// Reads the culture from the second-to-last segment, so "Form1.de-AT.resx" gives de-AT.
		/// Names with fewer than three segments, or whose segment names no culture, give the
		/// invariant culture.
		/// </summary>
		public static CultureInfo GetFilenameCulture(string fileName)
		{
			CultureInfo culture = CultureInfo.InvariantCulture;

			if (fileName != null)
			{
				var words = fileName.Split('.');

				if (words.Length > 2)
				{
					try
					{
						culture = new CultureInfo(words[words.Length - 2]);
					}
					catch (CultureNotFoundException)
					{
						// A segment that names no culture, as in "Form1.Designer.resx", leaves the
						// file neutral.
					}
				}
			}
			return culture;
		}

		private static void CollectResXFilesRecursive(DirectoryInfo baseDirectory, List<FileInfo> fileInfoList)
		{
			//files umkopieren
			fileInfoList.AddRange(baseDirectory.GetFiles("*.resx"));

			//Unterverzeichnisse kopieren
			foreach (DirectoryInfo subdirectory in baseDirectory.GetDirectories())
			{
				CollectResXFilesRecursive(subdirectory, fileInfoList);
			}
		}

		public static void CreateIniOnBaseDirectory(FileInfo iniFile, DirectoryInfo baseDirectory, CultureInfo culture)
		{
			// FQDN: zB C:\Temp\TestDir
			// relativ: zB TestDir
			// Dateiattribut wie in Ini file gefordert habben ist: c: relativ!
			var allResxFiles = GetResXFilesRecursive(baseDirectory);
			CreateIniOnBaseDirectory(iniFile, baseDirectory, culture, allResxFiles);
		}

		public static void CreateIniOnBaseDirectory(FileInfo iniFile, FileSystemInfo baseDirectory, CultureInfo culture, ICollection<FileInfo> resxFiles)
		{
			StringBuilder iniUtf8ContentBuilder = new StringBuilder();
			string extractedSubdirectory;
			ICollection<string> iniFileItems;
			CultureInfo itemCulture;
			FileInfo delocallizedFileInfo;
			// The case-insensitive prefix test drops files that lie outside the base directory's
			// path.
			foreach (FileInfo resxFile in resxFiles.Where(path => path.FullName.StartsWith(baseDirectory.FullName, StringComparison.OrdinalIgnoreCase)))
			{
				itemCulture = GetFilenameCulture(resxFile.Name);

				// Files are matched by language only. With culture de, the files for de, de-AT and
				// de-CH are all included. Neutral files give the invariant culture's "iv", so they
				// are kept only when the invariant culture is requested.
				if (itemCulture.TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
				{
					delocallizedFileInfo = new FileInfo(Path.Combine(resxFile.DirectoryName, DeLocalizeFilename(resxFile.Name)));
					// The header is the de-localized path with the base path cut off. For example,
					// base C:\Temp\TestDir and file C:\Temp\TestDir\Sub\Form1.de.resx give
					// "\Sub\Form1.resx".
					extractedSubdirectory = delocallizedFileInfo.FullName.Substring(baseDirectory.FullName.Length);

					// The strategy is chosen from the de-localized name, so Form1.de.resx is
					// checked against Form1.cs.
					IResxFilterStrategy filterStrategy = GetFilterStrategy(delocallizedFileInfo);
					iniFileItems = GetIniFileItemList(resxFile, filterStrategy);
					if (iniFileItems.Count > 0)
					{
						iniUtf8ContentBuilder.Append(@"[");
						iniUtf8ContentBuilder.Append(extractedSubdirectory);
						iniUtf8ContentBuilder.Append(@"]");
						iniUtf8ContentBuilder.AppendLine();

						foreach (string item in iniFileItems)
						{
							// Turns each line break into a literal backslash-n, so every item
							// stays on one INI line.
							iniUtf8ContentBuilder.AppendLine(item.Replace("\n", "\\n"));
						}

						iniUtf8ContentBuilder.AppendLine();
					}
				}
			}

			// The old file is deleted first because OpenWrite does not truncate: a shorter new
			// text would otherwise leave the old tail in the file.
			if (iniFile.Exists)
			{
				iniFile.Delete();
			}
			else if (!iniFile.Directory.Exists)
			{
				iniFile.Directory.Create();
			}

			using (var writeStream = iniFile.OpenWrite())
			{
				// Encoding.UTF8 makes the writer emit the UTF-8 byte order mark at the start of
				// the file.
				using (StreamWriter writer = new StreamWriter(writeStream, Encoding.UTF8))
				{
					writer.Write(iniUtf8ContentBuilder.ToString());
					writer.Flush();
				}
			}
		}

		private static IResxFilterStrategy GetFilterStrategy(FileSystemInfo baseFile)
		{
			IResxFilterStrategy result = null;

			// Replace changes every ".resx" in the full path, not only the extension.
			var filterStrategyAssessmentFile = new FileInfo(baseFile.FullName.Replace(".resx", ".cs"));

			if (filterStrategyAssessmentFile.Exists)
			{
				result = ResxFilterFormsStrategy.Instance;
			}
			else
			{
				result = ResxFilterNormalStrategy.Instance;
			}

			return result;

		}

		public static ICollection<string> GetIniFileItemList(FileSystemInfo baseFile, IResxFilterStrategy filterStrategy)
		{
			ICollection<string> result = null;
			// The result is null when the file is missing or its extension is not .resx.
			if (baseFile.Exists && baseFile.Extension.Equals(".resx", StringComparison.OrdinalIgnoreCase))
			{
				XDocument resxDoc = XDocument.Load(baseFile.FullName);
				result = filterStrategy.GetIniFileItemList(resxDoc);
			}
			return result;
		}


	}
}
