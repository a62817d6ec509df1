using System.IO;

namespace ClassLibrary
{
	/// <summary>
	/// 定数定義
	/// </summary>
	public class Const
	{
		/// <summary>
		/// 設定書き込み時の要素名。
		/// </summary>
		public const string XML_MAIN_ELEMENT = "AddDate";
		/// <summary>
		/// 設定項目の属性
		/// </summary>
		public const string XML_ATTRIBUTE_INDEX = "SelectedIndex";
		/// <summary>
		/// 設定書き込み時の複数録メニューの要素名(親要素)
		/// </summary>
		public const string XML_CONFIG_ELEMENT = "Config";
		/// <summary>
		/// 設定ファイルの要素名(title)
		/// </summary>
		public const string XML_TITLE = "Title";
		/// <summary>
		/// 設定書き込み時の要素名。(追加位置)
		/// </summary>
		public const string XML_ADD_POINT = "AddPoint";
		/// <summary>
		/// 設定書き込み時の要素名。(ファイル処理時の挙動)
		/// </summary>
		public const string XML_ACT_FILE = "ActionFile";
		/// <summary>
		/// 設定書き込み時の要素名。(フォルダ処理時の挙動)
		/// </summary>
		public const string XML_ACT_FOLDER = "ActionFolder";
		/// <summary>
		/// 設定書き込み時の要素名。(日時追加時の形式)
		/// </summary>
		public const string XML_FORM_DATE = "FormDate";
		/// <summary>
		/// 設定書き込み時の要素名。(追加する日付)
		/// </summary>
		public const string XML_KIND_DATE = "KindDate";
		/// <summary>
		/// 設定書き込み時の要素名。(作成日時追加時に更新日時を上書きするかどうか)
		/// </summary>
		public const string XML_RENEW_DATE = "FlgRenewDate";

		/// <summary>
		/// 日時追加時の形式文字列の最大長。こんだけ在れば十分だろ。。
		/// </summary>
		public const int MAX_FORM_DATE_LENGTH = 50;

		/// <summary>
		/// 追加項目名(オープンクローズ製)の表示上の最大幅(に仮設定)
		/// </summary>
		public const int MAX_TITLE_LENGTH = 28;

		/// <summary>
		/// アプリケーションのタイトル
		/// </summary>
		public static readonly string TITLE = "一発日時付与";

		/// <summary>
		/// ヘルプファイルのファイル名
		/// </summary>
		public static readonly string PATH_MANUAL = System.IO.Path.Combine(
				System.Environment.GetFolderPath( System.Environment.SpecialFolder.ProgramFiles )
				, "Valrarel", "AddDate", "help.html");

		/// <summary>
		/// 設定ファイルの親フォルダ
		/// </summary>
		public static readonly string PATH_CONFIG_PARENT =
			Path.Combine( System.Environment.GetFolderPath( System.Environment.SpecialFolder.ApplicationData ), "Valrarel", "AddDate" );

		/// <summary>
		/// 設定ファイルの名前
		/// </summary>
		public static readonly string PATH_CONFIG = Path.Combine(PATH_CONFIG_PARENT, "Config.xml");
	}
}
