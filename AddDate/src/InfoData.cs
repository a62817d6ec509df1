/*
 * Works out the new full path for a file or folder by adding a formatted date to its name, at the
 * front or the end as the config says. The constructor reads the path's kind, picks and formats
 * the date, builds the new name and puts it in the same parent folder, so all three properties are
 * fixed once it returns. In renew mode, a date-shaped run of digits already at that end of the
 * name is overwritten instead of a second date being added.
 */
using System;
using System.IO;
using ClassLibrary;

namespace AddDate {
  public enum ETypeData {
    FILE,
    FOLDER,
    NOTHING
  }

  public class InfoData {
    private ETypeData m_type;
    private string    m_orgFullName;
    private string    m_newFullName;

    public ETypeData Type {
      get { return m_type;        }
    }
    public string OrgFullName {
      get { return m_orgFullName; }
    }
    public string NewFullName {
      get { return m_newFullName; }
    }

    public InfoData(string orgFullName, ConfigInfo config) {
      m_orgFullName = orgFullName;
      m_type = GetTypeData(orgFullName);

      // If FormDate is not a valid DateTime format, the format text itself is added as written.
      string addString;
      try {
        addString = GetDateTime(config.KindDate, orgFullName).ToString(config.FormDate);
      }catch(FormatException) {
        addString = config.FormDate;
      }

      string newName;
      switch(config.AddPoint) {
      case EAddPoint.FIRST:
        newName = GetNewName_First(addString, orgFullName, config.FlgRenewDate);
        break;
      case EAddPoint.END:
        newName = GetNewName_End(addString, orgFullName, config.FlgRenewDate);
        break;
      default:
        throw new ArgumentOutOfRangeException("AddPoint", "「付与する位置」が設定範囲外になっています");
      }
      m_newFullName = Path.Combine(Directory.GetParent(orgFullName).ToString(), newName);
    }

    /// <summary>
    /// FILE is checked first, so a path that is neither a file nor a folder gives NOTHING.
    /// </summary>
    private ETypeData GetTypeData(string orgFullName) {
      ETypeData type;
      if(File.Exists(orgFullName)) {
        type = ETypeData.FILE;
      }else if(Directory.Exists(orgFullName)) {
        type = ETypeData.FOLDER;
      }else {
        type = ETypeData.NOTHING;
      }
      return type;
    }

    private DateTime GetDateTime(EKindDate kind, string orgFullName) {
      DateTime addDate = new DateTime();
      switch(kind) {
      case EKindDate.NOW:
        addDate = DateTime.Now;
        break;
      case EKindDate.UPDATE:
        addDate = File.GetLastWriteTime(orgFullName);
        break;
      case EKindDate.CREATION:
        addDate = File.GetCreationTime(orgFullName);
        break;
      default:
        throw new ArgumentOutOfRangeException("kind", "「付与する日時」が設定範囲外になっています");
      }
      return addDate;
    }

    private bool IsAsciiDigit(char c) {
      return '0' <= c && c <= '9';
    }

    /// <summary>
    /// In renew mode, the name's leading characters are compared with addString. A mismatch is
    /// allowed only where both characters are ASCII digits, so separators must match exactly. If
    /// every position passes, that prefix is replaced. Example: addString "1234_" on "9876_a.txt"
    /// gives "1234_a.txt", but on "ab_a.txt" gives "1234_ab_a.txt".
    /// </summary>
    private string GetNewName_First(string addString, string orgFullName, bool flgRenewDate) {
      string newName = null;
      string orgFileName = Path.GetFileName(orgFullName);
      int orgFileNameLength = Path.GetFileNameWithoutExtension(orgFileName).Length;

      // The length limit uses the name without its extension, so the compared prefix never reaches
      // into the extension.
      if(flgRenewDate  && addString.Length <= orgFileNameLength) {
        int num = 0;
        for(num = 0; num < addString.Length; num++) {
          if(addString[num] != orgFileName[num]) {
            if(!IsAsciiDigit(addString[num]) || !IsAsciiDigit(orgFileName[num]))
              break;
          }
        }
        if(addString.Length == num)
          newName = addString + orgFileName.Substring(addString.Length);
      }
      if(newName == null) {
        newName = addString + orgFileName;
      }
      return newName;
    }

    /// <summary>
    /// This mirrors GetNewName_First, but it compares the last characters of the name without its
    /// extension and keeps the extension. Example: addString "_12" on "a_99.txt" gives startIndex 1
    /// and "a_12.txt", while on "a_xy.txt" it gives "a_xy_12.txt".
    /// </summary>
    private string GetNewName_End(string addString, string orgFullName, bool flgRenewDate) {
      string newName = null;
      string orgFileNameWithoutExt = Path.GetFileNameWithoutExtension(orgFullName);

      if(flgRenewDate && addString.Length <= orgFileNameWithoutExt.Length) {
        int startIndex = orgFileNameWithoutExt.Length - addString.Length;
        int num = 0;
        for(num = 0; num < addString.Length; num++) {
          if(addString[num] != orgFileNameWithoutExt[startIndex + num]) {
            if(!IsAsciiDigit(addString[num]) || !IsAsciiDigit(orgFileNameWithoutExt[startIndex + num]))
              break;
          }
        }
        if(addString.Length == num)
          newName = orgFileNameWithoutExt.Substring(0, startIndex) + addString + Path.GetExtension(orgFullName);
      }
      if(newName == null) {
        newName = orgFileNameWithoutExt + addString + Path.GetExtension(orgFullName);
      }
      return newName;
    }
  }
}
