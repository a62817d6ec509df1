/*
 * Edits a fixed set of date-stamp settings, one per item in comboTitle, kept in memory in m_config
 * and written back through ConfigWriter. The constructor reads every entry with ConfigReader,
 * copies stored titles into the combo and the m_preTitle snapshot, then shows the last selected
 * entry. Switching entries copies the screen into the current slot with RenewConfig before loading
 * the new one with SetFormConfig, and OK or Apply do the same before SaveConfig checks every
 * entry's format and writes them all. Mode change and title renewal start helper executables
 * elevated, passing the quoted titles, and m_preTitle lets SaveConfig notice titles that have not
 * been sent yet.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using ClassLibrary;

namespace AddDate
{
	/// <summary>
	/// 設定画面
	/// </summary>
	public partial class FormConfig : System.Windows.Forms.Form
	{
		/// <summary>
		/// One ConfigInfo per comboTitle item, so its length equals the item count; it is sized
		/// from that count in GetConfigInfo.
		/// </summary>
		private ConfigInfo[] m_config;
		/// <summary>
		/// The slot shown on screen; RenewConfig writes into it, so it may only move after the
		/// screen has been stored.
		/// </summary>
		private int m_indexConfig;
		/// <summary>
		/// Titles as of construction or of the last successful mode change or title renewal;
		/// IsChangedTitle compares against it.
		/// </summary>
		private string[] m_preTitle;
		/// <summary>
		/// A fixed instant, so the preview and SaveConfig's check format every pattern with the
		/// same time.
		/// </summary>
		private DateTime m_timeLaunch = DateTime.Now;

		
		/// <summary>
		/// The screen is filled before SelectedIndex is set, because setting it raises
		/// SelectedIndexChanged, whose RenewConfig copies the screen into m_config[m_indexConfig];
		/// on an empty screen that copy would overwrite the loaded entry.
		/// </summary>
		public FormConfig()
		{
			InitializeComponent();
			// Must follow InitializeComponent, since it sets properties on the controls created
			// there.
			InitializeComponentMyself();
			
			//設定ファイル取得
			GetConfigInfo(out m_config, ref m_indexConfig);
			
			//タイトルの設定値を取得
			m_preTitle = new string[comboTitle.Items.Count];
			for(int iii=0; iii<comboTitle.Items.Count; iii++)
			{
				// An empty stored title keeps the designer's default item text.
				if (m_config[iii].Title != "")	comboTitle.Items[iii] = m_config[iii].Title;
				m_preTitle[iii] = comboTitle.Items[iii].ToString();
			}
			
			//コンボボックスに設定値反映
			SetFormConfig(m_config[m_indexConfig]);
			//コンボボックスのタイトルを選択
			comboTitle.SelectedIndex = m_indexConfig;
		}
		
		/// <summary>
		/// コントロールの設定をする
		/// </summary>
		private void InitializeComponentMyself()
		{
			comboFormDate.MaxLength = Const.MAX_FORM_DATE_LENGTH;
			comboTitle.MaxLength = Const.MAX_TITLE_LENGTH;

			//メニューに盾アイコンを設定
			Image imageShield = ShieldIcon.GetImage(true);
			// Both items start helpers through RunElevated, so both carry the image from
			// ShieldIcon.GetImage.
			menuEdit_ModeChange.Image = imageShield;
			menuEdit_RenewTitles.Image = imageShield;
			
			//モードに合わせたモード変更と、タイトル更新コンテキストメニューの更新
			if (AddDateRegistry.IsModePlural())
			{
				// In plural mode the item offers the switch back and title renewal is enabled; the
				// early return skips the basic-mode settings. It is also called again after a
				// successful mode change to refresh the menu.
				menuEdit_ModeChange.Text = "基本モードに変更する";
				menuEdit_RenewTitles.Enabled = true;
				return;
			}
			menuEdit_ModeChange.Text = "複数選択モードに変更する";
			menuEdit_RenewTitles.Enabled = false;
		}
		
		/// <summary>
		/// 設定ファイルから設定情報を取得する
		/// </summary>
		/// <param name="config">[out]設定情報</param>
		/// <param name="selectedIndex">[ref]設定ファイルの最終番号</param>
		private void GetConfigInfo(out ConfigInfo[] config, ref int selectedIndex)
		{
			//戻り値
			config = new ConfigInfo[comboTitle.Items.Count];
			// Defaults come first so that after either caught exception every slot is non-null and
			// the constructor can index all of them.
			for(int iii=0; iii<config.Length; iii++)	config[iii] = new ConfigInfo();
			
			try
			{
				using (ConfigReader reader = new ConfigReader())
				{
					//最後に選択したタイトルのインデックスを渡す
					if (0 <= reader.SelectedIndex && reader.SelectedIndex < comboTitle.Items.Count)
					{
						// An out-of-range stored index leaves the caller's value, which is 0 from
						// the field default.
						selectedIndex = reader.SelectedIndex;
					}
					
					//設定ファイルから設定を読み込む
					for(int iii=0; iii<config.Length; iii++)	config[iii] = reader.ReadXmlText();
				}
			}
			catch(IOException exp)
			{
				// A read failure is only reported; unlike the XML case, no new file is created.
				MessageBox.Show(exp.Message, Const.TITLE + "：設定ファイル読み込み失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(XmlException)
			{
				// Called from the constructor; any entries not read keep the default settings.
				MessageBox.Show("設定ファイルに異常があったため、\n" +
				                "初期値で上書きして動作します", Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				//設定ファイルの新規作成
				ConfigWriter.CreateNewFile();
			}
		}
		
		/// <summary>
		/// 設定アイテムに値を代入する
		/// </summary>
		/// <param name="config">設定値</param>
		private void SetFormConfig(ConfigInfo config)
		{
			//各種チェック
			switch(config.AddPoint)
			{
				case EAddPoint.FIRST:
					radioAddFirst.Checked = true;
					break;
				case EAddPoint.END:
					radioAddEnd.Checked = true;
					break;
				default:
					// Thrown from the constructor too, so a bad stored value stops the form from
					// being created.
					throw new ArgumentOutOfRangeException("AddPoint", "「付与する位置」の設定が範囲外になっています");
			}
			
			//各コンボボックスの値を代入
			comboFile.SelectedIndex = (int)config.ActionFile;
			// Enum values are used directly as item positions; for example, ActionFolder 2 selects
			// the third folder item.
			comboFolder.SelectedIndex = (int)config.ActionFolder;
			comboFormDate.Text = config.FormDate;
			// Called directly so the preview and its color are refreshed even when Text did not
			// change and no TextChanged was raised.
			comboFormDate_TextChanged(null, null);
			comboKindDate.SelectedIndex = (int)config.KindDate;
			checkRenewDate.Checked = config.FlgRenewDate;
		}
		
		//==========メニューイベント==========
		/// <summary>
		/// バージョン情報を出す
		/// </summary>
		void menuItemHelp_Version_Click(object sender, System.EventArgs e)
		{
			var form = new FormVersion();
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowDialog();
		}

		/// <summary>
		/// キャンセルボタンを押したとき
		/// </summary>
		void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// 日時形式の例を表示
		/// </summary>
		void comboFormDate_TextChanged(object sender, System.EventArgs e)
		{
			//格納
			try
			{
				// Formats the launch time with the typed pattern; for example, yyyyMMdd gives
				// eight digits.
				textExampleDate.Text = m_timeLaunch.ToString(comboFormDate.Text);
			}
			catch(FormatException)
			{
				// An invalid pattern falls back to its raw text, so the file-name check below
				// still has something to test.
				textExampleDate.Text = comboFormDate.Text;
			}
			
			//ファイル名として使えない記号を含んでいないか
			if (IsNormalFormDate(textExampleDate.Text))
			{
				textExampleDate.BackColor = System.Windows.Forms.Control.DefaultBackColor;
			}
			else
			{
				// Red marks a result that is empty or that a file name could not contain.
				textExampleDate.BackColor = Color.Red;
			}
		}
		
		
		/// <summary>
		/// 「OK」ボタンを押すと、情報を記憶した後フォームを閉じる
		/// </summary>
		void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The visible slot is stored first so it is saved too; the form closes only on
			// success, so a rejected format can be fixed.
			RenewConfig();//現在画面上の設定値を変数に格納
			if (SaveConfig())								Close();
		}
		
		/// <summary>
		/// 「適用」を押すと、情報を記憶する
		/// </summary>
		void buttonApply_Click(object sender, System.EventArgs e)
		{
			RenewConfig();//現在画面上の設定値を変数に格納
			// Apply leaves the form open whether the save succeeds or not.
			SaveConfig();
		}
		
		/// <summary>
		/// 日時形式が表示に使ってよい文字かどうかを判定
		/// </summary>
		/// <param name="strDate">日時形式を表す文字列</param>
		/// <returns>使用していいかどうか＜部分ファイル名になるか＞</returns>
		private bool IsNormalFormDate(string strDate)
		{
			// Empty text fails; so does a pattern such as yyyy?MM, because the literal question
			// mark is not allowed in file names.
			return (0<strDate.Length && strDate.IndexOfAny(Path.GetInvalidFileNameChars())<0);
		}
		
		/// <summary>
		/// ファイル名として使えない記号を含んでいないかチェック
		/// </summary>
		/// <returns>0<=：問題ある時点の最初のインデックス・-1：問題なし</returns>
		private int GetIndexErrFormDate()
		{
			//格納
			for(int iii=0; iii<m_config.Length; iii++)
			{
				string strDate;
				try
				{
					strDate = m_timeLaunch.ToString(m_config[iii].FormDate);
				}
				catch(FormatException)
				{
					strDate = m_config[iii].FormDate;
				}
				
				// Every slot is checked, not only the shown one, and the first failing index is
				// returned.
				if (!IsNormalFormDate(strDate)) return iii;
			}

			return -1;
		}
		
		/// <summary>
		/// 情報を記憶する
		/// </summary>
		/// <returns>記憶完了したかどうか</returns>
		private bool SaveConfig()
		{
			//使用してはいけない文字をチェック
			int intChk = GetIndexErrFormDate();
			if (0 <= intChk)
			{
				MessageBox.Show("[日時の形式]に問題があるため、設定できません。",
						Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Selecting the failing slot raises SelectedIndexChanged, which stores the screen
				// and then shows the offending entry.
				comboTitle.SelectedIndex = intChk;
				return false;
			}

			// Only IO and access errors are caught and shown in finally; for them flgSuccess stays
			// false and false is returned.
			Exception exp = null;
			bool flgSuccess = false;
			try
			{
				using(ConfigWriter writer = new ConfigWriter(m_indexConfig))
				{
					foreach(ConfigInfo info in m_config)
					{
						// Entries are written in array order, the same order the constructor reads
						// them back in.
						writer.WriteXmlText(info);
					}
				}
				flgSuccess = true;
			}
			catch(IOException exp1)
			{
				exp = exp1;
			}
			catch(UnauthorizedAccessException exp2)
			{
				exp = exp2;
			}
			finally
			{
				if (exp != null)
				{
					MessageBox.Show(exp.Message, Const.TITLE + "：設定ファイル書き込み失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			
			//成功してたら、
			if (flgSuccess)
			{
				//コンテキストメニューを更新する必要があるか
				if (AddDateRegistry.IsModePlural() && IsChangedTitle())	RenewTitle_Registry();
			}
			
			// The title prompt is offered only after a successful write in plural mode, and its
			// answer does not change the result.
			return flgSuccess;
		}
		
		/// <summary>
		/// タイトルが更新されたかどうか
		/// </summary>
		private bool IsChangedTitle()
		{
			bool flgChanged = false;
			for (int iii=0; iii<comboTitle.Items.Count; iii++)
			{
				// Any single differing item string counts as a change.
				if (comboTitle.Items[iii].ToString() != m_preTitle[iii])
				{
					flgChanged = true;
					break;
				}
			}
			
			return flgChanged;
		}
		
		/// <summary>
		/// 前回のタイトルを保存する
		/// </summary>
		private void RenewPreTitle()
		{
			for (int iii=0; iii<comboTitle.Items.Count; iii++)
			{
				m_preTitle[iii] = comboTitle.Items[iii].ToString();
			}
		}
		
		/// <summary>
		/// コンテキストメニューを更新するかどうか
		/// </summary>
		private void RenewTitle_Registry()
		{
			DialogResult chk = MessageBox.Show(
				"タイトルが変更されてたので、\nコンテキストメニューの方を更新しますか？",
				Const.TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation
			);
			// Yes reuses the menu handler; m_preTitle changes only if that succeeds, so declining
			// keeps the difference and the prompt returns on the next save.
			if (DialogResult.Yes == chk)	menuEdit_RenewTitles_Click(null, null);
		}
		
		/// <summary>
		/// ヘルプで使い方を出す
		/// </summary>
		void menuItemHelp_Config_Click(object sender, System.EventArgs e)
		{
			//ヘルプファイルのパス
			if (File.Exists(Const.PATH_MANUAL))
			{
				// Opens the manual with the shell's default handler for that file.
				Process.Start(Const.PATH_MANUAL);
			}
			else
			{
				MessageBox.Show("ヘルプが見つかりませんでした", Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// タイトルを変更する
		/// </summary>
		void comboTitle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//現在の値を格納
			RenewConfig();
			
			//インデックスを、選んだインデックスに更新
			m_indexConfig = comboTitle.SelectedIndex;
			
			//設定値を反映
			SetFormConfig(m_config[comboTitle.SelectedIndex]);
		}
		
		/// <summary>
		/// 画面に表示されている値を記憶する
		/// </summary>
		private void RenewConfig()
		{
			//m_configの要素何個目に入っているか
			m_config[m_indexConfig].AddPoint = (radioAddFirst.Checked) ? EAddPoint.FIRST : EAddPoint.END;
			// Casts the combo positions back to enums, mirroring SetFormConfig.
			m_config[m_indexConfig].ActionFile = (EActionFile)comboFile.SelectedIndex;
			m_config[m_indexConfig].ActionFolder = (EActionFolder)comboFolder.SelectedIndex;
			m_config[m_indexConfig].FormDate = comboFormDate.Text;
			m_config[m_indexConfig].KindDate = (EKindDate)comboKindDate.SelectedIndex;
			m_config[m_indexConfig].FlgRenewDate = checkRenewDate.Checked;
		}
		
		/// <summary>
		/// タイトルを修正し終わったら、コンボボックスのタイトル一覧を更新
		/// </summary>
		private void comboTitle_Validated(object sender, System.EventArgs e)
		{
			if (m_config[m_indexConfig].Title !=comboTitle.Text)
			{
				// Reached from both Validated and DropDown, so a typed title is stored before the
				// list opens; replacing the item changes its shown text in place.
				m_config[m_indexConfig].Title = comboTitle.Text;
				comboTitle.Items[m_indexConfig] = m_config[m_indexConfig].Title;
				//タイトル一覧として、若干のタイトルは残っているので、comboTitle.Itemsの入れ替えはしていない
			}
		}
		
		/// <summary>
		/// モードを切り替える
		/// </summary>
		void menuEdit_ModeChange_Click(object sender, System.EventArgs e)
		{
			//現在の値を格納
			comboTitle_Validated(sender, e);
			// RunElevated does not report the helper's outcome, so the mode is read before and
			// after and success is judged by whether it changed.
			bool flgPreMode = AddDateRegistry.IsModePlural();
			
			//レジストリ変更
			if (!RunElevated(Path.Combine(Application.StartupPath, "ModeChange.exe"), GetTitles_Registry(), this, true))
			{
				// Covers a missing executable and a start that raised Win32Exception; only the
				// missing file produces a message from RunElevated.
				return;
			}
			
			//成功したかどうか、最終的なレジストリを元に応じて判断
			if (AddDateRegistry.IsModePlural() != flgPreMode)
			{
				this.InitializeComponentMyself();	//メニュー変更
				// The titles just registered become the new baseline.
				RenewPreTitle();	//前回のタイトルを残す
				MessageBox.Show("モードの変更に成功しました。",
				                Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("モード変更に失敗しました。",
				                Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// タイトルを連結した文字列を返す
		/// </summary>
		string GetTitles_Registry()
		{
			StringBuilder build = new StringBuilder();
			// Each title is quoted, escaped and followed by a space; for example, titles A and B
			// give "A" "B" with a trailing space.
			foreach (string title in comboTitle.Items)	build.Append("\"" + EscapeArgument(title) + "\" ");
			return build.ToString();
		}
		
		/// <summary>
		/// コマンドライン引数用に引用符と円記号をエスケープする
		/// </summary>
		/// <param name="arg">引数</param>
		private static string EscapeArgument(string arg)
		{
			// Backslashes before a quote are doubled and the quote escaped; for example, a"b
			// becomes a\"b and a\"b becomes a\\\"b.
			string escaped = Regex.Replace(arg, @"(\\*)""", @"$1$1\""");
			// Trailing backslashes are doubled because the caller appends a closing quote; C:\
			// becomes C:\\, so the quote still closes the argument.
			return Regex.Replace(escaped, @"(\\+)$", @"$1$1");
		}
		
		/// <summary>
		/// タイトルを再登録する
		/// </summary>
		void menuEdit_RenewTitles_Click(object sender, System.EventArgs e)
		{
			// Stores a title still being typed before the arguments are built.
			comboTitle_Validated(sender, e);	//現在の値を格納
			
			//レジストリ変更
			if (RunElevated(Path.Combine(Application.StartupPath, "RenewTitle.exe"), GetTitles_Registry(), this, true))
			{
				RenewPreTitle();
				MessageBox.Show("タイトルを更新しました。",
				                Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 管理者権限でEXEファイルを実行する
		/// </summary>
		/// <param name="fileName">実行するEXEファイルのパス</param>
		/// <param name="arguments">EXEファイルに渡す引数</param>
		/// <param name="parentForm">親フォーム。nullでも可</param>
		/// <param name="waitExit">終了を待つか</param>
		public static bool RunElevated(string fileName, string arguments, Form parentForm, bool waitExit)
		{
			//ファイルが存在するかどうか
			if (File.Exists(fileName) == false)
			{
				MessageBox.Show(fileName + "が存在しません。",
				                Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// プロセス開始時のオプションを指定
			ProcessStartInfo psInfo = new ProcessStartInfo();

			// シェルを使用して実行する。
			psInfo.UseShellExecute = true;

			// 実行するファイルのパスを指定する。
			psInfo.FileName = fileName;

			// 「管理者として実行」に指定する。
			psInfo.Verb = "runas";
			psInfo.Arguments = arguments;

			if (parentForm != null)
			{
				// The shell's error dialog gets the form as owner.
				psInfo.ErrorDialog = true;
				psInfo.ErrorDialogParentHandle = parentForm.Handle;
			}

			try
			{
				using (Process proc = Process.Start(psInfo))
				{
					// With waitExit true the UI thread blocks until the helper exits.
					if (waitExit)		proc.WaitForExit();
				}
			}
			catch(System.ComponentModel.Win32Exception)
			{
				// Any Win32Exception from starting gives false; when parentForm was given, the
				// shell may already have shown its own error dialog.
				return false;// キャンセルされた

			}
			// True means the process was started, and awaited if asked; callers judge the helper's
			// result themselves.
			return true;
		}
	};
}
