/*
 * Loads an XML settings file once at construction and reads two text values under a fixed
 * AppStartup root element. A load failure is rethrown with the file path in the message and the
 * original exception as inner exception. A missing element reads as an empty string rather than an
 * error.
 */
using System;
using System.Xml;

namespace GarvaZa
{
    class AppStartupConfig
    {
        XmlDocument xmlDoc = new XmlDocument();

        public AppStartupConfig(string path)
        {
            Load(path);
        }
        void Load(string path)
        {
            try
            {
                xmlDoc.Load(path);
            }
            catch (Exception ex)
            {
                string msg = string.Format("AppStartupファイル（{0}）の読み込みに失敗しました。", path);
                throw new Exception(msg, ex);
            }
        }

        #region プロパティアクセス用メソッド

        public string AppFolderName
        {
            get
            {
                //XPathがマッチしなければ例外が生じる可能性
                try
                {
                    // SelectSingleNode returns null when the path matches nothing, and the catch
                    // turns the resulting NullReferenceException into an empty string.
                    return xmlDoc.SelectSingleNode("/AppStartup/AppFolderName").InnerText;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        public string AppExeName
        {
            get
            {
                try
                {
                    return xmlDoc.SelectSingleNode("/AppStartup/AppExeName").InnerText;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        #endregion
    }
}
