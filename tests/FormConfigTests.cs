/*
 * Drives FormConfig in the test process: the form is built inside Answer so boxes shown while
 * loading are recorded, its private controls are read through reflection, and its private handlers
 * are called directly. Each test writes presets, edits controls, invokes a handler, then checks
 * the settings file, the registry titles or the form's state. The constructor copies the helper
 * executables beside the test host and Dispose deletes them, so they exist only for the test's
 * time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddDate;
using ClassLibrary;
using Xunit;

namespace Tests
{
	/// <summary>The settings window, its handlers called as the designer wires them.</summary>
	public class FormConfigTests : TestBase, IDisposable
	{
		static readonly string[] Helpers = { "ModeChange.exe", "RenewTitle.exe", "ClassLibrary.dll" };
		FormConfig form;

		/// <summary>
		/// The window starts its helpers from Application.StartupPath, which in a test is the test host's folder,
		/// so they are put there for the test's time.
		/// </summary>
		public FormConfigTests()
		{
			foreach (string name in Helpers) File.Copy(Exe(name), Path.Combine(Application.StartupPath, name), true);
		}

		public void Dispose()
		{
			foreach (string name in Helpers) File.Delete(Path.Combine(Application.StartupPath, name));
		}

		/// <summary>
		/// Reads a private instance field of the open form by name; a misspelt name gives a null
		/// FieldInfo and a NullReferenceException.
		/// </summary>
		T Get<T>(string name) => (T)typeof(FormConfig).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

		/// <summary>
		/// Invokes a private event handler with a null sender and EventArgs.Empty, as the
		/// designer's wiring would on a click.
		/// </summary>
		void Click(string handler) =>
			typeof(FormConfig).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

		ComboBox TitleBox => Get<ComboBox>("comboTitle");
		ComboBox FormDate => Get<ComboBox>("comboFormDate");

		System.Collections.Generic.List<string> Open()
		{
			// The constructor runs inside Answer so a box it shows while reading settings is
			// answered; Show then makes the form and its controls live.
			var captions = Answer(() => form = new FormConfig());
			form.Show();
			return captions;
		}

		/// <summary>
		/// The first two presets differ only in title; the third moves every field off its default,
		/// so tests can see which preset is shown.
		/// </summary>
		static void WriteThreePresets(int selectedIndex = 0) =>
			WriteConfig(selectedIndex, Preset(EAddPoint.FIRST, "yyyyMMdd_", title: "one"), Preset(EAddPoint.FIRST, "yyyyMMdd_", title: "two"),
				Preset(EAddPoint.END, "_yyyy", EKindDate.UPDATE, EActionFile.COPY, EActionFolder.COPY_ALL, true, "three"));

		[Fact]
		public void OpensWithThePresetsAndShowsTheLastChosen()
		{
			WriteThreePresets(2);
			Assert.Empty(Open());
			Assert.Equal(new[] { "one", "two", "three" }, TitleBox.Items.Cast<string>());
			Assert.Equal(2, TitleBox.SelectedIndex);
			// Preset three's values: END radio, index 1 for COPY, index 2 for COPY_ALL and index 1
			// for UPDATE in the date-kind list.
			Assert.Equal((true, 1, 2, "_yyyy", 1, true), (Get<RadioButton>("radioAddEnd").Checked, Get<ComboBox>("comboFile").SelectedIndex,
				Get<ComboBox>("comboFolder").SelectedIndex, FormDate.Text, Get<ComboBox>("comboKindDate").SelectedIndex, Get<CheckBox>("checkRenewDate").Checked));
			form.Close();
		}

		[Fact]
		public void MissingOrBrokenConfigOpensWithDefaults()
		{
			Assert.Equal(new[] { Const.TITLE }, Open());
			Assert.True(File.Exists(Const.PATH_CONFIG));
			// A missing file gives one Const.TITLE box, a new file and the first default preset.
			Assert.Equal(("設定１", "yyyyMMdd_"), (TitleBox.Text, FormDate.Text));
			form.Close();

			File.WriteAllText(Const.PATH_CONFIG, "<?xml version=\"1.0\"?><AddDate SelectedIndex=\"1\"><Config><Title>Broken");
			Assert.Equal(new[] { Const.TITLE }, Open());
			// The broken file's SelectedIndex of 1 still takes effect: the second default preset
			// is shown, and Apply saves index 1 with three presets.
			Assert.Equal(("設定２", "yyyyMMdd_", true), (TitleBox.Text, FormDate.Text, Get<RadioButton>("radioAddFirst").Checked));
			Assert.Empty(Answer(() => Click("buttonApply_Click")));
			var saved = System.Xml.Linq.XDocument.Load(Const.PATH_CONFIG).Root;
			Assert.Equal(("1", 3), (saved.Attribute("SelectedIndex").Value, saved.Elements("Config").Count()));
			form.Close();
		}

		[Fact]
		public void ApplySavesEditedSwitchedAndRenamedPresets()
		{
			SetMode(false);
			WriteThreePresets();
			Open();
			// Edits to preset 0 must survive switching to preset 1; the new title is committed
			// through the Validated handler, as leaving the box would.
			Get<RadioButton>("radioAddEnd").Checked = true;
			FormDate.Text = "_MMdd";
			TitleBox.SelectedIndex = 1;
			TitleBox.Text = "renamed";
			Click("comboTitle_Validated");
			// Index 2 of the date-kind list is saved as CREATION.
			Get<ComboBox>("comboKindDate").SelectedIndex = 2;
			Assert.Empty(Answer(() => Click("buttonApply_Click")));
			// Apply saves without closing the form.
			Assert.False(form.IsDisposed);

			int selected;
			ConfigInfo[] saved = ReadConfig(out selected);
			Assert.Equal(1, selected);
			Assert.Equal((EAddPoint.END, "_MMdd"), (saved[0].AddPoint, saved[0].FormDate));
			Assert.Equal(("renamed", EKindDate.CREATION), (saved[1].Title, saved[1].KindDate));
			Assert.Equal(("three", EActionFolder.COPY_ALL), (saved[2].Title, saved[2].ActionFolder));
			form.Close();
		}

		[Fact]
		public void OkSavesAndClosesCancelClosesWithoutSaving()
		{
			WriteThreePresets();
			Open();
			FormDate.Text = "_dd";
			// Cancel disposes the form and the file keeps the earlier format; OK below saves
			// before closing.
			Click("buttonCancel_Click");
			Assert.True(form.IsDisposed);
			int selected;
			Assert.Equal("yyyyMMdd_", ReadConfig(out selected)[0].FormDate);

			Open();
			FormDate.Text = "_dd";
			Click("buttonOk_Click");
			Assert.True(form.IsDisposed);
			Assert.Equal("_dd", ReadConfig(out selected)[0].FormDate);
		}

		[Fact]
		public void FormatThatCannotBeInAFileNameIsRedAndRefused()
		{
			WriteThreePresets();
			Open();
			// A slash cannot appear in a file name, so the example box turns red.
			FormDate.Text = "yyyy/MM";
			Assert.Equal(Color.Red, Get<TextBox>("textExampleDate").BackColor);
			// A move to another preset is tried while the format is invalid.
			TitleBox.SelectedIndex = 2;
			string before = File.ReadAllText(Const.PATH_CONFIG);

			Assert.Equal(new[] { Const.TITLE }, Answer(() => Click("buttonOk_Click")));
			Assert.False(form.IsDisposed);
			// After the refused OK the list is back on preset 0 with the bad format still shown,
			// and the file is unchanged byte for byte.
			Assert.Equal((0, "yyyy/MM"), (TitleBox.SelectedIndex, FormDate.Text));
			Assert.Equal(before, File.ReadAllText(Const.PATH_CONFIG));
			form.Close();
		}

		[Fact]
		public void ModeChangeRunsTheHelperAndUpdatesTheMenu()
		{
			SetMode(false);
			WriteThreePresets();
			Open();
			// In basic mode the title-renewal menu item starts disabled.
			Assert.False(Get<ToolStripMenuItem>("menuEdit_RenewTitles").Enabled);
			// Exactly one box appears while the mode helper runs; afterwards the menu text and the
			// enabled renewal item show plural mode.
			Assert.Single(Answer(() => Click("menuEdit_ModeChange_Click")));
			Assert.Equal(("基本モードに変更する", true), (Get<ToolStripMenuItem>("menuEdit_ModeChange").Text, Get<ToolStripMenuItem>("menuEdit_RenewTitles").Enabled));
			Assert.True(AddDateRegistry.IsModePlural());
			// The registry holds the three preset titles with access keys X, C and V.
			Assert.Equal(new[] { "one(&X)", "two(&C)", "three(&V)" }, Titles());
			form.Close();
		}

		[Fact]
		public void SavingChangedTitlesInPluralModeOffersTheRenewal()
		{
			SetMode(true);
			WriteThreePresets();
			Open();
			TitleBox.Text = "new";
			Click("comboTitle_Validated");
			// The offer, answered Yes, then the report of RenewTitle.exe's run.
			Assert.Equal(2, Answer(() => Click("buttonApply_Click"), DialogResult.Yes).Count);
			Assert.Equal(new[] { "new(&X)", "two(&C)", "three(&V)" }, Titles());
			form.Close();
		}

		[Fact]
		public void HelpHandsThePageOnAndAboutClosesWithOk()
		{
			WriteThreePresets();
			Open();
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			// Found, the page goes to Process.Start; Mono 6.8 then throws Win32Exception instead of opening it.
			Exception err = Record.Exception(() => Assert.Empty(Answer(() => Click("menuItemHelp_Config_Click"))));
			// Passes when no box appears and nothing throws, or when the reflective call's inner
			// exception is a Win32Exception; otherwise the full exception text is the failure
			// message.
			Assert.True(err == null || err.InnerException is Win32Exception, err?.ToString());

			// The version handler opens FormVersion modally; its caption is recorded and its OK
			// accept button closes it.
			Assert.Equal(new[] { "一発日時付与について" }, Answer(() => Click("menuItemHelp_Version_Click")));
			form.Close();
		}
	}
}
