/*
 * Points settings and registry paths at a temp root for this run, and gives each test instance a
 * fresh work folder with no settings file. The helpers write and read presets through ConfigWriter
 * and ConfigReader, bring the mode to a wanted state, read the menu titles from the registry, and
 * answer modal boxes opened during an action. Parallel runs are off because all tests share these
 * paths and environment variables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLibrary;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Points Config.xml and Mono's registry at temp folders, gives each test an empty work folder
	/// and no Config.xml, and answers the message boxes that the code shows.
	/// </summary>
	public abstract class TestBase
	{
		static readonly string Root = Path.Combine(Path.GetTempPath(), "AddDateTests-" + Guid.NewGuid().ToString("N"));

		static TestBase()
		{
			// Set in the static constructor, before any test body runs, so paths read from these
			// variables land under Root.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
		}

		/// <summary>
		/// A new GUID folder per instance; xUnit makes one instance per test, so no test sees
		/// another's files.
		/// </summary>
		protected readonly string Work = Path.Combine(Root, "work", Guid.NewGuid().ToString("N"));

		protected TestBase()
		{
			Directory.CreateDirectory(Work);
			if (File.Exists(Const.PATH_CONFIG)) File.Delete(Const.PATH_CONFIG);
		}

		protected static ConfigInfo Preset(EAddPoint point, string formDate, EKindDate kind = EKindDate.NOW,
			EActionFile file = EActionFile.RENAME_ONLY, EActionFolder folder = EActionFolder.RENAME_ONLY,
			bool renew = false, string title = "")
		{
			return new ConfigInfo { AddPoint = point, FormDate = formDate, KindDate = kind, ActionFile = file,
				ActionFolder = folder, FlgRenewDate = renew, Title = title };
		}

		protected static void WriteConfig(int selectedIndex, params ConfigInfo[] presets)
		{
			using (var writer = new ConfigWriter(selectedIndex))
				foreach (var preset in presets) writer.WriteXmlText(preset);
		}

		protected static ConfigInfo[] ReadConfig(out int selectedIndex)
		{
			using (var reader = new ConfigReader())
			{
				selectedIndex = reader.SelectedIndex;
				// Reads three presets in order, the number every test writes and the defaults
				// supply.
				return new[] { reader.ReadXmlText(), reader.ReadXmlText(), reader.ReadXmlText() };
			}
		}

		/// <summary>Runs act; records the caption of each modal window it opens and answers it.</summary>
		protected static List<string> Answer(Action act, DialogResult answer = DialogResult.OK)
		{
			var captions = new List<string>();
			var answered = new HashSet<Form>();
			// A WinForms timer ticks through this thread's message loop, which a modal box keeps
			// running, so the handler can close a box while act waits in ShowDialog.
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					// answered.Add returns false for a form already handled, so each box is
					// recorded once across ticks; ToList copies first because closing a form
					// changes OpenForms.
					foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
					{
						captions.Add(form.Text);
						// For OK the accept button is clicked so its own handler runs; other
						// answers, or forms without a button, get DialogResult set, which closes a
						// modal form.
						if (answer == DialogResult.OK && form.AcceptButton is Button ok) ok.PerformClick();
						else form.DialogResult = answer;
					}
				};
				timer.Start();
				act();
			}
			return captions;
		}

		protected static string Exe(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

		protected static void SetMode(bool plural)
		{
			if (AddDateRegistry.IsModePlural() != plural)
				Assert.True(AddDate.FormConfig.RunElevated(Exe("ModeChange.exe"), "a b c", null, true));
		}

		protected static string[] Titles() => Enumerable.Range(0, 3).Select(i =>
		{
			// Each preset's menu entry has its own numbered key, AddDate0 to AddDate2, whose
			// default value is the title.
			using (var key = Registry.ClassesRoot.OpenSubKey("Valrarel_AddDate\\shell\\AddDate" + i))
				return (string)key.GetValue("");
		}).ToArray();
	}
}
