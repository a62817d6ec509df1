/*
 * Writes Config.xml from scratch. The constructor creates the folder if needed, replaces the file,
 * and opens the root element with its SelectedIndex attribute. Each WriteXmlText call then appends
 * one Config element. Close ends the root and the document, so a writer that is never closed
 * leaves the file incomplete. CreateNewFile writes a root with no Config elements, which
 * ConfigReader reads back as default settings.
 */
using System.IO;
using System.Xml;
using System;

namespace ClassLibrary
{
	/// <summary>
	/// 設定ファイルの書き込みクラス
	/// </summary>
	public class ConfigWriter : IDisposable
	{
		private XmlWriter m_Writer;

		/// <summary>
		/// デフォルトの設定ファイルを開く
		/// </summary>
		/// <param name="selectedIndex">設定ファイルの要素</param>
		public ConfigWriter(int selectedIndex = 0)
		{
			// XmlWriter.Create does not create missing folders, so the folder is made first.
			DirectoryInfo dir = new DirectoryInfo(Const.PATH_CONFIG_PARENT );
			if( !dir.Exists )
			{
				dir.Create();
			}

			XmlWriterSettings setting = new XmlWriterSettings();
			setting.Indent = true;
			setting.IndentChars = "\t";

			m_Writer = XmlWriter.Create( Const.PATH_CONFIG, setting);
			try
			{
				m_Writer.WriteStartDocument();
				m_Writer.WriteStartElement(Const.XML_MAIN_ELEMENT);
				m_Writer.WriteAttributeString(Const.XML_ATTRIBUTE_INDEX, selectedIndex.ToString());
			}
			catch( Exception err )
			{
				m_Writer.Close();
				throw err;
			}
		}

		/// <summary>
		/// ヒープ上で呼ばれたオブジェクトの破棄処理
		/// </summary>
		void IDisposable.Dispose()
		{
			this.Close();
		}

		/// <summary>
		/// ファイルを閉じて、後始末
		/// </summary>
		public void Close()
		{
			if( null != m_Writer )
			{
				// The root element opened in the constructor must be ended before the document.
				m_Writer.WriteEndElement();
				m_Writer.WriteEndDocument();
				m_Writer.Close();
				m_Writer = null;
			}
		}

		/// <summary>
		/// 初期値でファイルを作成する
		/// </summary>
		public static void CreateNewFile()
		{
			// Dispose calls Close, which writes the end tags, so this empty block still produces a
			// complete file.
			using( ConfigWriter config = new ConfigWriter() )
			{
			}
		}

		/// <summary>
		/// 要素を手で書く
		/// </summary>
		/// <param name="name">要素名</param>
		/// <param name="text">要素の値</param>
		private void WriteElement(string name, string text)
		{
			m_Writer.WriteStartElement(name);
			m_Writer.WriteString(text);
			m_Writer.WriteEndElement();
		}

		/// <summary>
		/// データを書く
		/// </summary>
		/// <param name="info">書き込む設定</param>
		public void WriteXmlText(ConfigInfo info)
		{
			// Enums are written as member names such as "FIRST", and the bool as "True" or
			// "False". These are the forms ConfigReader parses back.
			m_Writer.WriteStartElement(Const.XML_CONFIG_ELEMENT);
			this.WriteElement(Const.XML_TITLE, info.Title);
			this.WriteElement(Const.XML_ADD_POINT, info.AddPoint.ToString());
			this.WriteElement(Const.XML_ACT_FILE, info.ActionFile.ToString());
			this.WriteElement(Const.XML_ACT_FOLDER, info.ActionFolder.ToString());
			this.WriteElement(Const.XML_FORM_DATE, info.FormDate);
			this.WriteElement(Const.XML_KIND_DATE, info.KindDate.ToString());
			this.WriteElement(Const.XML_RENEW_DATE, info.FlgRenewDate.ToString());
			m_Writer.WriteEndElement();
		}
	}
}
