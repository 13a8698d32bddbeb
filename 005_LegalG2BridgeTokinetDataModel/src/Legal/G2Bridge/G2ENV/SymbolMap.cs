/*
 * Builds a case-insensitive table of path symbols and expands $(name) references in strings;
 * ProfileUtil reads and writes INI sections through the Win32 profile API. SymbolMap is a lazily
 * created singleton whose constructor fills the table in a fixed order. First come environment
 * defaults, then the SymbolMap section of the boot file found through the registration data file,
 * then three add-in INI files whose paths are expanded with the symbols already loaded. Later
 * loads overwrite earlier keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.G2Bridge.G2ENV
{
    internal class SymbolMap
    {
        private static SymbolMap _instance = null;
        Dictionary<string, String> _map = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
        private string _appid;
        private string _kitmanifestappid;

        /// <summary>
        /// The order matters: the add-in paths use LglOrgFilesDir, LglDataRootDir and LglLcRootDir,
        /// which exist only after the boot file's symbols are loaded. An unknown symbol expands to
        /// an empty string.
        /// </summary>
        SymbolMap()
        {
            //デフォルトシンボルの設定
            SetDefaultSymbol();
            //起動情報シンボルの設定
            SetBootInfoSymbol();
            //アドインシンボルの設定
            SetAddinSymbols(@"$(LglOrgFilesDir)SysData\System\AddinSymbols.ini");
            SetAddinSymbols(@"$(LglDataRootDir)SysConfig\System\AddinSymbols.ini");
            SetAddinSymbols(@"$(LglLcRootDir)ClientConfig\System\AddinSymbols.ini");

            //文字列評価
            this.GetEvalString("$(UsrAppData)");
        }

        public static SymbolMap Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SymbolMap();
                }
                return _instance;
            }
        }
        /// <summary>
        /// Unknown keys yield an empty string, which GetEvalString relies on to drop references it
        /// cannot resolve.
        /// </summary>
        private string GetKeyValue(string key)
        {
            if (_map.Keys.Contains(key))
            {
                return _map[key];
            }
            return string.Empty;
        }

        public string GetAppID()
        {
            // Only the four listed manifest IDs set a value. For any other ID the field stays
            // null, that null is returned, and the mapping is tried again on the next call.
            if (string.IsNullOrEmpty(this._appid))
            {
                string kitAppId = GetKitManifestAppID();

                switch (kitAppId.ToUpper())
                {
                    case "LTAPPS":
                        _appid = "TIKARA";
                        break;
                    case "LTSAPPS":
                        _appid = "AKIRA";
                        break;
                    case "LTSPAPPS":
                        _appid = "AKIRA";
                        break;
                    case "LTMAPPS":
                        _appid = "MAMORU";
                        break;
                }
            }
            return this._appid;
        }

        public string GetKitManifestAppID()
        {
            // The value is cached after the first non-empty read. The manifest must sit beside the
            // entry assembly and have an AppId element under its root.
            if (string.IsNullOrEmpty(this._kitmanifestappid))
            {
                Assembly a = Assembly.GetEntryAssembly();
                string startfolder = a.Location;

                // マニフェストファイルのパス
                string manifestPath = Path.Combine(Path.GetDirectoryName(startfolder), "KitManifest.xml");

                using (StreamReader sr = new StreamReader(manifestPath))
                {
                    XDocument doc = XDocument.Load(sr);
                    _kitmanifestappid = doc.Root.Element("AppId").Value;
                }
            }
            return this._kitmanifestappid;
        }

        public static Version GetCurrentKitDataStoreVersion()
        {
            // Any failure, including a missing file or version text that cannot be parsed, returns
            // an empty Version (0.0).
            try
            {
                Assembly a = Assembly.GetEntryAssembly();
                string startfolder = a.Location;

                // マニフェストファイルのパス
                string manifestPath = Path.Combine(Path.GetDirectoryName(startfolder), "KitManifest.xml");

                XElement manifest = XElement.Load(manifestPath);

                // 書込先データディレクトリの情報を取得
                string verstr = manifest.GetStringValue("DataStoreVersion");
                return new Version(verstr);
            }
            catch { return new Version(); }
        }
        private string GetSystemDrive()
        {
            string windir = Environment.GetFolderPath(Environment.SpecialFolder.System);
            return Path.GetPathRoot(windir);
        }
        private string GetRegDataPath()
        {
            // For example, with system drive C:\ and app ID TIKARA this gives
            // C:\Legal\RegData\TIKARA\LglRegData.ini.
            string file = @"Legal\RegData\" + GetAppID() + @"\LglRegData.ini";
            return Path.Combine(GetSystemDrive(), file);
        }

        private void SetDefaultSymbol()
        {
            _map["WinDir"] = Environment.GetEnvironmentVariable("windir");
            _map["WinSysDir"] = Environment.SystemDirectory;
            _map["WinTempDir"] = Path.GetTempPath();
            _map["ComputerName"] = Environment.MachineName;
            _map["MyDocuments"] = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            _map["UserName"] = Environment.UserName;
            _map["ApplicationData"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            _map["ProgramFiles"] = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            // WinProfile
            string winprofile = string.Empty;
            // Major version 6 or later uses a Legal\WinProfile folder under the roaming
            // application data; older versions use the Windows directory.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                winprofile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Legal\WinProfile");
            }
            else
            {
                winprofile = _map["WinDir"].ToString();
            }
            // Ensures the value ends in a backslash; for example, C:\Windows becomes C:\Windows\.
            if (!String.IsNullOrEmpty(winprofile) && winprofile.Substring(winprofile.Length - 1) != @"\")
            {
                winprofile += @"\";
            }
            _map["WinProfile"] = winprofile;
        }

        private void SetBootInfoSymbol()
        {
            //レジキットプロファイルのパス取得
            Dictionary<string, string> listDic = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            // SysBootFile must be present in the BootInfo section, otherwise the indexer below
            // throws KeyNotFoundException.
            ProfileUtil.LoadProfile(GetRegDataPath(), "BootInfo", listDic);

            //起動情報の取得
            ProfileUtil.LoadProfile(listDic["SysBootFile"].ToString(), "SymbolMap", _map);
        }

        private void SetAddinSymbols(string addinMapPath)
        {
            // LoadProfile skips missing add-in files, and any keys they contain overwrite existing
            // ones.
            ProfileUtil.LoadProfile(GetEvalString(addinMapPath), "SymbolMap", _map);
        }

        public String GetEvalString(String source)
        {
            String ret = source;
            int beg;
            int end;
            // Each pass replaces the first $(...) with its value and rescans from the start, so
            // values that themselves contain $(...) are expanded too. With WinDir = C:\Windows and
            // X unknown, "$(WinDir)\a$(X)b" becomes "C:\Windows\ab". An unclosed "$(" stops the
            // loop and leaves the rest unchanged.
            while ((beg = ret.IndexOf("$(", 0)) >= 0)
            {
                if ((end = ret.IndexOf(")", beg + 1)) >= 0)
                {
                    ret = ret.Substring(0, beg) + GetKeyValue(ret.Substring(beg + 2, end - beg - 2)) + ret.Substring(end + 1);
                }
                else
                {
                    break;
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// プロファイルの読み込みを行う
    /// </summary>
    public static class ProfileUtil
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi)]
        static extern uint GetPrivateProfileStringByByteArray(string lpAppName, string lpKeyName, string lpDefault, byte[] lpReturnedString, uint nSize, string lpFileName);

        [DllImport("KERNEL32.DLL", CharSet = CharSet.Auto)]
        static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("KERNEL32.DLL", CharSet = CharSet.Auto)]
        public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// Copies the INI to a uniquely named file under the temp Legal\G2Bridge\Work folder,
        /// creating the folder if needed; the profile calls then read this copy.
        /// </summary>
        private static string createWorkFile(string srcfile)
        {
            string workFolder = Path.Combine(System.IO.Path.GetTempPath(), @"Legal\G2Bridge\Work");

            if (!Directory.Exists(workFolder))
            {
                Directory.CreateDirectory(workFolder);
            }
            string tempFile = Path.Combine(workFolder, Guid.NewGuid().ToString());
            File.Copy(srcfile, tempFile);
            return tempFile;
        }
        /// <summary>
        /// Reads through the Dictionary overload so keys are handled the same way, then copies them
        /// into the Hashtable, overwriting any matching keys.
        /// </summary>
        public static void LoadProfile(string filepath, string section, Hashtable htable)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            ProfileUtil.LoadProfile(filepath, section, dic);

            foreach (string key in dic.Keys)
            {
                htable[key] = dic[key];
            }
        }

        public static void LoadProfile(string filepath, string section, Dictionary<string, string> map)
        {
            // A missing file leaves map unchanged. Otherwise every key of the section is written
            // into map, replacing existing values.
            if (File.Exists(filepath))
            {
                //ここで、workfolderにコピーする。
                string actfilepath = createWorkFile(filepath);

                //フルバイト数をひっぱってくる。
                byte[] buf = new byte[1024];
                // With a null key name, the call fills buf with the section's key names in the
                // ANSI code page, each ended by a zero byte; the list is limited by the 1024-byte
                // buffer.
                uint bytes = GetPrivateProfileStringByByteArray(section, null, "", buf, (uint)buf.Length, actfilepath);

                if (bytes > 0)
                {
                    //byte配列から文字列への変換
                    string[] keys = (System.Text.Encoding.Default.GetString(buf, 0, (int)(bytes - 1))).Split('\0');

                    //keyに対するvalueをひっぱってくる
                    foreach (string key in keys)
                    {
                        StringBuilder stb = new StringBuilder(1024);
                        // Each value is read from the copy, up to the builder's capacity of 1024
                        // characters.
                        GetPrivateProfileString(section, key, "", stb, (uint)stb.Capacity, actfilepath);
                        map[key] = stb.ToString();
                    }
                }

                //コピーしてきた、一時ファイルを削除
                File.Delete(actfilepath);
            }
        }

        public static void WriteProfile(string filepath, string section, string name, string value)
        {
            // Writes to the given file itself, not to a work copy, and only when that file already
            // exists.
            if ((File.Exists(filepath)))
            {
                // 書き込み
                WritePrivateProfileString(section, name, value, filepath);
            }
        }
    }
}
