/*
 * Starts the settings window and keeps the application running until that form closes.
 */
using System;
using System.Windows.Forms;

namespace AddDate
{
	/// <summary>
	/// 設定画面の起動
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Windows Forms requires a single-threaded apartment, notably for common dialogs and the
		/// clipboard.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new FormConfig());
		}
	}
}
