using System;
using Microsoft.Win32;

namespace ClassLibrary
{
	/// <summary>
	/// レジストリ処理クラス
	/// </summary>
	public class AddDateRegistry
	{
		// サブメニュー登録時に登録する文字列
		private const string SUB_COMMANDS_VALUE = "Valrarel_AddDate";
		// サブメニュー名
		private const string SUB_COMMANDS = "ExtendedSubCommandsKey";
		// 登録メニューの個数
		private const int NUM_TITLE = 3;

		/// <summary>
		/// PluralMode(コンテキストメニュー表示)を判定します。
		/// </summary>
		/// <returns>PluralModeなら true </returns>
		public static bool IsModePlural()
		{
			// Plural mode is detected only by this value equalling the submenu name; a missing
			// key or value gives basic mode. The key is closed right after the read, so a value
			// written meanwhile by ModeChange.exe or RenewTitle.exe is seen.
			using( RegistryKey key = Registry.ClassesRoot.OpenSubKey("AllFilesystemObjects\\shell\\AddDate") )
			{
				return (null != key) && (SUB_COMMANDS_VALUE == (string)key.GetValue(SUB_COMMANDS, null));
			}
		}

		/// <summary>
		/// PluralMode(コンテキストメニュー表示)に変更する
		/// </summary>
		/// <param name="titles">各メニューのタイトル</param>
		public static void SetModePlural(String[] titles)
		{
			Registry.SetValue("HKEY_CLASSES_ROOT\\AllFilesystemObjects\\shell\\AddDate", SUB_COMMANDS, SUB_COMMANDS_VALUE);
			if( NUM_TITLE <= titles.Length )
			{
				// The three titles get the access keys X, C and V; titles beyond the third are
				// ignored, and fewer than three leaves the entries unchanged.
				Registry.SetValue("HKEY_CLASSES_ROOT\\Valrarel_AddDate\\shell\\AddDate0", "", titles[0] + "(&X)");
				Registry.SetValue("HKEY_CLASSES_ROOT\\Valrarel_AddDate\\shell\\AddDate1", "", titles[1] + "(&C)");
				Registry.SetValue("HKEY_CLASSES_ROOT\\Valrarel_AddDate\\shell\\AddDate2", "", titles[2] + "(&V)");
			}
		}

		/// <summary>
		/// BasicMode(アイコン表示)に変更する
		/// </summary>
		public static void SetModeBasic()
		{
			// Basic mode blanks the value rather than deleting it, so the check in IsModePlural
			// sees an empty string and returns false.
			Registry.SetValue("HKEY_CLASSES_ROOT\\AllFilesystemObjects\\shell\\AddDate", SUB_COMMANDS, "");
		}
	}
}
