/*
 * Each test gets a fresh TempFolder holding a form resx with a .cs file beside it, a plain string
 * table and German variants of both. It runs ResxIni.CreateIniOnBaseDirectory on that folder and
 * reads the ini back as sections. Sections names each section after the resource's path below the
 * base folder, with a leading slash, and holds its key="value" lines. Dispose deletes the folder
 * after each test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LorvoTix.Utility;
using Xunit;

namespace LorvoTix.Tests.Utility
	{
	public class ResxIniTests : System.IDisposable
		{
		private readonly TempFolder folder = new TempFolder();

		public ResxIniTests()
			{
			// a form (it has a .cs file beside it) and a plain string table, each with a German variant
			folder.Write(Path.Combine("Forms", "MainForm.cs"), "partial class MainForm { }");
			// Of these entries, the test without a culture expects only $this.Text and
			// buttonStart.Text in the ini; label1.Text, the >> name entry and the typed Location
			// are left out.
			folder.Write(Path.Combine("Forms", "MainForm.resx"), Resx(
				"<data name=\"$this.Text\" xml:space=\"preserve\"><value>Main window</value></data>",
				"<data name=\"buttonStart.Text\" xml:space=\"preserve\"><value>Start</value></data>",
				"<data name=\"label1.Text\" xml:space=\"preserve\"><value>label1</value></data>",
				"<data name=\"&gt;&gt;buttonStart.Name\" xml:space=\"preserve\"><value>buttonStart</value></data>",
				"<data name=\"buttonStart.Location\" type=\"System.Drawing.Point, System.Drawing\"><value>12, 12</value></data>"));
			folder.Write(Path.Combine("Forms", "MainForm.de.resx"), Resx(
				"<data name=\"buttonStart.Text\" xml:space=\"preserve\"><value>Los</value></data>"));
			// Here the empty Nothing is left out, while >>Kept, in a file that is not a form,
			// stays.
			folder.Write("Messages.resx", Resx(
				"<data name=\"Greeting\" xml:space=\"preserve\"><value>Hello</value></data>",
				"<data name=\"Lines\" xml:space=\"preserve\"><value>one\ntwo</value></data>",
				"<data name=\"Nothing\" xml:space=\"preserve\"><value></value></data>",
				"<data name=\"&gt;&gt;Kept\" xml:space=\"preserve\"><value>x</value></data>"));
			folder.Write("Messages.de.resx", Resx(
				"<data name=\"Greeting\" xml:space=\"preserve\"><value>Hallo</value></data>"));
			}

		public void Dispose()
			{
			folder.Dispose();
			}

		private static string Resx(params string[] data)
			{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>" + string.Concat(data) + "</root>";
			}

		/// <summary>
		/// The ini file's sections with their lines.
		/// </summary>
		private static Dictionary<string, string[]> Sections(FileInfo ini)
			{
			Dictionary<string, string[]> sections = new Dictionary<string, string[]>();
			// The text is split at every "[", and each piece's first line, less its "]", becomes
			// the section name.
			foreach (string section in File.ReadAllText(ini.FullName).Split(new[] { "[" }, System.StringSplitOptions.RemoveEmptyEntries))
				{
				string[] lines = section.Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
				sections.Add(lines[0].TrimEnd(']'), lines.Skip(1).ToArray());
				}
			return sections;
			}

		[Fact]
		public void TheCultureVariantWritesTheFilesOfThatLanguage()
			{
			FileInfo ini = new FileInfo(Path.Combine(folder.Path, "out", "de.ini"));
			// a neutral file whose name has a dot of its own
			folder.Write("Messages.Errors.resx", Resx("<data name=\"Failed\" xml:space=\"preserve\"><value>Failed</value></data>"));

			// de-AT picks the .de.resx files, and sections are named after the neutral file.
			// Messages.Errors.resx has no German variant, so it gets no section.
			ResxIni.CreateIniOnBaseDirectory(ini, new DirectoryInfo(folder.Path), new CultureInfo("de-AT"));

			Dictionary<string, string[]> sections = Sections(ini);
			Assert.Equal(2, sections.Count);
			Assert.Equal(new[] { "buttonStart.Text=\"Los\"" }, sections["/Forms/MainForm.resx"]);
			Assert.Equal(new[] { "Greeting=\"Hallo\"" }, sections["/Messages.resx"]);
			}

		[Fact]
		public void TheCultureLessVariantWritesTheNeutralFiles()
			{
			FileInfo ini = new FileInfo(Path.Combine(folder.Path, "out", "neutral.ini"));

			// Without a culture the neutral files are written; Messages.Errors.resx exists only in
			// the other test's fresh folder, so there are again two sections.
			ResxIni.CreateIniOnBaseDirectory(ini, new DirectoryInfo(folder.Path));

			Dictionary<string, string[]> sections = Sections(ini);
			Assert.Equal(2, sections.Count);
			Assert.Equal(new[] { "$this.Text=\"Main window\"", "buttonStart.Text=\"Start\"" }, sections["/Forms/MainForm.resx"]);
			// A newline inside a value is written as a backslash and n, which keeps each entry on
			// one line.
			Assert.Equal(new[] { "Greeting=\"Hello\"", "Lines=\"one\\ntwo\"", ">>Kept=\"x\"" }, sections["/Messages.resx"]);
			}
		}
	}
