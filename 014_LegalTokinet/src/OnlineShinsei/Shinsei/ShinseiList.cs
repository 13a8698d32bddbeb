/*
 * Keeps per-type, per-month lists of online applications, each saved as list.xml under
 * dataFolder/type/hash, and caches them in memory. GetShinseiDicUnits hands out a cached month
 * dictionary, which is reloaded whenever the file's write time changes. For Set, SetOLShinseiUnit
 * first writes the unit's own XML. Set and Delete then wait for the month's lock from the shared
 * context, edit the cached dictionary and rewrite list.xml. RemakeListData rebuilds a month's list
 * by scanning its GUID-named subfolders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows;
using Legal.UI.Util.PleaseWait;
using Legal.Util;

namespace Legal.Tokinet.OnlineShinsei.Shinsei
{
    public class ShinseiList
    {
        private readonly string _dataFolder;

        /// <summary>
        /// There is one cache per supported type, keyed by month hash. Each month is created on
        /// first request and kept for the life of this object.
        /// </summary>
        private Dictionary<string, oneMonthList> dicOtsugou = new Dictionary<string, oneMonthList>();
        private Dictionary<string, oneMonthList> dicKyoutaku = new Dictionary<string, oneMonthList>();
        private Dictionary<string, oneMonthList> dicSKouken = new Dictionary<string, oneMonthList>();

	    public ShinseiList(string dataFolder)
	    {
	        this._dataFolder = dataFolder;

	        //Otusgouフォルダ→Otsugouフォルダ
	        string folderOold = Path.Combine(this._dataFolder, "Otusgou");
	        // The old folder is moved only when the new one does not exist yet, so no data is
	        // merged or overwritten. A failed move is ignored and the old folder stays where it
	        // is.
	        string folderNew = Path.Combine(this._dataFolder, OLShinseiType.Otsugou.ToString());
	        if (Directory.Exists(folderOold) && !Directory.Exists(folderNew))
	        {
	            try
	            {
	                Directory.Move(folderOold, folderNew);
	            }
	            catch {}
	        }
	    }

        #region 一覧リストの保存（再作成）

        /// <summary>
        /// Returns false only when hash+"01" is not a parsable date or an exception occurs. A
        /// missing month folder counts as success and leaves list.xml untouched. pw must not be
        /// null, since its Message and Status report progress.
        /// </summary>
        public bool RemakeListData( OLShinseiType type, string hash, PleaseWaitProgress pw)
        {
            var ret = false;
            string ankenFolder = GetListPath(this._dataFolder, type, hash);
            // hash is in yyyyMM form, so appending "01" gives the first day of that month. This
            // date is passed to every OLShinseiUnit built below.
            DateTime? firstDate = DateTimeUtility.GetDateTimeFromSimpleDateString(hash + "01");
            if (firstDate != null)
            {
                try
                {
                    pw.Message = "フォルダ確認中．．．";
                    if (Directory.Exists(ankenFolder))
                    {
                        List<OLShinseiUnit> units = new List<OLShinseiUnit>();
                        foreach (string folder in Directory.GetDirectories(ankenFolder))
                        {
                            string name = Path.GetFileName(folder);
                            pw.Status = name;

                            // A GUID written as hex digits without hyphens is 32 characters long,
                            // so only names of that length are tried.
                            if (!string.IsNullOrEmpty(name) && !name.StartsWith("_") && name.Length == 32)
                            {
                                //enum値名のフォルダは無視
                                //GUID文字列と判定できないフォルダも無視
                                try
                                {
                                    //IDにフォルダ名を当てる
                                    Guid id = Guid.Empty;
                                    // A name that does not parse as a GUID leaves id empty, and
                                    // that folder is skipped without being deleted.
                                    try { id = new Guid(name); }
                                    catch { }
                                    if (id != Guid.Empty)
                                    {
                                        OLShinseiUnit unit = new OLShinseiUnit(id, type, firstDate.Value);
                                        if (unit.SyoriStatus == OLShinseiSyoriStatus.None)
                                        {
                                            //OLShinseiUnit.xmlが作成されていない場合は、この案件フォルダは無効なので削除
                                            unit.DeleteAnkenFolder();
                                        }
                                        else
                                        {
                                            units.Add(unit);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error in one folder is shown, and the scan continues with
                                    // the next folder.
                                    MessageBox.Show(ex.Message);
                                }
                            }
                        }
                        pw.Message = "一覧保存中．．．";
                        pw.Status = pw.Message;
                        // The rebuilt list, ordered by TourokuBi, replaces list.xml entirely.
                        SaveShinseiUnits(units.OrderBy(unit => unit.TourokuBi), type, hash);
                    }
                    ret = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Returns the cached dictionary itself, so a caller's edits stay in memory until the
        /// file's write time changes. Any other type gets a fresh empty dictionary that is neither
        /// cached nor saved.
        /// </summary>
        public Dictionary<Guid, OLShinseiUnit> GetShinseiDicUnits(OLShinseiType type, string hash)
        {
            Dictionary<string, oneMonthList> dic = null;
            switch (type)
            {
                case OLShinseiType.Otsugou:
                    dic = dicOtsugou;
                    break;
                case OLShinseiType.Kyoutaku:
                    dic = dicKyoutaku;
                    break;
                case OLShinseiType.SKouken:
                    dic = dicSKouken;
                    break;
                default:
                    return new Dictionary<Guid, OLShinseiUnit>();
            }

            oneMonthList list = dic.ContainsKey(hash) ? dic[hash] : null;
            if (list == null)
            {
                list = new oneMonthList(_dataFolder, type, hash);
                dic[hash] = list;
            }
            return list.GetDicUnits();
        }

        public bool SetOLShinseiUnit(OLShinseiUnit unit)
        {
            return ModifyOLShinseiUnit(unit, ModifyMode.Set);
        }

        public bool DelOLShinseiUnit(OLShinseiUnit unit)
        {
            return ModifyOLShinseiUnit(unit, ModifyMode.Delete);
        }

        private bool ModifyOLShinseiUnit(OLShinseiUnit unit, ModifyMode mode)
        {
            // The lock comes from the shared context in OLShinseiIchiranUtility.Instance, which
            // must be set up before any Set or Delete.
            ShinseiLock shinseiLock = OLShinseiIchiranUtility.Instance.Ctx.ShinseiLock;
            OLShinseiLock lockObj = null;

            if (mode == ModifyMode.Set)
            {
                // The unit's own file is written before waiting for the lock, so it is updated
                // even while the month list is still blocked.
                SaveShinseiUnit(unit);
            }

            // The yyyyMM format matches the month folders, so a unit is filed under the month of
            // its TourokuBi.
            string hash = unit.TourokuBi.ToString("yyyyMM");

            // Polls every 10 ms, with no time limit, until GetLockList returns a lock object whose
            // IsLocked is true.
            while ((lockObj = shinseiLock.GetLockList(unit.ShinseiType, hash)) == null || !lockObj.IsLocked)
            {
                System.Threading.Thread.Sleep(10);
            }
            // The lock object is disposed when the block ends, even if loading or saving throws.
            using (var lock2 = lockObj)
            {
                // The dictionary is read only after the lock is held, so it reflects any list.xml
                // saved by another process in the meantime.
                Dictionary<Guid, OLShinseiUnit> dic = GetShinseiDicUnits(unit.ShinseiType, hash);
                if (mode == ModifyMode.Set)
                {
                    //現在のDictionaryをリストアップデートして、メモリ上のリストを作成
                    dic[unit.ID] = unit;
                }
                else
                {
                    dic.Remove(unit.ID);
                }
                // Saving changes list.xml's write time, so the next GetShinseiDicUnits reloads
                // this month from disk.
                SaveShinseiUnits(dic.Values.ToArray(), unit.ShinseiType, hash);
            }
            // Always returns true; failures surface as exceptions.
            return true;
        }

        private void SaveShinseiUnit(OLShinseiUnit unit)
        {
            XElement xroot = new XElement("OLShinseiUnitRoot", new XAttribute("ver", "20121224"), unit.ToXElement());

            string pathname = Path.Combine(unit.AnkenFolder, @"OLShinseiUnit.xml");
            xroot.Save(pathname);
        }

        private void SaveShinseiUnits(IEnumerable<OLShinseiUnit> units, OLShinseiType type, string hash)
        {
            // The root is named after the type and holds an OLShinseiUnits element, the shape that
            // GetUnits reads back.
            XElement xroot = new XElement(type.ToString() 
                                        , new XAttribute("ver", "20121224")
                                        , new XElement("OLShinseiUnits"
                                            , units.Select(unit => unit.ToXElement())));

            string path = Path.Combine(_dataFolder, type.ToString());
            // With an empty hash, the list goes directly under the type folder.
            if (!string.IsNullOrEmpty(hash))
            {
                path = Path.Combine(path, hash);
            }
            try
            {
                // A failure to create the folder is ignored here; the Save below then reports it.
                Directory.CreateDirectory(path);
            }
            catch
            {
            }

            string pathname = Path.Combine(path, "list.xml");
            // Retries every 10 ms while the file is in use by another process (sharing or lock
            // violation); any other save error is thrown to the caller.
            while (true)
            {
                try
                {
                    xroot.Save(pathname);
                }
                catch (IOException ex)
                {
                    // The low 16 bits of the HRESULT hold the Win32 error code being checked.
                    int code = System.Runtime.InteropServices.Marshal.GetHRForException(ex) & 0xFFFF;
                    if (code != 32 && code != 33)
                    {
                        throw;
                    }
                    System.Threading.Thread.Sleep(10);
                    continue;
                }
                break;
            }
        }


        private enum ModifyMode
        {
            Set,
            Delete
        }

        /// <summary>
        /// Builds the month folder path dataFolder/type/hash. RemakeListData scans this folder, and
        /// oneMonthList reads list.xml inside it.
        /// </summary>
        public static string GetListPath(string dataFolder, OLShinseiType type, string hash)
        {
            string ret = Path.Combine(dataFolder, type.ToString());
            return Path.Combine(ret, hash);
        }

        public static string GetListPathName(string dataFolder, OLShinseiType type, string hash)
        {
            return Path.Combine(GetListPath(dataFolder, type, hash), "list.xml");
        }

        /// <summary>
        /// Caches one month of one type and reloads it from list.xml whenever the file's last write
        /// time differs from the time of the last load.
        /// </summary>
        private class oneMonthList
        {
            private string _listPath;
            private Dictionary<Guid, OLShinseiUnit> _DicUnits;

            public OLShinseiType OLShinseiType { get; private set; }
            public string Hash { get; private set; }
            public DateTime RenewTime { get; private set; }

            public oneMonthList(string dataFolder, OLShinseiType type, string hash)
            {
                this.OLShinseiType = type;
                this.Hash = hash;
                this._listPath = GetListPathName(dataFolder, type, hash);
                // Starting at MinValue means the first readable timestamp forces a load.
                this.RenewTime = DateTime.MinValue;
            }

            public Dictionary<Guid, OLShinseiUnit> GetDicUnits()
            {
                this.ListRenew();
                return this._DicUnits;
            }

            private bool ListRenew()
            {
                DateTime renewTime = DateTime.MinValue;
                try
                {
                    renewTime = File.GetLastWriteTime(this._listPath);
                }
                catch { }
                // If the time cannot be read, it stays MinValue, equal to the initial RenewTime.
                // No load happens then, and only an empty dictionary is created on the first call.
                if (renewTime.Equals(this.RenewTime))
                {
                    if (this._DicUnits == null)
                    {
                        //リストに初めてアクセス時
                        this._DicUnits = new Dictionary<Guid, OLShinseiUnit>();
                    }
                    return false;
                }
                this.RenewTime = renewTime;

                // A new dictionary replaces the old one, so dictionaries handed out earlier no
                // longer follow the file.
                this._DicUnits = GetUnits();

                return true;
            }

            private Dictionary<Guid, OLShinseiUnit> GetUnits()
            {
                Dictionary<Guid, OLShinseiUnit> dic = new Dictionary<Guid, OLShinseiUnit>();
                if (File.Exists(this._listPath))
                {
                    // Retries every 10 ms while the file fails to load or parse, which also covers
                    // reading while another writer is saving; a list that still fails after about
                    // a second is broken, and its error is thrown to the caller.
                    int tries = 0;
                    while (true)
                    {
                        try
                        {
                            XDocument xdoc = XDocument.Load(this._listPath);
                            if (xdoc != null)
                            {
                                // A missing OLShinseiUnits element throws here and is retried like
                                // a read error.
                                foreach (XElement xelem in xdoc.Root.Element("OLShinseiUnits").Elements("OLShinseiUnit"))
                                {
                                    OLShinseiUnit unit = new OLShinseiUnit(xelem);
                                    // Duplicate IDs keep the last element. A retry after a partial
                                    // read overwrites the entries it already added.
                                    dic[unit.ID] = unit;
                                }
                            }
                        }
                        catch
                        {
                            if (++tries >= 100)
                            {
                                throw;
                            }
                            System.Threading.Thread.Sleep(10);
                            continue;
                        }
                        break;
                    }
                }
                return dic;
            }
        }
    }
}
