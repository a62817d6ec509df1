/*
 * Round-trips presets through ConfigWriter and ConfigReader and checks the fallbacks used for
 * out-of-range or unparsable values, both in ConfigInfo's setters and when reading the file. Both
 * tests start with no settings file, since TestBase deletes it for each test.
 */
using System.IO;
using ClassLibrary;
using Xunit;

namespace Tests
{
	public class ClassLibraryTests : TestBase
	{
		[Fact]
		public void WriterAndReaderKeepPresetsAndTheChosenIndex()
		{
			// Preset 2 is stored as the chosen one; the middle preset moves every field off its
			// default, so each field is checked after reading.
			WriteConfig(2, Preset(EAddPoint.FIRST, "yyyyMMdd_", title: "one"),
				Preset(EAddPoint.END, "_yyyy", EKindDate.UPDATE, EActionFile.COPY, EActionFolder.COPY_ALL, true, "two"),
				Preset(EAddPoint.END, "_MM", EKindDate.CREATION, title: "three"));

			int selected;
			ConfigInfo[] all = ReadConfig(out selected);
			Assert.Equal(2, selected);
			Assert.Equal(new[] { "one", "two", "three" }, System.Array.ConvertAll(all, c => c.Title));

			ConfigInfo second;
			// A reader given an index returns that preset from its first ReadXmlText call.
			using (var reader = new ConfigReader(1)) second = reader.ReadXmlText();
			Assert.Equal((EAddPoint.END, EActionFile.COPY, EActionFolder.COPY_ALL, "_yyyy", EKindDate.UPDATE, true),
				(second.AddPoint, second.ActionFile, second.ActionFolder, second.FormDate, second.KindDate, second.FlgRenewDate));

			// A negative index reads the preset chosen last.
			using (var reader = new ConfigReader(-1)) Assert.Equal("three", reader.ReadXmlText().Title);
		}

		[Fact]
		public void OutOfRangeValuesFallBackToDefaults()
		{
			var info = new ConfigInfo { AddPoint = (EAddPoint)5, ActionFile = (EActionFile)2, ActionFolder = (EActionFolder)3,
				KindDate = (EKindDate)(-1), Title = new string('t', 40), FormDate = new string('y', 60) };
			Assert.Equal((EAddPoint.FIRST, EActionFile.RENAME_ONLY, EActionFolder.RENAME_ONLY, EKindDate.NOW, 28, 50),
				(info.AddPoint, info.ActionFile, info.ActionFolder, info.KindDate, info.Title.Length, info.FormDate.Length));

			Directory.CreateDirectory(Const.PATH_CONFIG_PARENT);
			// Numeric and named enum text are both read (1 gives END, CREATION by name); unknown
			// or out-of-range values, a non-numeric SelectedIndex and a non-boolean FlgRenewDate
			// fall back, and a missing FormDate reads as yyyyMMdd_.
			File.WriteAllText(Const.PATH_CONFIG, "<AddDate SelectedIndex='x'><Config><AddPoint>1</AddPoint><ActionFile>BAD</ActionFile>"
				+ "<ActionFolder>9</ActionFolder><KindDate>CREATION</KindDate><FlgRenewDate>yes</FlgRenewDate></Config></AddDate>");
			int selected;
			ConfigInfo read = ReadConfig(out selected)[0];
			Assert.Equal((0, EAddPoint.END, EActionFile.RENAME_ONLY, EActionFolder.RENAME_ONLY, EKindDate.CREATION, false, "yyyyMMdd_"),
				(selected, read.AddPoint, read.ActionFile, read.ActionFolder, read.KindDate, read.FlgRenewDate, read.FormDate));
		}
	}
}
