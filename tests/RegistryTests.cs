/*
 * Runs ModeChange.exe and RenewTitle.exe through FormConfig.RunElevated with space-separated
 * titles, quotes keeping a title with spaces whole, then reads the mode and the three menu titles
 * from the registry. ModeChange switches the mode on each run; RenewTitle leaves plural mode set
 * and writes the titles.
 */
using AddDate;
using ClassLibrary;
using Xunit;

namespace Tests
{
	/// <summary>ModeChange.exe and RenewTitle.exe, run in their own processes; the mode is read in this one.</summary>
	public class RegistryTests : TestBase
	{
		[Fact]
		public void ModeChangeTogglesBetweenBasicAndPlural()
		{
			SetMode(false);
			Assert.False(AddDateRegistry.IsModePlural());
			Assert.True(FormConfig.RunElevated(Exe("ModeChange.exe"), "\"one two\" \"設定２\" three", null, true));
			Assert.True(AddDateRegistry.IsModePlural());
			Assert.Equal(new[] { "one two(&X)", "設定２(&C)", "three(&V)" }, Titles());
			Assert.True(FormConfig.RunElevated(Exe("ModeChange.exe"), "x y z", null, true));
			Assert.False(AddDateRegistry.IsModePlural());
		}

		[Fact]
		public void RenewTitleWritesPluralModeAndTitles()
		{
			SetMode(false);
			Assert.True(FormConfig.RunElevated(Exe("RenewTitle.exe"), "x y z", null, true));
			Assert.True(AddDateRegistry.IsModePlural());
			Assert.Equal(new[] { "x(&X)", "y(&C)", "z(&V)" }, Titles());
		}
	}
}
