/*
 * Runs the AddDate assembly's entry point in this process with a path and a preset number, then
 * checks the names left in the test's work folder. Each test first writes the settings through
 * TestBase, or leaves the file missing or broken. Answer records the caption of each message box
 * the run opens. The last test builds InfoData directly to check the proposed name without running
 * Main.
 */
using System;
using System.IO;
using System.Linq;
using AddDate;
using ClassLibrary;
using Xunit;

namespace Tests
{
	/// <summary>AddDate.exe: its Main, as the context menu starts it with a path and a preset number.</summary>
	public class AddDateTests : TestBase
	{
		/// <summary>
		/// Formatted once when the class loads, so every test compares names against the same day's
		/// text.
		/// </summary>
		static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

		/// <summary>
		/// Finds the entry point through InfoData's assembly and invokes it with args as its single
		/// string array, so Main runs here; exceptions come back wrapped by reflection.
		/// </summary>
		static void RunAddDate(params string[] args) => typeof(InfoData).Assembly.EntryPoint.Invoke(null, new object[] { args });

		/// <summary>
		/// The content lets later checks tell two files apart, as in the test where the dated name
		/// is already taken.
		/// </summary>
		string NewFile(string name, string text = "x")
		{
			string path = Path.Combine(Work, name);
			File.WriteAllText(path, text);
			return path;
		}

		/// <summary>
		/// Sorted ordinally so expected arrays have a fixed order: digits sort before letters, so
		/// "20250101_a.txt" comes before "a.txt", and "d_2025" before "d_20250101".
		/// </summary>
		string[] Names(string folder = null) =>
			Directory.GetFileSystemEntries(folder ?? Work).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

		[Fact]
		public void RenamesFileWithTodayFirst()
		{
			WriteConfig(0, Preset(EAddPoint.FIRST, "yyyyMMdd_"));
			string path = NewFile("memo.txt");
			// A successful rename shows no message box.
			Assert.Empty(Answer(() => RunAddDate(path, "0")));
			Assert.Equal(new[] { Today + "_memo.txt" }, Names());
		}

		[Fact]
		public void RenewsLastWriteDateAtTheEnd()
		{
			WriteConfig(0, Preset(EAddPoint.FIRST, "yyyyMMdd_"), Preset(EAddPoint.END, "_yyyy-MM-dd", EKindDate.UPDATE, renew: true));
			string path = NewFile("memo_2019-01-01.txt");
			File.SetLastWriteTime(path, new DateTime(2020, 5, 6));
			// Preset 1 is chosen; with renew on, the existing _2019-01-01 fits the _yyyy-MM-dd
			// shape and is replaced by the last-write date instead of a second date being added.
			RunAddDate(path, "1");
			Assert.Equal(new[] { "memo_2020-05-06.txt" }, Names());
		}

		[Fact]
		public void UnchangedRenewedNameIsCancelledWithMessage()
		{
			WriteConfig(0, Preset(EAddPoint.END, "_yyyy-MM-dd", EKindDate.UPDATE, renew: true));
			string path = NewFile("memo_2020-05-06.txt");
			File.SetLastWriteTime(path, new DateTime(2020, 5, 6));
			// When the renewed name equals the current one, a single box captioned Const.TITLE
			// appears and the file keeps its name.
			Assert.Equal(new[] { Const.TITLE }, Answer(() => RunAddDate(path, "0")));
			Assert.Equal(new[] { "memo_2020-05-06.txt" }, Names());
		}

		[Fact]
		public void CopiesFileUnderItsCreationDateWithTheStoredPreset()
		{
			WriteConfig(2, Preset(EAddPoint.FIRST, "yyyyMMdd_"), Preset(EAddPoint.FIRST, "yyyyMMdd_"),
				Preset(EAddPoint.FIRST, "yyyyMMdd_", EKindDate.CREATION, EActionFile.COPY));
			string path = NewFile("a.txt");
			File.SetLastWriteTime(path, new DateTime(2030, 1, 2));
			string created = File.GetCreationTime(path).ToString("yyyyMMdd_");
			// Makes sure the creation date differs from the last-write date, so the resulting name
			// proves which date the preset used.
			Assert.NotEqual("20300102_", created);
			// A preset number that is not a number reads the preset chosen last.
			RunAddDate(path, "x");
			// COPY leaves the source file beside its dated copy.
			Assert.Equal(new[] { created + "a.txt", "a.txt" }, Names());
		}

		[Fact]
		public void FolderIsRenamedMadeAgainEmptyOrCopied()
		{
			WriteConfig(0, Preset(EAddPoint.FIRST, "yyyyMMdd_"), Preset(EAddPoint.END, "_yyyyMMdd", folder: EActionFolder.COPY_FOLDER_ONLY),
				Preset(EAddPoint.END, "_yyyy", folder: EActionFolder.COPY_ALL));
			string folder = Path.Combine(Work, "d");
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "sub", "z.txt"), "z");
			string year = DateTime.Now.ToString("yyyy");

			// Preset 2 copies the whole tree and preset 1 makes an empty folder before preset 0
			// renames d, so both copies are made from the original d.
			RunAddDate(folder, "2");
			RunAddDate(folder, "1");
			RunAddDate(folder, "0");
			Assert.Equal(new[] { Today + "_d", "d_" + year, "d_" + Today }, Names());
			Assert.Equal("z", File.ReadAllText(Path.Combine(Work, "d_" + year, "sub", "z.txt")));
			// COPY_FOLDER_ONLY makes the new folder without contents, while the renamed folder
			// still holds sub.
			Assert.Empty(Names(Path.Combine(Work, "d_" + Today)));
			Assert.Equal(new[] { "sub" }, Names(Path.Combine(Work, Today + "_d")));
		}

		[Fact]
		public void MissingConfigIsCreatedAndDefaultsUsed()
		{
			string path = NewFile("a.txt");
			// Preset 1 is asked for, but a single Const.TITLE box appears and the file is created;
			// the name shows the default yyyyMMdd_ format added at the front.
			Assert.Equal(new[] { Const.TITLE }, Answer(() => RunAddDate(path, "1")));
			Assert.True(File.Exists(Const.PATH_CONFIG));
			Assert.Equal(new[] { Today + "_a.txt" }, Names());
		}

		[Fact]
		public void BrokenConfigIsReportedRewrittenAndDefaultsUsed()
		{
			Directory.CreateDirectory(Const.PATH_CONFIG_PARENT);
			// Elements are left unclosed, so the file cannot be parsed.
			File.WriteAllText(Const.PATH_CONFIG, "<?xml version=\"1.0\"?><AddDate SelectedIndex=\"1\"><Config><Title>Broken");
			string path = NewFile("a.txt");
			Assert.Equal(new[] { Const.TITLE }, Answer(() => RunAddDate(path, "0")));
			Assert.Equal(new[] { Today + "_a.txt" }, Names());
			// The broken file is replaced by well-formed XML with an AddDate root.
			Assert.Equal("AddDate", System.Xml.Linq.XDocument.Load(Const.PATH_CONFIG).Root.Name.LocalName);
		}

		[Fact]
		public void ExistingDatedNameShowsErrorAndChangesNothing()
		{
			WriteConfig(0, Preset(EAddPoint.FIRST, "yyyyMMdd_"));
			string path = NewFile("a.txt", "old");
			NewFile(Today + "_a.txt", "taken");
			// Renaming onto a taken name shows one box whose caption carries the IOException type
			// name, and both files keep their contents.
			Assert.Equal(new[] { "付与失敗：System.IO.IOException" }, Answer(() => RunAddDate(path, "0")));
			Assert.Equal("old", File.ReadAllText(path));
			Assert.Equal("taken", File.ReadAllText(Path.Combine(Work, Today + "_a.txt")));
		}

		[Fact]
		public void FewerThanTwoArgumentsDoNothing()
		{
			string path = NewFile("a.txt");
			Assert.Empty(Answer(() => RunAddDate(path)));
			Assert.Equal(new[] { "a.txt" }, Names());
			// With a single argument nothing is read or written, not even a default settings file.
			Assert.False(File.Exists(Const.PATH_CONFIG));
		}

		[Fact]
		public void NewNameRenewsOnlyADateOfTheSameShape()
		{
			// Gives the file a fixed last-write date and returns only the file name InfoData
			// proposes.
			Func<string, EAddPoint, string, bool, string> newName = (name, point, format, renew) =>
			{
				string path = NewFile(name);
				File.SetLastWriteTime(path, new DateTime(2025, 3, 15));
				return Path.GetFileName(new InfoData(path, Preset(point, format, EKindDate.UPDATE, renew: renew)).NewFullName);
			};
			// Renew replaces a leading date only when its text fits the format: 20240101 fits
			// yyyyMMdd and is replaced, 2024-01-01 does not and stays after the new date.
			Assert.Equal("20250315_a.txt", newName("20240101_a.txt", EAddPoint.FIRST, "yyyyMMdd_", true));
			Assert.Equal("20250315_2024-01-01_a.txt", newName("2024-01-01_a.txt", EAddPoint.FIRST, "yyyyMMdd_", true));
			// With renew off the date is added in front of the old one.
			Assert.Equal("20250315_20240101_b.txt", newName("20240101_b.txt", EAddPoint.FIRST, "yyyyMMdd_", false));
			Assert.Equal("c_20250315.txt", newName("c_20240101.txt", EAddPoint.END, "_yyyyMMdd", true));
			// With no date to replace, END adds the date before the extension: d.txt becomes
			// d_20250315.txt.
			Assert.Equal("d_20250315.txt", newName("d.txt", EAddPoint.END, "_yyyyMMdd", true));
			// A format that DateTime rejects is added as it is.
			Assert.Equal("e%.txt", newName("e.txt", EAddPoint.END, "%", false));
		}
	}
}
