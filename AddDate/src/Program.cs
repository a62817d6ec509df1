/*
 * Entry point: args[0] is the target path and args[1] selects which config entry to read. With
 * fewer than two arguments it exits silently. It builds an InfoData and stops if renew mode leaves
 * the name unchanged. Otherwise it renames or copies the file or folder as configured, and a path
 * of neither kind does nothing. The listed exception types end in an error box that shows the type
 * name, and other exceptions are not caught.
 */
using System;
using System.IO;
using System.Xml;
using System.Security;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using ClassLibrary;

namespace AddDate {
  class Program {
    static void Main(string[] args) {
      if(2 > args.Length)
        return;
      Exception exp = null;
      try {
        ConfigInfo config = GetConfigInfo(args[1]);
        InfoData info = new InfoData(args[0], config);
        if(AlarmArgumentErr(config, info))
          return;
        switch(info.Type) {
        case ETypeData.FILE:
          AddDate_File(config.ActionFile, info);
          break;
        case ETypeData.FOLDER:
          AddDate_Folder(config.ActionFolder, info);
          break;
        }
      }catch(DirectoryNotFoundException excep) { exp = excep;
      }catch(IOException excep) { exp = excep;
      }catch(UnauthorizedAccessException excep) { exp = excep;
      }catch(ArgumentException excep) { exp = excep;
      }catch(SecurityException excep) { exp = excep;
      }catch(NotSupportedException excep) { exp = excep;
      }finally {
        if(exp != null)
          MessageBox.Show(exp.Message, "付与失敗：" + exp.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Returns true so Main stops before touching the disk when the renewed date equals the one
    /// already in the name.
    /// </summary>
    static private bool AlarmArgumentErr(ConfigInfo config, InfoData info) {
      if(config.FlgRenewDate && (info.OrgFullName == info.NewFullName)) {
        MessageBox.Show("日時に変更がないため、\n処理をキャンセルします", Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return true;
      }
      return false;
    }

    static void AddDate_File(EActionFile action, InfoData info) {
      switch(action) {
      case EActionFile.RENAME_ONLY:
        File.Move(info.OrgFullName, info.NewFullName);
        break;
      case EActionFile.COPY:
        FileSystem.CopyFile(info.OrgFullName, info.NewFullName, UIOption.AllDialogs, UICancelOption.DoNothing);
        break;
      default:
        throw new ArgumentOutOfRangeException("action", "「付与時の動作（ファイル）」が設定範囲外になっています");
      }
    }

    static void AddDate_Folder(EActionFolder action, InfoData info) {
      switch(action) {
      case EActionFolder.RENAME_ONLY:
        Directory.Move(info.OrgFullName, info.NewFullName);
        break;
      // Only an empty folder with the new name is created, and no contents are copied.
      case EActionFolder.COPY_FOLDER_ONLY:
        Directory.CreateDirectory(info.NewFullName);
        break;
      case EActionFolder.COPY_ALL:
        FileSystem.CopyDirectory(info.OrgFullName, info.NewFullName, UIOption.AllDialogs, UICancelOption.DoNothing);
        break;
      default:
        throw new ArgumentOutOfRangeException("action", "「付与時の動作（フォルダ）」が設定範囲外になっています");
      }
    }

    /// <summary>
    /// A non-numeric index is passed on as -1. If the XML is malformed, the file is rewritten with
    /// defaults and the default-constructed ConfigInfo made at the top is returned.
    /// </summary>
    static ConfigInfo GetConfigInfo(string strReadIndex) {
      ConfigInfo config = new ConfigInfo();
      int readIndex;
      if(!int.TryParse(strReadIndex, out readIndex))
        readIndex = -1;
      try {
        using(ConfigReader reader = new ConfigReader(readIndex)) {
          config = reader.ReadXmlText();
        }
      }catch(XmlException) {
        MessageBox.Show("設定ファイルに異常があったため、\n初期値で上書きして動作します", Const.TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        ConfigWriter.CreateNewFile();
      }
      return config;
    }
  }
}
