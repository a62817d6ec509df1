using System.Drawing;
using System.Windows.Forms;

namespace AddDate
{
	/// <summary>
	/// 管理者権限で実行するメニューに付ける盾アイコン
	/// </summary>
	static class ShieldIcon
	{
		/// <summary>
		/// 盾アイコンの画像を取得する
		/// </summary>
		/// <param name="small">メニュー用の小さいサイズなら true</param>
		/// <returns>盾アイコンの画像</returns>
		public static Image GetImage(bool small)
		{
			Size size = small ? SystemInformation.SmallIconSize : SystemInformation.IconSize;
			using (Icon icon = new Icon(SystemIcons.Shield, size))
			{
				return icon.ToBitmap();
			}
		}
	}
}
