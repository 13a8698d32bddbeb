/*
 * Wraps a locally installed client program for the download code. A lazily created single instance
 * reads the app ID and edition from SymbolMap and reads version and patch IDs from ini files.
 * Every Run overload goes through RunLglTopics, which builds the command line and an empty
 * per-command log file; callers can block, fire and forget, or get an exit event. CheckVupDownload
 * reads a version-up feed, from a fixed local file when present and otherwise from a resource
 * embedded in the assembly. It returns the first entry that matches the app ID, edition and
 * installed kit version.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Legal.Util.LXml;

namespace Legal.G2Bridge.G2ENV
{
    /// <summary>
    ///  lgltopics.exe を操作するサービスメソッド群です。
    /// </summary>
    public class LglTopicsService
    {
        /// <summary>
        /// Backing field for Instance; it is set on first access and reused after that.
        /// </summary>
        private static LglTopicsService _instance;

        #region P/Invoke
        /// <summary>
        /// 指定したファイル又はディレクトリのショートパスを取得
        /// </summary>
        /// <param name="lpszLongPath"></param>
        /// <param name="lpszShortPath"></param>
        /// <param name="cchBuffer"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern uint GetShortPathName(
                                                    [MarshalAs(UnmanagedType.LPTStr)] string lpszLongPath,
                                                    [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpszShortPath,
                                                    /*参照渡しのパラメータ*/
                                                    uint cchBuffer /*StringBuilderの領域数(wchar_t単位)*/);
        #endregion

        /// <summary>
        /// シングルトンパターン
        /// </summary>
        private LglTopicsService()
        {
        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static LglTopicsService Instance
        {
            // Creates the instance on the first read and returns the same one on later reads.
            get
            {
                if (_instance == null)
                {
                    _instance = new LglTopicsService();
                }
                return _instance;
            }
        }

        /// <summary>
        ///  AppID
        /// </summary>
        public String AppID
        {
            get
            {
                // Read from SymbolMap on every access and never cached.
                return SymbolMap.Instance.GetAppID();
            }
        }

        /// <summary>
        /// PS Applicaiton Nmae
        /// </summary>
        public String AppName
        {
            get
            {
                // Compares the upper-cased AppID. The edition check is reached only when the AppID
                // is neither of the two named values.
                if (Instance.AppID.ToUpper() == "TIKARA")
                {
                    return "“権”";
                }
                else if (Instance.AppID.ToUpper() == "MAMORU")
                {
                    return "“護”";
                }
                else if (Instance.IsBellerio)
                {
                    return "“表＋”";
                }
                else
                {
                    return "“表”";
                }
            }
        }

        /// <summary>
        ///  特別版
        /// </summary>
        public bool IsBellerio
        {
            get
            {
                // Only a kit manifest app ID of LTSPAPPS, in any letter case, counts as the
                // special edition; LTSPAPPU and every other value give false.
                string appID = SymbolMap.Instance.GetKitManifestAppID();
                switch (appID.ToUpper())
                {
                    case "LTSPAPPS":
                        return true;
                    case "LTSPAPPU":
                        return false;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// PS 表示/登記ピタゴラス verison
        /// </summary>
        public string PSVersion
        {
            get
            {
                // GetEvalString expands the $(...) symbol into a real path before the ini file is
                // read.
                return ReadVersionID(SymbolMap.Instance.GetEvalString("$(LglLcRootDir)Bin\\PSVersion.ini"));
            }
        }

        /// <summary>
        /// DataSet version
        /// </summary>
        public string DSVersion
        {
            get
            {
                return ReadVersionID(SymbolMap.Instance.GetEvalString("$(LglDataRootDir)SysConfig\\Version\\DSVersion.ini"));
            }
        }

        /// <summary>
        /// KIT version
        /// </summary>
        public string KitVersion
        {
            get
            {
                return ReadVersionID(SymbolMap.Instance.GetEvalString("$(LglDataRootDir)Kit\\KitVersion.ini"));
            }
        }

        /// <summary>
        /// Returns the ver_id value of the Version section, looked up case-insensitively through
        /// the dictionary's comparer. An empty path, a missing file or a missing key all give
        /// 0.0.0, so callers never receive null.
        /// </summary>
        private string ReadVersionID(string version_file)
        {
            if (!string.IsNullOrEmpty(version_file) && File.Exists(version_file))
            {
                Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
                ProfileUtil.LoadProfile(version_file, "Version", settings);

                if (settings.Keys.Contains("ver_id"))
                {
                    return settings["ver_id"].ToString();
                }
            }
            return "0.0.0";
        }

        /// <summary>
        /// PS PatchID
        /// </summary>
        public string PSPatchVersion
        {
            get
            {
                return ReadPatchID(SymbolMap.Instance.GetEvalString("$(LglLcRootDir)Bin\\PSVersion.ini"));
            }
        }

        /// <summary>
        /// Same lookup as ReadVersionID but for the PatchID key, defaulting to 0.
        /// </summary>
        private string ReadPatchID(string version_file)
        {
            if (!string.IsNullOrEmpty(version_file) && File.Exists(version_file))
            {
                Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
                ProfileUtil.LoadProfile(version_file, "Version", settings);

                if (settings.Keys.Contains("PatchID"))
                {
                    return settings["PatchID"].ToString();
                }
            }
            return "0";
        }

        /// <summary>
        /// LglTopics.exeのファイル名を返します。
        /// </summary>
        /// <returns></returns>
        private string GetApplicationName()
        {
            // Exact, case-sensitive comparison of AppID.
            if (this.AppID == "MAMORU")
            {
                return "Lawyer.exe";
            }
            else
            {
                return "LglTopics.exe";
            }
        }

        /// <summary>
        /// LglTopics.exeのパスを返します。
        /// </summary>
        /// <returns></returns>
        public string GetApplicationPath()
        {
            // Resolves the executable inside the Bin folder of the expanded $(LglLcRootDir).
            return SymbolMap.Instance.GetEvalString(@"$(LglLcRootDir)Bin\" + GetApplicationName());
        }

        /// <summary>
        /// $(WinTempDir)Legal\LglTopics\Loggフォルダのパスを返します
        /// </summary>
        /// <returns></returns>
        private string GetLogFolderPath()
        {
            // The log folder under the Windows temp directory is created on demand, so
            // RunLglTopics can create log files in it.
            string retStr = SymbolMap.Instance.GetEvalString("$(WinTempDir)Legal\\LglTopics\\Log");
            if (!Directory.Exists(retStr))
            {
                Directory.CreateDirectory(retStr);
            }

            return retStr;
        }

        /// <summary>
        /// PSの処理状況のAdapter機能を使用してセッションファイルを取得する
        /// </summary>
        /// <param name="seeeionpath"></param>
        public void GetSyorijokyoSession(string seeeionpath)
        {
            List<string> parameters = new List<string>();
            // The session path is wrapped in quotes so that a path with spaces stays one argument.
            parameters.Add("/SessionFile=\"" + seeeionpath + "\"");
            this.Run("GetSyorijokyoSession", parameters.ToArray());
        }

        /// <summary>
        /// PSの処理状況のAdapter機能を使用してセッションファイルを集計する
        /// </summary>
        /// <param name="seeeionpath"></param>
        public void UpdateSyorijokyo(string seeeionpath)
        {
            List<string> parameters = new List<string>();
            parameters.Add("/SessionFile=\"" + seeeionpath + "\"");
            this.Run("UpdateSyorijokyo", parameters.ToArray());
        }

        /// <summary>
        /// LglTopics.exe /SubAction /bootCmd=XXXを起動する
        /// </summary>
        /// <param name="command"></param>
        /// <param name="parameters"></param>
        public void Run(string command, string[] parameters)
        {         
            // Blocking form: returns only after the started client exits.
            Run(command, parameters, true);
        }

        /// <summary>
        /// LglTopics.exe /SubAction /bootCmd=XXXを起動する
        /// </summary>
        /// <param name="command"></param>
        /// <param name="parameters"></param>
        public void Run(string command, string[] parameters, bool waitProcess)
        {
            Process process = RunLglTopics(command, parameters);
            // Without waiting, the started Process is dropped and its exit is not observed.
            if (waitProcess)
            {
                // プロセス終了まで待機する
                process.WaitForExit();
            }
        }

        /// <summary>
        /// LglTopics.exe /SubAction /bootCmd=XXXを起動する
        /// </summary>
        /// <param name="command"></param>
        /// <param name="parameters"></param>
        public Process Run(string command, string[] parameters, EventHandler exitHandler)
        {
            Process pro = RunLglTopics(command, parameters);
            if (exitHandler != null)
            {
                // Exited fires only when EnableRaisingEvents is true. The process is returned
                // either way.
                pro.EnableRaisingEvents = true;
                pro.Exited += exitHandler;
            }
            return pro;
        }

        private Process RunLglTopics(string command, string[] parameters)
        {
            // The argument string starts with a space and each parameter is followed by one;
            // parameters {A, B} give " A B ", so the /log switch can be appended directly.
            string gparams = " ";
            if (parameters != null)
            {
                foreach (string p in parameters)
                {
                    gparams = gparams + p + " ";
                }
            }

            // exe
            string fName = this.GetApplicationPath();
            string logPath = null;

            // args
            string fArg = string.Empty;

            // With an empty command, no log file is made and the client starts with no arguments.
            if (!string.IsNullOrEmpty(command))
            {
                logPath = Path.Combine(this.GetLogFolderPath(), command + "Log.txt");
                // The log file is created empty first because GetShortPathName resolves only an
                // existing path.
                if (!File.Exists(logPath))
                {
                    Stream file = File.Create(logPath);
                    file.Close();
                }
                // Command X with parameter /SessionFile="s" gives /RunType=SubAction /bootcmd=X
                // /SessionFile="s" /log= followed by the short form of XLog.txt. A short path
                // contains no spaces, so the log argument stays one token.
                fArg = "/RunType=SubAction /bootcmd=" + command + gparams + "/log=" + GetShortPath(logPath);
            }

            // PS起動
            return Process.Start("\"" + fName + "\"", fArg);

        }


        public bool CheckVupDownload(out LglVupDownloadInfo vdi)
        {
            // vdi is always assigned, so callers may read it even when false is returned. Any
            // exception while opening or parsing the feed also yields false.
            vdi = new LglVupDownloadInfo();

            try
            {
                // A local override file takes precedence over the feed embedded in the assembly.
                if (File.Exists(@"c:\legal\VupDownloadFeed.xml"))
                {
                    using (StreamReader reader = new StreamReader(@"c:\legal\vupdownloadfeed.xml"))
                    {
                        return this.LoadVupDownloadFeed(reader.BaseStream, vdi);
                    }
                }
                else
                {
                    Assembly asm = Assembly.GetExecutingAssembly();
                    using (Stream stream = asm.GetManifestResourceStream("Legal.G2Bridge.G2ENV.VupDownloadFeed.xml"))
                    {
                        return this.LoadVupDownloadFeed(stream, vdi);
                    }
                }

            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Compares dot-separated versions part by part: numeric parts as numbers, other parts as
        /// ordinal case-insensitive text. When one version is a prefix of the other, the shorter
        /// one is smaller.
        /// </summary>
        private static int CompareKitVersion(string a, string b)
        {
            // For 2.10 against 2.9, the parts are [2,10] and [2,9]. Since 10 > 9 as numbers, 2.10
            // is the greater version, whereas a plain string comparison would say the opposite.
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Min(pa.Length, pb.Length); i++)
            {
                int na, nb;
                // Parts are compared as numbers only when both parse. Otherwise both are compared
                // as text, so "5" against "ZZZ" is negative because digits sort before letters.
                int c = int.TryParse(pa[i], out na) && int.TryParse(pb[i], out nb)
                    ? na.CompareTo(nb)
                    : string.Compare(pa[i], pb[i], StringComparison.OrdinalIgnoreCase);
                if (c != 0)
                {
                    return c;
                }
            }
            // When all shared parts are equal, the version with more parts is larger, so 2.1 is
            // less than 2.1.0.
            return pa.Length.CompareTo(pb.Length);
        }

        private bool LoadVupDownloadFeed(Stream srcStream, LglVupDownloadInfo vdi)
        {
            // The installed kit version is read once for the whole feed; it is 0.0.0 when the
            // version file is missing.
            string myKitVer = KitVersion;
            using (XmlReader xr = XmlReader.Create(srcStream))
            {
                XDocument xd = XDocument.Load(xr);
                if (xd != null)
                {
                    try
                    {
                        // If Entries or its Version attribute is absent, the exception is
                        // swallowed. IsWhatsNew and IsSubmitCheck then keep their default false
                        // unless a matching entry sets them.
                        vdi.InfomationId = xd.Root.Element("Entries").Attribute("Version").Value;
                        vdi.IsWhatsNew = true;
                        vdi.IsSubmitCheck = true;
                    }
                    catch
                    {
                    }

                    // Entries are tried in document order and the first match returns. An entry
                    // missing any of the five required elements throws inside the try and is
                    // skipped.
                    foreach (XElement el in xd.Descendants("Entry"))
                    {
                        try
                        {
                            string appId = el.Element("AppID").Value;
                            string targetVer = el.Element("TargetVersion").Value;
                            string minKitVer = el.Element("MinKitVersion").Value;
                            string maxKitVer = el.Element("MaxKitVersion").Value;
                            string url = el.Element("Url").Value;
                            // Versions are compared part by part, numeric parts as numbers.
                            // Appending ".ZZZ" makes the maximum include its sub-versions: a
                            // maximum of "2.1" becomes "2.1.ZZZ", so "2.1" and "2.1.5" fall at or
                            // below it.
                            maxKitVer += ".ZZZ";
                            bool isBellerio = el.Element("Bellerio") != null ? true : false;
                            // A flag counts as true when its text starts with T in any case, and
                            // an absent flag element defaults to true.
                            bool isWhatsNew = el.Element("IsWhatsNew") != null ? el.Element("IsWhatsNew").Value.StartsWith("T", StringComparison.OrdinalIgnoreCase) : true;
                            bool isSubmitCheck = el.Element("IsSubmitCheck") != null ? el.Element("IsSubmitCheck").Value.StartsWith("T", StringComparison.OrdinalIgnoreCase) : true;
                            // Entries for other app IDs are ignored; the comparison ignores case.
                            if (string.Compare(this.AppID, appId, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // A special-edition install accepts only entries carrying a
                                // Bellerio element. Other installs accept entries with or without
                                // one.
                                if (this.IsBellerio && isBellerio == false)
                                {
                                }
                                else if (string.IsNullOrEmpty(minKitVer))
                                {
                                    // An empty minimum means no lower bound, so only the check
                                    // against the widened maximum applies.
                                    if (CompareKitVersion(myKitVer, maxKitVer) > 0)
                                    {
                                    }
                                    else
                                    {
                                        vdi.Url = url;
                                        vdi.TargetVersion = targetVer;
                                        vdi.IsWhatsNew = isWhatsNew;
                                        vdi.IsSubmitCheck = isSubmitCheck;
                                        return true;
                                    }
                                }
                                else if (CompareKitVersion(minKitVer, myKitVer) <= 0 &&
                                    CompareKitVersion(myKitVer, maxKitVer) <= 0)
                                {
                                    // Otherwise the kit version must lie within min..max
                                    // inclusive. With min 2.0 and max 2.1 (widened to 2.1.ZZZ),
                                    // versions 2.0 and 2.1.3 are accepted and 2.2 is rejected.
                                    vdi.Url = url;
                                    vdi.TargetVersion = targetVer;
                                    vdi.IsWhatsNew = isWhatsNew;
                                    vdi.IsSubmitCheck = isSubmitCheck;
                                    return true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Reached when no entry matched or the document had no Entry elements.
            return false;
        }





        /// <summary>
        /// 指定したファイル又はディレクトリのショートパスを取得
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetShortPath(string path)
        {
            // A 1024-character buffer is passed with its capacity as the size. The result is
            // whatever GetShortPathName wrote there, or an empty string if it wrote nothing.
            StringBuilder buffer = new StringBuilder(1024);

            GetShortPathName(path, buffer, /*StringBuilderの領域数(wchar_t単位)*/
                                                (uint)buffer.Capacity);

         
            return buffer.ToString();
        }


    }


    /// <summary>
    /// Result of CheckVupDownload: the feed's version ID, plus the URL, target version and two
    /// flags of the chosen entry.
    /// </summary>
    public class LglVupDownloadInfo
    {
        public string InfomationId { get; set; }
        public string Url { get; set; }
        public string TargetVersion { get; set; }
        public bool IsWhatsNew { get; set; }
        public bool IsSubmitCheck { get; set; }
    }

}
