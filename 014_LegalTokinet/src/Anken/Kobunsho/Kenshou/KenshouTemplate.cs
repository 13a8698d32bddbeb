/*
 * Holds the editable template for the electronic signature verification result document: a title,
 * a body text containing bracketed fields, a verifier block, and font sizes for the title and the
 * body. The constructor seeds the built-in defaults, and ResetAllCmd restores the three texts
 * after a Yes confirmation. LoadFromTextReader reads an XML document with Title, Content and
 * Kensyosya elements, with Size attributes on the first two, and SaveToTextWriter writes that same
 * shape under a KenshouTemplate root, so a saved file can be loaded back. Title and Kensyosya
 * raise property-change notifications; the two sizes do not.
 */
using System;
using System.IO;
using System.Xml.Linq;

using System.Windows;
using System.Windows.Input;

using Legal.UI.Util.MVVM;
using Legal.Util.LXml;

namespace Legal.Tokinet.Anken.Kobunsho.Kenshou
{
    /// <summary>
    /// 検証結果定型文章ファイル
    /// </summary>
    public class KenshouTemplate : SyoruiTemplateBase
    {
        private static string init_title = "電子公文書電子署名検証結果";
        private static string init_kensyosya =
            "検証者\r\n" +
            "〒【代理人・郵便番号】\u3000【代理人・住所】\r\n" +
            "\u3000\u3000【資格】\u3000【代理人・氏名】\r\n" +
            "\u3000\u3000電話番号\u3000【代理人・電話番号】";
        private static string init_template =
            "【受付年月日】受付【受付番号】【登記の目的】の【公文書の種類】に付与された電子署名の検証結果は以下の通りです。\r\n" +
            "\r\n" +
            "\r\n" +
            "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000記\r\n" +
            "\r\n" +
            "\r\n" +
            "検証日時\u3000【署名検証日時】\r\n" +
            "検証結果\u3000【署名検証結果】\r\n" +
            "\r\n" +
            "［検証結果について］\r\n" +
            "\u3000電子署名の検証は書面公文書交付者の押印確認に相当します。「有効」と表示されている場合は、電子公文書が交付されて以降、改ざんされていません。「無効」と表示されている場合は、電子公文書交付後、電子文書の変更が行われている可能性があります。\r\n" +
            "\r\n" +
            "【検証者】\r\n" +
            "\r\n" +
            " ----------------------------------------------------------------------\r\n" +
            "\r\n" +
            "【証明書検証結果】";

        /// <summary>
        /// Init from the base class receives the default body text; the sizes 18 and 12 match the
        /// fallbacks used when a loaded element has no Size attribute.
        /// </summary>
        public KenshouTemplate()
        {
            Init(init_template);
            TitleSize = 18.0;
            ContentSize = 12.0;
        }

        public double TitleSize
        {
            get;
            set;
        }

        public double ContentSize
        {
            get; set;
        }

        public string Kensyosya
        {
            get
            {
                return _kensyosya;
            }
            set
            {
                _kensyosya = value;
                OnPropertyChanged("Kensyosya");
            }
        }
        /// <summary>
        /// Starts at the built-in verifier block, so a new instance has it before anything is
        /// loaded.
        /// </summary>
        private string _kensyosya = init_kensyosya;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }
        private string _title = init_title;

        private ICommand _resetAllCmd;
        public ICommand ResetAllCmd
        {
            get
            {
                if (_resetAllCmd == null)
                {
                    _resetAllCmd = new RelayCommand(OnResetAll);
                }
                return _resetAllCmd;
            }
        }
        /// <summary>
        /// Only a Yes answer resets anything, and then only Text, Kensyosya and Title; TitleSize
        /// and ContentSize keep their current values. Any exception is swallowed.
        /// </summary>
        public void OnResetAll(object parameter)
        {
            try
            {
                if (MessageBox.Show("初期化します。よろしいですか？", "データ初期化", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Text = init_template;
                    Kensyosya = init_kensyosya;
                    Title = init_title;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Any failure, such as malformed XML or a non-numeric Size, is swallowed, and values
        /// assigned before it stay in place. A missing Title or Content element leaves that part
        /// and its size unchanged. Example: &lt;Title&gt;Result&lt;/Title&gt; with no Size gives
        /// TitleSize 18 and Title "Result".
        /// </summary>
        public override void LoadFromTextReader(TextReader textreader)
        {
            try
            {
                XDocument doc = XDocument.Load(textreader);
                if (doc.Root == null)
                    return;
                XElement titleElObj = doc.Root.Element("Title");
                if (titleElObj != null)
                {
                    // If Size is not a number, double.Parse throws, so Title stays unchanged and
                    // Content and Kensyosya are skipped, because the outer catch ends the method.
                    TitleSize = double.Parse(GetXAttributeValue(titleElObj, "Size", "18"));
                    this.Title = titleElObj.Value;
                }
                XElement contentElObj = doc.Root.Element("Content");
                if (contentElObj != null)
                {
                    ContentSize = double.Parse(GetXAttributeValue(contentElObj, "Size", "12"));
                    this.Text = contentElObj.Value;
                }
                // The built-in verifier block is passed as the fallback for the Kensyosya element.
                Kensyosya = doc.Root.GetStringValue("Kensyosya", init_kensyosya);
            }
            catch
            {
            }
        }
        /// <summary>
        /// When the attribute is missing, Attribute returns null and reading Value throws; the
        /// catch turns that into the default value.
        /// </summary>
        private string GetXAttributeValue(
            XElement element,
            string name,
            string defaultvalue)
        {
            try
            {
                return element.Attribute(name).Value;
            }
            catch
            {
            }
            return defaultvalue;
        }
        /// <summary>
        /// Writes the sizes as attributes and the texts as element content, in the layout
        /// LoadFromTextReader reads.
        /// </summary>
        public override void SaveToTextWriter(TextWriter outputWriter)
        {
            XElement doc =
                new XElement("KenshouTemplate",
                    new XElement("Title",
                        new XAttribute("Size", TitleSize),
                        new XText(Title)
                    ),
                    new XElement("Content",
                        new XAttribute("Size", ContentSize),
                        new XText(Text)
                    ),
                    new XElement("Kensyosya", Kensyosya)
                );
            doc.Save(outputWriter);
        }

    }
}
