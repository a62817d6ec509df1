/*
 * Holds the settings for one menu entry: the title, where the date goes, what to do with files and
 * folders, the date format, which date to use, and whether to overwrite the modified date. Each
 * setter clamps its value rather than rejecting it. Titles and formats longer than their limits
 * are cut, and enum values outside the declared range fall back to the first member. Values read
 * by ConfigReader from XML pass through these setters, so a broken file still gives usable
 * settings.
 */
namespace ClassLibrary
{
	/// <summary>
	/// 追加位置を指すインスタンス
	/// </summary>
	public enum EAddPoint
	{
		FIRST, ///< 先頭
		END,   ///< 末尾
	}

	/// <summary>
	/// ファイルに対する処理を指すインスタンス
	/// </summary>
	public enum EActionFile
	{
		RENAME_ONLY, ///< リネームのみ
		COPY,       ///< 複製
	}

	/// <summary>
	/// フォルダに対する処理を指すインスタンス
	/// </summary>
	public enum EActionFolder
	{
		RENAME_ONLY,     ///< リネームのみ
		COPY_FOLDER_ONLY, ///< 空複製
		COPY_ALL,      ///< 中身も含めて複製
	}

	/// <summary>
	/// 日時付与時に使用する時間
	/// </summary>
	public enum EKindDate
	{
		NOW,      ///< 現在時刻
		UPDATE,   ///< 更新日時
		CREATION, ///< 作成日時
	}

	/// <summary>
	/// 処理時の設定項目を保持するクラス
	/// </summary>
	public class ConfigInfo
	{
		/// <summary>
		/// These initial values are what a Config element gets when its child elements are missing
		/// or empty.
		/// </summary>
		private string m_Title = "";
		private EAddPoint m_AddPoint = EAddPoint.FIRST;
		private EActionFile m_ActionFile = EActionFile.RENAME_ONLY;
		private EActionFolder m_ActionFolder = EActionFolder.RENAME_ONLY;
		private string m_FormDate = "yyyyMMdd_";
		private EKindDate m_KindDate = EKindDate.NOW;
		private bool m_FlgRenewDate = false;

		/// <summary>
		/// コンテキストメニューのタイトル
		/// </summary>
		public string Title
		{
			get
			{
				return m_Title;
			}
			// The value must not be null, because its Length is read. A 30-character title keeps
			// its first 28 characters.
			set
			{
				// もしもの時は環境依存文字を消してしまう可能性はある。。
				if( value.Length <= Const.MAX_TITLE_LENGTH )
				{
					m_Title = value;
				}
				else
				{
					m_Title = value.Substring(0, Const.MAX_TITLE_LENGTH);
				}
			}
		}

		/// <summary>
		/// 追加位置。(0 : 先頭, 1 : 末尾)
		/// </summary>
		public EAddPoint AddPoint
		{
			get
			{
				return m_AddPoint;
			}
			set
			{
				// Enum.TryParse in ConfigReader also accepts numeric text, so "7" yields
				// (EAddPoint)7. This check stores FIRST instead.
				if( 0 <= (int)value && (int)value <= 1 )
				{
					m_AddPoint = value;
				}
				else
				{
					m_AddPoint = EAddPoint.FIRST;
				}
			}
		}

		/// <summary>
		/// ファイル処理時の処理。(0 : リネームのみ, 1 : 複製)
		/// </summary>
		public EActionFile ActionFile
		{
			get
			{
				return m_ActionFile;
			}
			set
			{
				if( 0 <= (int)value && (int)value <= 1 )
				{
					m_ActionFile = value;
				}
				else
				{
					m_ActionFile = EActionFile.RENAME_ONLY;
				}
			}
		}

		/// <summary>
		/// フォルダ処理時の処理。(EActionFolder)
		/// </summary>
		public EActionFolder ActionFolder
		{
			get
			{
				return m_ActionFolder;
			}
			set
			{
				// EActionFolder has three members, so 0 to 2 is valid; for example,
				// (EActionFolder)3 becomes RENAME_ONLY.
				if( 0 <= (int)value && (int)value <= 2 )
				{
					m_ActionFolder = value;
				}
				else
				{
					m_ActionFolder = EActionFolder.RENAME_ONLY;
				}
			}
		}

		/// <summary>
		/// 日時付与時の形式
		/// </summary>
		public string FormDate
		{
			get
			{
				return m_FormDate;
			}
			set
			{
				// The value must not be null. A 60-character format string keeps its first 50
				// characters (MAX_FORM_DATE_LENGTH).
				if( value.Length <= Const.MAX_FORM_DATE_LENGTH )
				{
					m_FormDate = value;
				}
				else
				{
					m_FormDate = value.Substring(0, Const.MAX_FORM_DATE_LENGTH);
				}
			}
		}

		/// <summary>
		/// 付与する日時。(EKindDate)
		/// </summary>
		public EKindDate KindDate
		{
			get
			{
				return m_KindDate;
			}
			set
			{
				// An out-of-range value such as (EKindDate)5 becomes NOW.
				if( 0 <= (int)value && (int)value <= 2 )
				{
					m_KindDate = value;
				}
				else
				{
					m_KindDate = EKindDate.NOW;
				}
			}
		}

		/// <summary>
		/// 作成日時を付与する場合に更新日時を上書きするかどうかのフラグ
		/// </summary>
		public bool FlgRenewDate
		{
			get
			{
				return m_FlgRenewDate;
			}
			set
			{
				m_FlgRenewDate = value;
			}
		}
	}
}
