/*
 * Keeps online-application user IDs, passwords, a hidden flag and a memo as one XML document,
 * stored as a file token inside the tokinet folder of a PKI key safe. Every read goes through
 * LoadShinseisyaSafeDocument, which opens the safe, finds the idpassword.xml token and parses it;
 * the lookups then scan its Item elements. AddTokinetShinseiUserID reads the current list, drops
 * any entry with the same ID and rebuilds the whole document. It then replaces the old token with
 * the new one. Key-safe failures surface as TokinetShinseiUserSafeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using Legal.Util;
using Legal.Util.LXml;
using Legal.LibComWrapper.PKI;
using Legal.G2Bridge.G2ENV;

namespace Legal.G2Bridge.Tokinet.DataModel
{
  /// <summary>
  /// 登記・供託オンライン申請システム利用申請者のセーフ
  /// </summary>
  public static class TokinetShinseiUserSafe
  {
    /// <summary>
    /// セーフファイルのパス
    /// </summary>
    public static String TokinetShinseiUserSafeFile
    {
      // Expands the $(UsrDataDir) symbol through SymbolMap, so the location follows that map's
      // setting.
      get { return G2ENV.SymbolMap.Instance.GetEvalString(@"$(UsrDataDir)Safe\tokinet"); }
    }

    /// <summary>
    /// ユーザＩＤに対応するユーザＩＤパスワード
    /// </summary>
    /// <param name="userName">ユーザＩＤ</param>
    /// <returns>ユーザＩＤパスワード</returns>
    public static String GetShinseiUserPassword(String userName)
    {
      // Both the given name and every stored id are trimmed before an ordinal, case-sensitive
      // compare, so " abc " finds "abc" but not "ABC". A null name throws here.
      userName = userName.Trim();
      XmlDocument doc = LoadShinseisyaSafeDocument();
      foreach (XmlElement item in doc.GetElementsByTagName("Item"))
      {
        String id = item.GetAttribute("id");

        if (!String.IsNullOrEmpty(id) && id.Trim().Equals(userName))
        {
          return item.GetAttribute("password");
        }
      }
      // Reached when no Item matches; a failure to open the safe has already surfaced as
      // TokinetShinseiUserSafeException.
      throw new TokinetShinseiUserNotFoundException(userName);
    }

    public static void GetLastShinseiUserPassword(out string userName, out string password)
    {
      try
      {
        XmlDocument doc = LoadShinseisyaSafeDocument();
        // Picks the last Item in document order whose hidden attribute is exactly 0. Saving
        // appends the newest entry at the end, so this is the most recently saved such ID.
        XmlElement item = doc.SelectSingleNode("//Item[@hidden=\"0\"][last()]") as XmlElement;
        userName = item.GetAttribute("id");
        password = item.GetAttribute("password");
      }
      catch
      {
        // Any failure, including no matching Item or an unreadable safe, becomes this one
        // exception.
        throw new Exception("申請者IDが登録されていません");
      }
    }

    /// <summary>
    /// セーフに保存したユーザＩＤを取得する
    /// </summary>
    /// <returns>セーフに保存したユーザＩＤの配列</returns>
    public static TokinetShinseiUserID[] GetShinseisyaIDsALL()
    {
      return GetShinseisyaIDsALL(false);
    }

    /// <summary>
    /// セーフに保存したユーザＩＤを取得する（読込失敗時に例外を送出するか指定）
    /// </summary>
    private static TokinetShinseiUserID[] GetShinseisyaIDsALL(bool throwOnError)
    {
      List<TokinetShinseiUserID> llists = new List<TokinetShinseiUserID>();
      try
      {
        XmlDocument doc = LoadShinseisyaSafeDocument();
        foreach (XmlElement item in doc.GetElementsByTagName("Item"))
        {
          if (!String.IsNullOrEmpty(item.GetAttribute("id")))
          {
            TokinetShinseiUserID sid = new TokinetShinseiUserID();
            sid.id = item.GetAttribute("id");
            sid.password = item.GetAttribute("password") ?? string.Empty;
            // Any value other than exactly "0", including a missing attribute, reads as hidden.
            sid.hidden = item.GetAttribute("hidden") != "0";
            try
            {
              // A missing Memo element throws inside this try and leaves Memo null.
              sid.Memo = item.SelectSingleNode("Memo").InnerText;
            }
            catch { }
            llists.Add(sid);
          }
        }
      }
      catch
      {
        // When errors are not rethrown, the entries read so far are returned; that is an empty
        // array when the safe could not be opened.
        if (throwOnError) throw;
      }
      return llists.ToArray();
    }

    /// <summary>
    /// 申請ＩＤをセーフに保存する
    /// </summary>
    /// <returns>true:保存成功。false:保存失敗。</returns>
    public static bool AddTokinetShinseiUserID(TokinetShinseiUserID sid)
    {
      if (sid == null || string.IsNullOrEmpty(sid.id)) return false;

      // Load errors are rethrown only when the safe file exists. With no file yet, the empty list
      // lets the first save create the safe.
      TokinetShinseiUserID[] sidALL = GetShinseisyaIDsALL(File.Exists(TokinetShinseiUserSafeFile));
      List<TokinetShinseiUserID> llists;
      if (sidALL != null)
      {
        llists = new List<TokinetShinseiUserID>(sidALL);
        //check it exists or not
        for (int i = llists.Count() - 1; i >= 0; i--)
        {
          // Walking backward lets RemoveAt drop every entry with the same id (case-sensitive)
          // without skipping any; the new entry is then appended last.
          var s1 = llists[i];
          if (string.Equals(s1.id, sid.id))
          {
            llists.RemoveAt(i);
          }
        }
      }
      else
      {
        llists = new List<TokinetShinseiUserID>();
      }
      llists.Add(sid);

      // The whole document is rebuilt from the merged list rather than edited, so the saved token
      // holds the full current set.
      XmlDocument dNeo = new XmlDocument();
      dNeo.AppendChild(dNeo.CreateXmlDeclaration("1.0", null, null));
      XmlElement xmlIDPassword = dNeo.CreateElement("IDPassword");
      dNeo.AppendChild(xmlIDPassword);
      foreach (var item in llists)
      {
        XmlElement xmlItem = xmlIDPassword.AppendNewChildElement("Item");
        xmlItem.SetAttribute("id", item.id);
        xmlItem.SetAttribute("password", item.password);
        xmlItem.SetAttribute("hidden", item.hidden ? "1" : "0");
        xmlItem.AppendNewChildElement("Memo", item.Memo);
      }

      try
      {
        string safeFile = TokinetShinseiUserSafeFile;
        using (PkiKeySafeMgr keysafeMgr = PkiKeySafeMgr.Instance)
        {
          bool hasFile = File.Exists(safeFile);
          // The create flag is set only when the safe file does not exist yet.
          using (PkiKeySafe keySafe = keysafeMgr.openKeySafeEz(!hasFile, safeFile, "KEYSAFE_USER_PLACEHOLDER", "KEYSAFE_PASSWORD_PLACEHOLDER", IntPtr.Zero))
          {
            var keySafeFolder = keySafe.findKeySafeFolderByName("tokinet");
            if (keySafeFolder == null)
            {
              keySafeFolder = keySafe.openKeySafeFolder("tokinet");
            }
            using (keySafeFolder)
            {
              // In an existing safe, the first idpassword.xml token found is destroyed before the
              // new one is added.
              if (hasFile)
              {
                //delete others exists
                using (var datas = keySafeFolder.getEnumDataToken())
                {
                  if (datas != null)
                  {
                    while (!datas.isEndData())
                    {
                      if ("idpassword".Equals(datas.getNVStr("Title"), StringComparison.OrdinalIgnoreCase)
                        && "xml".Equals(datas.getNVStr("Ext"), StringComparison.OrdinalIgnoreCase)
                        )
                      {
                        using (var data1 = datas.getData())
                        {
                          data1.destroy();
                        }
                        break;
                      }
                      datas.nextData();
                    }
                  }
                }
              }

              //save new
              string savefPath = Path.Combine(Path.GetTempPath(), "Legal");
              Directory.CreateDirectory(savefPath);
              // The file is named idpassword.xml to match the Title and Ext the loader searches
              // for. The finally block deletes it even when adding the token fails.
              savefPath = Path.Combine(savefPath, "idpassword.xml");
              dNeo.Save(savefPath);
              try
              {
                keySafeFolder.addFileDataToken(savefPath, IntPtr.Zero);
              }
              finally
              {
                System.IO.File.Delete(savefPath);
              }
            }
          }
        }
      }
      catch (Exception exp)
      {
        throw new TokinetShinseiUserSafeException("オンライン申請利用者電子金庫アクセスエラー", exp);
      }
      return true;
    }

    private static XmlDocument LoadShinseisyaSafeDocument()
    {
      try
      {
        String safeFile = TokinetShinseiUserSafeFile;
        using (PkiKeySafeMgr keysafeMgr = PkiKeySafeMgr.Instance)
        {
          using (PkiKeySafe keySafe = keysafeMgr.openKeySafeEz(false, safeFile, "KEYSAFE_USER_PLACEHOLDER", "KEYSAFE_PASSWORD_PLACEHOLDER", IntPtr.Zero))
          {
            using (var keySafeFolder = keySafe.findKeySafeFolderByName("tokinet"))
            {
              using (var datas = keySafeFolder.getEnumDataToken())
              {
                if (datas != null)
                {
                  while (!datas.isEndData())
                  {
                    if ("idpassword".Equals(datas.getNVStr("Title"), StringComparison.OrdinalIgnoreCase)
                      && "xml".Equals(datas.getNVStr("Ext"), StringComparison.OrdinalIgnoreCase)
                      )
                    {
                      using (var data1 = datas.getData())
                      {
                        // A matching token that is not a file type is skipped, and the scan moves
                        // on to the next token.
                        if (data1.getDataTokenType() == (uint)PkiFileType.DTO_FILE)
                        {
                          byte[] b = data1.exportTo();
                          using (MemoryStream ms = new MemoryStream(b))
                          {
                            XmlDocument d = new XmlDocument();
                            d.Load(ms);
                            return d;
                          }
                        }
                      }
                    }
                    datas.nextData();
                  }
                }
              }
            }
          }
        }
        // Reached when the folder holds no matching file token; this failure and every other one
        // are wrapped below.
        throw new Exception("利用者情報XMLへアクセスできませんでした");
      }
      catch (Exception sexp)
      {
        throw new TokinetShinseiUserSafeException("オンライン申請利用者電子金庫アクセスエラー", sexp);
      }
    }
  }
}
