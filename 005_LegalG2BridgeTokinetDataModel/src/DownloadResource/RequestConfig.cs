/*
 * Holds the proxy settings for resource downloads, starting from defaults that prefer the system
 * setting. Load overwrites all three values from the XML file when the file exists, and passes the
 * constructor's defaults as fallbacks.
 */
using System.IO;
using System.Xml.Linq;
using Legal.G2Bridge.G2ENV;
using Legal.Util.LXml;

namespace Legal.G2Bridge.Tokinet.DataModel.DownloadResource
{
    /// <summary>
    /// リソースのダウンロードに使う接続設定 (RequestConfig.xml)。
    /// ファイルが無ければ Internet Explorer (システム) のプロキシ設定を使います。
    /// </summary>
    public class RequestConfig
    {
        public RequestConfig()
        {
            this.UseIESetting = true;
            this.UseProxy = false;
            this.Proxy = string.Empty;
        }

        /// <summary>
        /// システムのプロキシ設定を使う
        /// </summary>
        public bool UseIESetting { get; set; }

        /// <summary>
        /// 独自のプロキシを使う
        /// </summary>
        public bool UseProxy { get; set; }

        /// <summary>
        /// プロキシのアドレス (例 http://proxy:8080)
        /// </summary>
        public string Proxy { get; set; }

        /// <summary>
        /// 設定ファイルから読み込みます。ファイルが無ければ今の値のままです。
        /// </summary>
        public void Load()
        {
            string path = G2ConnectionPath.RequestConfigFilePath;
            // A missing file leaves whatever values were set before Load untouched, not just the
            // constructor defaults.
            if (File.Exists(path))
            {
                // The file is read through the transact-stream loader, and the values are taken
                // from its root element.
                XElement root = path.LoadByTransactStream();
                this.UseIESetting = root.GetBoolValue("UseIESetting", true);
                this.UseProxy = root.GetBoolValue("UseProxy", false);
                this.Proxy = root.GetStringValue("Proxy", string.Empty);
            }
        }
    }
}
