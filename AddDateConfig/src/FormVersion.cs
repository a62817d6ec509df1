/*
 * Shows a fixed-size dialog with the Const.TITLE text and the assembly's version number, closed by
 * the OK button, which is also the accept button.
 */
using System.Windows.Forms;
using ClassLibrary;

namespace AddDate
{
	/// <summary>
	/// バージョン情報画面
	/// </summary>
	public class FormVersion : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button buttonOk;

		public FormVersion()
		{
			InitializeComponent();
			labelTitle.Text = Const.TITLE;
			labelVersion.Text = "バージョン " + typeof(FormVersion).Assembly.GetName().Version;
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelTitle.Location = new System.Drawing.Point(12, 15);
			this.labelTitle.Name = "labelTitle";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Location = new System.Drawing.Point(12, 40);
			this.labelVersion.Name = "labelVersion";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(152, 68);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(70, 23);
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// FormVersion
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(234, 103);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVersion";
			this.ShowInTaskbar = false;
			this.Text = "一発日時付与について";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
