/*
 * Decides whether JIS2004-capable fonts can be assumed. It first reads the jis2004 key of the
 * envdata section in LglWdCmd.ini under the WinProfile path, and falls back to the Windows
 * version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Legal.G2Bridge.G2ENV
{
    /// <summary>
    /// JIS2004対応フォントをインストールされているかどうかをチェックします
    /// </summary>
    public class Jis2004FontChecker
    {
        /// <summary>
        /// 第3水準文字
        /// </summary>
        public static bool IsInstalled2004()
        {
            bool? result = null;

            //コンフィグファイルから取得できる場合は取得したものを採用する
            string cfgfile = Path.Combine(G2ConnectionPath.LegalWinProfilePath, "LglWdCmd.ini");
            // A missing file or key leaves result empty, so the OS check below decides.
            if (!string.IsNullOrEmpty(cfgfile) && File.Exists(cfgfile))
            {
                Dictionary<string, string> listDic = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
                ProfileUtil.LoadProfile(cfgfile, "envdata", listDic);
                if (listDic.Keys.Contains("jis2004"))
                {
                    try
                    {
                        // Worked through: "0" or an empty value sets false, and "1" sets true;
                        // bool.Parse then throws on these, so they keep that result. "True" or
                        // "false" are replaced by the parsed value. Any other text ends up as
                        // true.
                        if (listDic["jis2004"].ToString() == "0" || string.IsNullOrEmpty(listDic["jis2004"].ToString()))
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                        result = bool.Parse(listDic["jis2004"].ToString());
                    }
                    catch
                    {
                    }
                }
            }


            //コンフィグファイルから取得できなかったら、OSのバージョンから判断する
            if (!result.HasValue)
            {
                int curOs = GetSystemOSVersion();

                // The version is major*100+minor. XP (5.1) gives 501 and returns false, Vista
                // (6.0) gives 600 and returns true, and a non-NT platform gives -1, which also
                // returns true.
                if (curOs > 0 && curOs < 600)//Vista未満
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }

            return result.Value;
        }

        private static int GetSystemOSVersion()
        {
            int ret = -1;

            System.OperatingSystem os = System.Environment.OSVersion;
            if (os.Platform == System.PlatformID.Win32NT)
            {
                ret = os.Version.Major * 100 + os.Version.Minor;
            }
            return ret;
        }
    }
}
