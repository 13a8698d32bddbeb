/*
 * Fills the nofu.html form embedded in the assembly with payment data for preview and printing.
 * Init must run before any member that reads values, because it creates the ShinseiVM that stores
 * every field and seeds it from the NofuVM and its case. The recipient address, name and copy
 * count are edited through properties that raise change notifications for HtmlData and
 * TemporaryPath. HtmlData reloads the template on each read and replaces the content of every
 * element that has an id with GetHtmlData for that id. Html parses that string again, and
 * TemporaryPath saves it as yoshoki.html in a temp folder owned by this instance, which the
 * finalizer deletes.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using Legal.Util;
using Legal.UI.Util.MVVM;
using Legal.UI.Util.Print.Html;
using Legal.FENROBEX.Tokinet.DataModel;

using HtmlAgilityPack;
using Legal.Tokinet.Anken.Shinsei;

namespace Legal.Tokinet.Anken.Nofu
{
    public class NofuPrintVM : VMBase
    {
        private ShinseiVM _shinsei = null;
        private ICommand _editCmd;
        /// <summary>
        /// Created by the constructor as a GUID-named folder under the system temp path's Legal
        /// subfolder, so two instances never share a file.
        /// </summary>
        private String _workFolder = string.Empty;

        public NofuPrintVM(NofuVM nofu)
        {
            Nofu = nofu;
            _workFolder = GetTempFolder();
        }
        /// <summary>
        /// The work folder is removed with all its contents when the object is finalized; an
        /// IOException, such as a file still being open, is ignored and the folder is left behind.
        /// </summary>
        ~NofuPrintVM()
        {
            if (!string.IsNullOrEmpty(_workFolder))
            {
                try
                {
                    Directory.Delete(_workFolder, true);
                }
                catch (IOException)
                {
                }
            }
        }

        public String WorkFolder
        {
            get { return _workFolder; }
        }

        /// <summary>
        /// 関連する納付データ
        /// </summary>
        public NofuVM Nofu { get; set; }

        /// <summary>
        /// Every field read later comes from the ShinseiVM built here; before Init runs, _shinsei
        /// is null and the property getters and GetHtmlData throw.
        /// </summary>
        public void Init()
        {
            _shinsei = new ShinseiVM(Nofu.Anken);

            _shinsei.SetShinseiValue("TetsuzukiMeisho", _shinsei.ShinseiFolder.IndexRdf.KanriJoho.TetsuzukiMeisho);
            _shinsei.SetShinseiValue("KakuninBango", Nofu.KakuninBango);
            _shinsei.SetShinseiValue("NofuBango", Nofu.NofuBango);
            if (Nofu.Nofugaku != null)
            {
                // N0 formats with thousands grouping and no decimals, so 12345 becomes "12,345円"
                // under a culture that groups with commas; a null amount stores an empty string.
                _shinsei.SetShinseiValue("Nofugaku", Nofu.Nofugaku.Value.ToString("N0") + "円");
            }
            else
            {
                _shinsei.SetShinseiValue("Nofugaku", string.Empty);
            }
            _shinsei.SetShinseiValue("NofuJohoHakkoNichiji", DateTimeUtility.GetDateTimeString(Nofu.NofuJohoHakkoNichiji, "yyyy年MM月dd日HH時mm分"));
            _shinsei.SetShinseiValue("NofuJokyo", Legal.UI.Util.SyoriJokyoUtility.GetNofuJokyoString(Nofu.NofuJokyo));
            _shinsei.SetShinseiValue("NofuKikanSaishuNengappi", DateTimeUtility.GetDateTimeString(Nofu.NofuKikanSaishuNengappi, "yyyy年MM月dd日"));
            _shinsei.SetShinseiValue("NofuNichiji", DateTimeUtility.GetDateTimeString(Nofu.NofuNichiji, "yyyy年MM月dd日"));
            _shinsei.SetShinseiValue("ShunoKikanBango", Nofu.ShunoKikanBango);
            // The application number is stored in half-width form.
            _shinsei.SetShinseiValue("ShinseiBangou", StringUtil.ZenkakuToHankaku(Nofu.Anken.ShinseiBangou));
            _shinsei.SetShinseiValue("UserID", Nofu.Anken.UserID);
        }

        /// <summary>
        /// 作業フォルダを作成して取得する
        /// </summary>
        private static string GetTempFolder()
        {
            string folder = Path.Combine(Path.Combine(Path.GetTempPath(), "Legal"), Guid.NewGuid().ToString());

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        public String UketorininJuusho
        {
            get { return _shinsei.GetShinseiValue("UketorininJuusho"); }
            set
            {
                // Storing the same value again raises nothing; a real change notifies both
                // HtmlData and TemporaryPath, because both are rebuilt from the stored fields.
                if (UketorininJuusho != value)
                {
                    _shinsei.SetShinseiValue("UketorininJuusho", value);
                    OnPropertyChanged("HtmlData");
                    OnPropertyChanged("TemporaryPath");
                }
            }
        }

        public String UketorininShimei
        {
            get { return _shinsei.GetShinseiValue("UketorininShimei"); }
            set
            {
                if (UketorininShimei != value)
                {
                    _shinsei.SetShinseiValue("UketorininShimei", value);
                    OnPropertyChanged("HtmlData");
                    OnPropertyChanged("TemporaryPath");
                }
            }
        }

        public String Tsuusuu
        {
            get { return _shinsei.GetShinseiValue("Tsuusuu"); }
            set
            {
                if (Tsuusuu != value)
                {
                    _shinsei.SetShinseiValue("Tsuusuu", value);
                    OnPropertyChanged("HtmlData");
                    OnPropertyChanged("TemporaryPath");
                }
            }
        }

        /// <summary>
        /// Converts a stored field into HTML in two passes. First each 《name》 becomes a link
        /// wrapping an image of that file from the application folder. Then the lines are joined
        /// with &lt;br/&gt;, and an empty result becomes a full-width space. Example:
        /// "\nA《x.png》\n\nB" gives "A&lt;a …&gt;&lt;img …/&gt;&lt;/a&gt;&lt;br/&gt;&lt;br/&gt;B",
        /// because leading empty lines are dropped while empty lines after text become an extra
        /// &lt;br/&gt;.
        /// </summary>
        public String GetHtmlData(String key)
        {
            String data = _shinsei.GetShinseiValue(key);
            //  画像リソースの任意記載の画像を画像に置き換える
            int sidx = data.IndexOf("《");
            while (sidx >= 0)
            {
                int eidx = data.IndexOf("》", sidx);
                // A 《 with no closing 》 ends the replacement, leaving that part of the text as it
                // is.
                if (eidx < 0)
                {
                    break;
                }
                // ファイル名を取得
                String fileName = data.Substring(sidx + 1, eidx - sidx - 1);
                // 画像リソースのパスを取得
                String dataFile = Path.Combine(((SdsFolderObject)_shinsei.ShinseiFolder).FolderPath, fileName);

                // 含イメージHTMLに差し替える
                data = data.Substring(0, sidx) + "<a target=\"_blank\" href=\"" + dataFile + "\"><img src=\"" + dataFile + "\" /></a>" + data.Substring(eidx + 1);
                // Searching again from the start is enough, because the inserted HTML contains no
                // 《.
                sidx = data.IndexOf("《");
            }

            using (StringReader reader = new StringReader(data))
            {
                string line = string.Empty;
                string str;
                while ((str = reader.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(line))
                    {   // １行目
                        line = str;
                    }
                    else
                    {   // ２行目は改行する
                        line = line + "<br/>" + str;
                    }
                }
                if (string.IsNullOrEmpty(line))
                {
                    // A full-width space stands in for an empty value, so the element is never
                    // left empty.
                    data = "　";
                }
                else
                {
                    data = line;
                }
            }
            return data;
        }


        public String HtmlData
        {
            get
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The template is read fresh from the assembly resource on every access, so
                // earlier replacements never carry over.
                using (Stream stream = myAssembly.GetManifestResourceStream("Legal.Tokinet.Anken.Nofu.nofu.html"))
                {
                    doc.Load(stream);
                }

                if (doc.DocumentNode != null)
                {
                    HtmlNode node = doc.DocumentNode.SelectSingleNode("//body");
                    if (node != null)
                    {
                        // The leading // makes the search cover the whole document, not only the
                        // body; each element carrying an id has its inner HTML replaced with the
                        // field stored under that id.
                        HtmlNodeCollection nc = node.SelectNodes("//@id");
                        if (nc != null)
                        {
                            foreach (HtmlNode n in nc)
                            {
                                n.InnerHtml = GetHtmlData(n.Id);
                            }
                        }
                            
                        // The filled document is returned only when a body element exists;
                        // otherwise the result is an empty string.
                        return doc.DocumentNode.OuterHtml;
                    }
                }
                return "";
            }
        }

        public Uri TemporaryPath
        {
            get
            {
                try
                {
                    // yoshoki.html is overwritten on each read, and any failure while building or
                    // saving it yields null instead of an exception.
                    String file = Path.Combine(_workFolder, "yoshoki.html");
                    HtmlDocument doc = Html;
                    doc.Save(file);
                    return new Uri(file);
                }
                catch
                {
                }
                return null;
            }
        }
        /// <summary>
        /// Each read parses a newly built HtmlData string, so the template is loaded and filled
        /// again every time.
        /// </summary>
        public HtmlDocument Html
        {
            get
            {
                HtmlDocument d = new HtmlDocument();
                d.LoadHtml(HtmlData);
                return d;
            }
        }
        public ICommand EditCmd
        {
            get
            {
                if (_editCmd == null)
                {
                    _editCmd = new RelayCommand(OnEdit);
                }
                return _editCmd;
            }
        }
        /// <summary>
        /// Only raises notifications; bound views then read HtmlData and TemporaryPath again, which
        /// rebuilds the HTML and rewrites the temporary file.
        /// </summary>
        public void OnEdit(object parameter)
        {
            OnPropertyChanged("HtmlData");
            OnPropertyChanged("TemporaryPath");
        }
    }
}
