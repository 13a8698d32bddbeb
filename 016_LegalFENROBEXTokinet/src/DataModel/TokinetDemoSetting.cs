using System;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.ServiceModel.Channels;
using Legal.Security.Crypto;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// LTokinetDemoSetting.xmlは、DEMOクライアント用の
    /// セットアップXMLファイルです。
    /// </summary>
    public static class TokinetDemoSetting
    {
        /// <summary>
        /// The settings file sits on the root of the drive that holds the system folder, so a
        /// system folder on C: gives C:\Legal\LTokinetDemoSetting.xml. Where there is no system
        /// folder (Mono on Linux), the root of the current folder stands for that drive.
        /// </summary>
        public static string GetTokinetDemoSettingPath()
        {
            string sp = Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (string.IsNullOrEmpty(sp))
            {
                sp = Environment.CurrentDirectory;
            }
            string root = Path.GetPathRoot(sp);
            string path = Path.Combine(root, @"Legal\" + "LTokinetDemoSetting.xml");
            return path;
        }

        /// <summary>
        /// テスト側設定:申請結果をポーリングするための設定が保存されているファイルが存在するかどうか
        /// </summary>
        /// <returns>存在ならtrue</returns>
        public static bool ExistTokinetDemoSetting()
        {
            // Only checks that the file exists; its contents are not read here.
            if (File.Exists(GetTokinetDemoSettingPath()))
                return true;
            return false;
        }

        /// <summary>
        /// テスト側設定:差し替えバージョンの申請ソフトのソースのある場所を返します
        /// </summary>
        /// <returns>URL</returns>
        public static Uri GetPatchResourceURL()
        {
            string p = GetTokinetDemoSettingPath();
            if (File.Exists(p))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(p);

                    // A missing element leaves n null, and that, an unreadable file or a malformed
                    // URL all end in the empty catch, so callers get null instead of an exception.
                    XmlNode n = doc.SelectSingleNode(
                        "/LTokinetDemoSetting/WebPatchURL");
                    return new Uri(n.InnerText);
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// テスト側設定:登記申請プロキシWEBサイトのベースＵＲＬを返します。
        /// </summary>
        /// <returns>URL</returns>
        public static Uri GetLegalFenrobexURL()
        {
            string p = GetTokinetDemoSettingPath();
            if (File.Exists(p))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(p);

                    // Same rule as GetPatchResourceURL: any failure here gives null.
                    XmlNode n = doc.SelectSingleNode(
                        "/LTokinetDemoSetting/LegalFenrobexURL");
                    return new Uri(n.InnerText);
                }
                catch
                {
                }
            }
            return null;
        }
    } // class TokinetDemoSetting
}
