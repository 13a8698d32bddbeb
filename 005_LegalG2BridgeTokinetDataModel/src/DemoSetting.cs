/*
 * Exposes demo and debug settings as static properties. The two URL properties forward to
 * TokinetDemoSetting. TestDiff and AutoChangePassword reload an XML file from a Legal folder at
 * the root of the system drive on every access, with no caching.
 */
using System;

using Legal.Util.LXml;
using System.IO;
using System.Xml;

using System.ServiceModel.Syndication;

using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.G2Bridge.Tokinet.DataModel
{
    /// <summary>
    /// 参照先リソースURLとデバッグ実行用の設定を取得する
    /// </summary>
    /// <remarks>
    /// <para>参照先URLは <see cref="TokinetDemoSetting"/> から取得します。
    /// TestDiff と AutoChangePassword はシステムドライブ直下の設定ファイルから読み込みます。
    /// </para>
    /// </remarks>
    public static class DemoSetting
    {
        /// <summary>
        /// 事前に設定ファイルが用意されているかどうかを返します
        /// </summary>
        /// <returns>事前に設定ファイルが用意されているかどうか</returns>
        public static bool IsExistTokinetDemoSetting
        {
            get
            {
                return TokinetDemoSetting.ExistTokinetDemoSetting();
            }
        }

        /// <summary>
        /// <see cref="IsExistTokinetDemoSetting"/> == trueの場合に PatchResourceURLです
        /// </summary>
        public static Uri PatchResourceURL
        {
            get
            {
                // MojReresourceURLFinder treats a null result here as no override and falls back
                // to its built-in patch feed address.
                return TokinetDemoSetting.GetPatchResourceURL();
            }
        }

        /// <summary>
        /// <see cref="IsExistTokinetDemoSetting"/> == trueの場合に LegalMojURLです
        /// </summary>
        public static Uri LegalMojURL
        {
            get
            {
                return TokinetDemoSetting.GetLegalFenrobexURL();
            }
        }

        public static bool TestDiff
        {
            get
            {
                // The path is built from the root of the system folder; with the system folder on
                // C: this gives C:\Legal\LTokinetDemoSetting.xml.
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                string root = Path.GetPathRoot(folder);
                string iniFileName = Path.Combine(root, @"Legal\LTokinetDemoSetting.xml");
                if (File.Exists(iniFileName))
                {
                    // A load error, a missing TestDiff node (inode is then null) or any other
                    // exception is swallowed, and the property falls back to false.
                    try
                    {
                        XmlDocument iniDoc = new XmlDocument();
                        iniDoc.Load(iniFileName);
                        XmlNode inode = iniDoc.SelectSingleNode("/LTokinetDemoSetting/TestDiff");
                        // Only the exact text "1" enables it; "true" or " 1" return false.
                        if (inode.InnerText == "1")
                        {
                            return true;
                        }
                    }
                    catch
                    {}
                }
                return false;
            }
        }

        public static bool AutoChangePassword
        {
            get
            {
                // Same file as TestDiff, read again on each access.
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                string root = Path.GetPathRoot(folder);
                string iniFileName = Path.Combine(root, @"Legal\LTokinetDemoSetting.xml");
                if (File.Exists(iniFileName))
                {
                    try
                    {
                        XmlDocument iniDoc = new XmlDocument();
                        iniDoc.Load(iniFileName);
                        XmlNode inode = iniDoc.SelectSingleNode("/LTokinetDemoSetting/AutoChangePassword");
                        // The default is the reverse of TestDiff: only the exact text "false"
                        // disables it, and a missing file, a missing node, a read error or any
                        // other text returns true.
                        if (inode.InnerText == "false")
                        {
                            return false;
                        }
                    }
                    catch
                    { }
                }
                return true;
            }
        }
    }
}
