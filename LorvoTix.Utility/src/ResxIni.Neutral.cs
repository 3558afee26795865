/*
 * Builds one INI text file from the culture-neutral .resx files under a base directory. Each
 * qualifying file becomes a bracketed section named by its path relative to that directory,
 * followed by the entries GetIniFileItemList returns for it under the filter chosen by
 * GetFilterStrategy. The one-argument overload gathers the files with GetResXFilesRecursive and
 * passes them to the three-argument overload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace LorvoTix.Utility
{
    public static partial class ResxIni
    {
        /// <summary>
        /// A name counts as localized when it has at least three dot-separated parts and the
        /// second-to-last part is a known culture other than the invariant one: "Strings.de.resx"
        /// yields "de" and true, "Strings.resx" has two parts and yields false, and null yields
        /// false.
        /// </summary>
        public static bool IsLocalizedFileName(String fileName)
        {
            bool isLocalizedFile = false;
            if (fileName != null)
            {
                String[] splittedString = fileName.Split('.');
                if (splittedString.Length > 2)
                {
                    String possibleCultureName = splittedString[splittedString.Length - 2];
                    try
                    {
                        // An unknown culture name throws CultureNotFoundException, which is
                        // swallowed so the result stays false.
                        CultureInfo possibleCulture = new CultureInfo(possibleCultureName);
                        if (!possibleCulture.Equals(CultureInfo.InvariantCulture))
                        {
                            return true;
                        }
                    }
                    catch (CultureNotFoundException)
                    {
                    }
                }
            }

            return isLocalizedFile;
        }

        public static void CreateIniOnBaseDirectory(FileInfo iniFile, DirectoryInfo baseDirectory)
        {
            CreateIniOnBaseDirectory(iniFile, baseDirectory, GetResXFilesRecursive(baseDirectory));
        }

        public static void CreateIniOnBaseDirectory(FileInfo iniFile, FileSystemInfo baseDirectory, ICollection<FileInfo> resxFiles)
        {
            StringBuilder iniContent = new StringBuilder();

            foreach (FileInfo file in resxFiles)
            {
                // The case-insensitive prefix check skips files outside the base directory, and
                // the name check skips culture-specific variants, so only neutral files produce
                // sections.
                if (file.FullName.StartsWith(baseDirectory.FullName, StringComparison.OrdinalIgnoreCase) &&
                    !IsLocalizedFileName(file.Name))
                {
                    // With base "C:\res" and file "C:\res\A\B.resx", the section name becomes
                    // "\A\B.resx".
                    String fileName = file.FullName.Substring(baseDirectory.FullName.Length);
                    IResxFilterStrategy filter = GetFilterStrategy(file);

                    ICollection<String> iniFileItemList = GetIniFileItemList(file, filter);
                    // A file that yields no items writes no section header.
                    if (iniFileItemList.Count > 0)
                    {
                        iniContent.Append("[");
                        iniContent.Append(fileName);
                        iniContent.Append("]");

                        iniContent.AppendLine();

                        foreach (String kvp in iniFileItemList)
                        {
                            // Newlines inside an entry become a literal backslash-n so each entry
                            // stays on one INI line.
                            iniContent.AppendLine(kvp.Replace("\n", "\\n"));
                        }
                        iniContent.AppendLine();
                    }
                }
            }

            // OpenWrite does not truncate, so deleting an existing file keeps bytes of a longer
            // earlier file from remaining after the new content.
            if (iniFile.Exists)
            {
                iniFile.Delete();
            }
            else if (!iniFile.Directory.Exists)
            {
                iniFile.Directory.Create();
            }

            using (FileStream fileStream = iniFile.OpenWrite())
            using (StreamWriter writer = new StreamWriter(fileStream))
            {
                writer.Write(iniContent.ToString());
                writer.Flush();
            }
        }
    }
}
