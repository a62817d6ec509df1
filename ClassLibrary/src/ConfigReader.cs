/*
 * Reads Config.xml, the settings file under the user's application-data folder, writing a default
 * file first if none exists. The parameterless constructor reads the root element's SelectedIndex
 * attribute. The index constructor then moves the reader onto the matching Config element.
 * ReadXmlText turns the text of that element's children into a ConfigInfo. A typical use is
 * construct, ReadXmlText, then Close or Dispose, all on one forward-only reader.
 */
using System.IO;
using System.Xml;
using System;
using System.Windows.Forms;

namespace ClassLibrary
{
	/// <summary>
	/// 設定クラス
	/// </summary>
	public class ConfigReader : IDisposable
	{
		private XmlReader m_Reader = null;

		/// <summary>
		/// 選択中の設定の位置
		/// </summary>
		public readonly int SelectedIndex;

		/// <summary>
		/// デフォルトのファイルから読み込む
		/// $(APPDATA)/Valrarel/AddDate/Config.xml
		/// </summary>
		public ConfigReader()
		{
			// ファイルが無い場合はここで作成する
			if( !File.Exists( Const.PATH_CONFIG ) )
			{
				MessageBox.Show("設定ファイルを作成し、初期値で動作します"
					, Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information );
				ConfigWriter.CreateNewFile();
			}

			m_Reader = XmlReader.Create( Const.PATH_CONFIG );
			try
			{
				// If the root element is not found, the file is opened again so later reads start
				// from the top, and SelectedIndex keeps its default of 0.
				if( m_Reader.ReadToNextSibling( Const.XML_MAIN_ELEMENT ) )
				{
					int i;
					// A missing attribute gives null, and null or non-numeric text makes TryParse
					// fail, so the index becomes 0.
					if( int.TryParse( m_Reader.GetAttribute( Const.XML_ATTRIBUTE_INDEX ), out i ) )
					{
						this.SelectedIndex = i;
					}
					else
					{
						this.SelectedIndex = 0;
					}
				}
				else
				{
					m_Reader.Close();
					m_Reader = XmlReader.Create( Const.PATH_CONFIG );
				}
			}
			catch( Exception err )
			{
				m_Reader.Close();
				throw err;
			}
		}

		/// <summary>
		/// アプリケーションの指定位置から読み込む
		/// この情報をもとにGetConfig()と同じデータが取れる
		/// </summary>
		/// <param name="index">読み込む設定の位置</param>
		public ConfigReader(int index) : this()
		{
			// A negative index keeps the index from the file; for example, -1 with
			// SelectedIndex="2" selects the third Config.
			if (0 <= index)
			{
				this.SelectedIndex = index;
			}

			// This stops on the first Config start tag, which is index 0.
			while (m_Reader.Read())
			{
				if( (m_Reader.NodeType == XmlNodeType.Element) && (m_Reader.Name == Const.XML_CONFIG_ELEMENT) )
				{
					break;
				}
			}

			// This moves SelectedIndex times, so index 2 passes two Config elements and lands on
			// the third. It stops early if there are fewer.
			for (int i = 0; i < SelectedIndex; i++)
			{
				if(!m_Reader.ReadToNextSibling(Const.XML_CONFIG_ELEMENT))
				{
					break;
				}
			}
		}


		/// <summary>
		/// マネージリソースを破棄する
		/// </summary>
		void IDisposable.Dispose()
		{
			this.Close();
		}

		/// <summary>
		/// リーダを閉じる
		/// </summary>
		public void Close()
		{
			if( null != m_Reader )
			{
				m_Reader.Close();
				m_Reader = null;
			}
		}

		/// <summary>
		/// ファイルから読み込み、日付挿入情報クラスを返す
		/// </summary>
		/// <returns>日付挿入情報クラス</returns>
		public ConfigInfo ReadXmlText()
		{
			// The name of the last start tag is remembered so the following text node can be
			// assigned to it. Indentation arrives as Whitespace nodes, not Text, so it is ignored.
			// An empty element has no text node, so its field keeps the ConfigInfo default.
			ConfigInfo ret = new ConfigInfo();
			string elementName = "";

			// 共通要素がすべて終わったら終了
			while( m_Reader.Read() )
			{
				switch( m_Reader.NodeType )
				{
					case XmlNodeType.Element:
						elementName = m_Reader.Name;
						break;
					case XmlNodeType.Text:
						this.SetConfigByElementName( elementName, m_Reader.Value, ret );
						break;
					case XmlNodeType.EndElement:
						if (Const.XML_CONFIG_ELEMENT == m_Reader.Name)
						{
							return ret;
						}
						break;
				}
			}

			return ret;
		}

		/// <summary>
		/// Enum型のTryParse
		/// </summary>
		/// <param name="value">調査する文字列</param>
		/// <param name="def">検出できない時の値</param>
		private TEnum GetEnumTryParse<TEnum>( string value, TEnum def ) where TEnum : struct
		{
			TEnum ret;

			// This accepts member names such as "COPY", matching case exactly, and numeric text.
			// Range checking on numeric values is left to the ConfigInfo setters.
			if( !Enum.TryParse( value, out ret ) )
			{
				ret = def;
			}

			return ret;
		}

		/// <summary>
		/// bool型のTryParse
		/// </summary>
		/// <param name="value">調査する文字列</param>
		/// <param name="def">検出できない時の値</param>
		private bool GetTryParse( string value, bool def )
		{
			bool ret;

			// This accepts "True" or "false" in any case, which covers the "True"/"False" that
			// ConfigWriter writes.
			if ( !bool.TryParse(value, out ret) )
			{
				ret = def;
			}

			return ret;
		}

		/// <summary>
		/// まとめた要素名から値を取得して値をセットする
		/// </summary>
		/// <param name="elementName">要素名</param>
		/// <param name="value">そのデータの値</param>
		/// <param name="info">データのセット先</param>
		private void SetConfigByElementName
			( string elementName, string value, ConfigInfo info)
		{
			// Unknown element names, including the Config element itself, fall through and change
			// nothing.
			switch (elementName)
			{
				case Const.XML_TITLE:
					info.Title = value;
					break;
				case Const.XML_ADD_POINT:
					info.AddPoint = this.GetEnumTryParse( value, EAddPoint.FIRST );
					break;
				case Const.XML_ACT_FILE:
					info.ActionFile = this.GetEnumTryParse(value, EActionFile.RENAME_ONLY);
					break;
				case Const.XML_ACT_FOLDER:
					info.ActionFolder = this.GetEnumTryParse( value, EActionFolder.RENAME_ONLY );
					break;
				case Const.XML_FORM_DATE:
					info.FormDate = value;
					break;
				case Const.XML_KIND_DATE:
					info.KindDate = this.GetEnumTryParse( value, EKindDate.NOW );
					break;
				case Const.XML_RENEW_DATE:
					info.FlgRenewDate = this.GetTryParse( value, false );
					break;
			}
		}
	}
}
