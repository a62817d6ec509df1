namespace AddDate
{
	partial class FormConfig
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioAddEnd;
		private System.Windows.Forms.RadioButton radioAddFirst;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboFolder;
		private System.Windows.Forms.ComboBox comboFile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox comboFormDate;
		private System.Windows.Forms.TextBox textExampleDate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox comboKindDate;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.MenuStrip menuStripConfig;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem menuHelp_Config;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuHelp_Version;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.CheckBox checkRenewDate;
		private System.Windows.Forms.ToolStripMenuItem menuEdit;
		private System.Windows.Forms.ComboBox comboTitle;
		private System.Windows.Forms.ToolStripMenuItem menuEdit_ModeChange;
		private System.Windows.Forms.ToolStripMenuItem menuEdit_RenewTitles;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioAddEnd = new System.Windows.Forms.RadioButton();
			this.radioAddFirst = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboFolder = new System.Windows.Forms.ComboBox();
			this.comboFile = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.textExampleDate = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboFormDate = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.comboKindDate = new System.Windows.Forms.ComboBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.menuStripConfig = new System.Windows.Forms.MenuStrip();
			this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEdit_ModeChange = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEdit_RenewTitles = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp_Config = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuHelp_Version = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonApply = new System.Windows.Forms.Button();
			this.checkRenewDate = new System.Windows.Forms.CheckBox();
			this.comboTitle = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.menuStripConfig.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radioAddEnd);
			this.groupBox1.Controls.Add(this.radioAddFirst);
			this.groupBox1.Location = new System.Drawing.Point(12, 62);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(222, 48);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "付与する位置";
			// 
			// radioAddEnd
			// 
			this.radioAddEnd.AutoSize = true;
			this.radioAddEnd.Location = new System.Drawing.Point(123, 21);
			this.radioAddEnd.Name = "radioAddEnd";
			this.radioAddEnd.Size = new System.Drawing.Size(81, 16);
			this.radioAddEnd.TabIndex = 1;
			this.radioAddEnd.TabStop = true;
			this.radioAddEnd.Text = "名前の最後";
			this.radioAddEnd.UseVisualStyleBackColor = true;
			// 
			// radioAddFirst
			// 
			this.radioAddFirst.AutoSize = true;
			this.radioAddFirst.Location = new System.Drawing.Point(20, 21);
			this.radioAddFirst.Name = "radioAddFirst";
			this.radioAddFirst.Size = new System.Drawing.Size(81, 16);
			this.radioAddFirst.TabIndex = 0;
			this.radioAddFirst.TabStop = true;
			this.radioAddFirst.Text = "名前の最初";
			this.radioAddFirst.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.comboFolder);
			this.groupBox2.Controls.Add(this.comboFile);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(12, 116);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(222, 73);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "付与するときの動作";
			// 
			// comboFolder
			// 
			this.comboFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFolder.FormattingEnabled = true;
			this.comboFolder.Items.AddRange(new object[] {
			"名前の変更のみ",
			"コピーを作成（中身除く）",
			"コピーを作成（中身含む）"});
			this.comboFolder.Location = new System.Drawing.Point(61, 44);
			this.comboFolder.Name = "comboFolder";
			this.comboFolder.Size = new System.Drawing.Size(155, 20);
			this.comboFolder.TabIndex = 3;
			// 
			// comboFile
			// 
			this.comboFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFile.FormattingEnabled = true;
			this.comboFile.Items.AddRange(new object[] {
			"名前の変更のみ",
			"コピーを作成"});
			this.comboFile.Location = new System.Drawing.Point(60, 18);
			this.comboFile.Name = "comboFile";
			this.comboFile.Size = new System.Drawing.Size(156, 20);
			this.comboFile.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "フォルダ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "ファイル";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.textExampleDate);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.comboFormDate);
			this.groupBox3.Location = new System.Drawing.Point(12, 195);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(222, 69);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "日時の形式";
			// 
			// textExampleDate
			// 
			this.textExampleDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textExampleDate.Location = new System.Drawing.Point(71, 44);
			this.textExampleDate.Name = "textExampleDate";
			this.textExampleDate.ReadOnly = true;
			this.textExampleDate.Size = new System.Drawing.Size(145, 19);
			this.textExampleDate.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = "例（現在）：";
			// 
			// comboFormDate
			// 
			this.comboFormDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboFormDate.FormattingEnabled = true;
			this.comboFormDate.Items.AddRange(new object[] {
			"yyyyMMdd",
			"yyyy-MM-dd",
			"yyyyMMddHHmmss",
			"yyyy年MM月dd日HH時mm分ss秒"});
			this.comboFormDate.Location = new System.Drawing.Point(8, 18);
			this.comboFormDate.Name = "comboFormDate";
			this.comboFormDate.Size = new System.Drawing.Size(208, 20);
			this.comboFormDate.TabIndex = 0;
			this.comboFormDate.TextChanged += new System.EventHandler(this.comboFormDate_TextChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.comboKindDate);
			this.groupBox4.Location = new System.Drawing.Point(12, 270);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(222, 48);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "付与する日時";
			// 
			// comboKindDate
			// 
			this.comboKindDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboKindDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKindDate.FormattingEnabled = true;
			this.comboKindDate.Items.AddRange(new object[] {
			"現在",
			"対象の更新日時",
			"対象の作成日時"});
			this.comboKindDate.Location = new System.Drawing.Point(8, 18);
			this.comboKindDate.Name = "comboKindDate";
			this.comboKindDate.Size = new System.Drawing.Size(208, 20);
			this.comboKindDate.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(88, 354);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(70, 23);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.Location = new System.Drawing.Point(12, 354);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(70, 23);
			this.buttonOk.TabIndex = 7;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// menuStripConfig
			// 
			this.menuStripConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuEdit,
			this.menuHelp});
			this.menuStripConfig.Location = new System.Drawing.Point(0, 0);
			this.menuStripConfig.Name = "menuStripConfig";
			this.menuStripConfig.Size = new System.Drawing.Size(246, 26);
			this.menuStripConfig.TabIndex = 0;
			this.menuStripConfig.Text = "menuStrip";
			// 
			// menuEdit
			// 
			this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuEdit_ModeChange,
			this.menuEdit_RenewTitles});
			this.menuEdit.Name = "menuEdit";
			this.menuEdit.Size = new System.Drawing.Size(61, 22);
			this.menuEdit.Text = "編集(&E)";
			// 
			// menuEdit_ModeChange
			// 
			this.menuEdit_ModeChange.Name = "menuEdit_ModeChange";
			this.menuEdit_ModeChange.Size = new System.Drawing.Size(166, 22);
			this.menuEdit_ModeChange.Text = "モード変更(&M)";
			this.menuEdit_ModeChange.Click += new System.EventHandler(this.menuEdit_ModeChange_Click);
			// 
			// menuEdit_RenewTitles
			// 
			this.menuEdit_RenewTitles.Name = "menuEdit_RenewTitles";
			this.menuEdit_RenewTitles.Size = new System.Drawing.Size(166, 22);
			this.menuEdit_RenewTitles.Text = "タイトル更新(&T)";
			this.menuEdit_RenewTitles.Click += new System.EventHandler(this.menuEdit_RenewTitles_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuHelp_Config,
			this.toolStripSeparator1,
			this.menuHelp_Version});
			this.menuHelp.Name = "menuHelp";
			this.menuHelp.Size = new System.Drawing.Size(75, 22);
			this.menuHelp.Text = "ヘルプ(&H)";
			// 
			// menuHelp_Config
			// 
			this.menuHelp_Config.Name = "menuHelp_Config";
			this.menuHelp_Config.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.menuHelp_Config.Size = new System.Drawing.Size(214, 22);
			this.menuHelp_Config.Text = "設定のヘルプ";
			this.menuHelp_Config.Click += new System.EventHandler(this.menuItemHelp_Config_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
			// 
			// menuHelp_Version
			// 
			this.menuHelp_Version.Name = "menuHelp_Version";
			this.menuHelp_Version.Size = new System.Drawing.Size(214, 22);
			this.menuHelp_Version.Text = "一発日時付与について(&A)";
			this.menuHelp_Version.Click += new System.EventHandler(this.menuItemHelp_Version_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.Location = new System.Drawing.Point(164, 354);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(70, 23);
			this.buttonApply.TabIndex = 9;
			this.buttonApply.Text = "適用";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// checkRenewDate
			// 
			this.checkRenewDate.AutoSize = true;
			this.checkRenewDate.Location = new System.Drawing.Point(20, 327);
			this.checkRenewDate.Name = "checkRenewDate";
			this.checkRenewDate.Size = new System.Drawing.Size(167, 16);
			this.checkRenewDate.TabIndex = 6;
			this.checkRenewDate.Text = "名前の日時更新を有効にする";
			this.checkRenewDate.UseVisualStyleBackColor = true;
			// 
			// comboTitle
			// 
			this.comboTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboTitle.FormattingEnabled = true;
			this.comboTitle.Items.AddRange(new object[] {
			"設定１",
			"設定２",
			"設定３"});
			this.comboTitle.Location = new System.Drawing.Point(12, 31);
			this.comboTitle.Name = "comboTitle";
			this.comboTitle.Size = new System.Drawing.Size(221, 21);
			this.comboTitle.TabIndex = 1;
			this.comboTitle.DropDown += new System.EventHandler(this.comboTitle_Validated);
			this.comboTitle.SelectedIndexChanged += new System.EventHandler(this.comboTitle_SelectedIndexChanged);
			this.comboTitle.Validated += new System.EventHandler(this.comboTitle_Validated);
			// 
			// FormConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(246, 391);
			this.Controls.Add(this.comboTitle);
			this.Controls.Add(this.checkRenewDate);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.menuStripConfig);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStripConfig;
			this.MaximizeBox = false;
			this.Name = "FormConfig";
			this.Text = "一発日時付与の設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.menuStripConfig.ResumeLayout(false);
			this.menuStripConfig.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
