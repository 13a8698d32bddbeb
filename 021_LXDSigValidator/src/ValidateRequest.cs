/*
 * Holds one request's case data and acts as the page settings for printing the validation report.
 * The footer joins BoxBangou, JikenBangou and BoxMidasi. Margins are fixed strings except the
 * bottom one, which can also be read and set in millimetres. Font name and size are simple
 * settable values. Whether the footer prints is not stored in the object: it is read from, and
 * written to, the AnkenOption file on every access, so every instance shares the same setting.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Legal.UI.Util.MVVM;
using Legal.UI.Util.Print.Html;
using Legal.Util.LXml;
using Legal.G2Bridge.Tokinet.DataModel.Anken;

namespace LXDSigValidator
{
    /// <summary>
    /// 提出データ作成リクエスト
    /// </summary>
    public class ValidateRequest : VMBase, IHtmlPageSettings
    {
        #region フィールド

        /// <summary>
        /// 案件ID
        /// </summary>
        public string AnkenID { get; set; }

        /// <summary>
        /// 案件フォルダ
        /// </summary>
        public string AnkenFolder { get; set; }

        /// <summary>
        /// 案件名
        /// </summary>
        public string AnkenMei { get; set; }

        /// <summary>
        /// 手続名
        /// </summary>
        public string TetsudukiMei { get; set; }

        /// <summary>
        /// 権利者表示フィールド
        /// </summary>
        public string Kenrisya { get; set; }

        /// <summary>
        /// 義務者表示フィールド
        /// </summary>
        public string Gimusya { get; set; }

        /// <summary>
        /// 表示登記所
        /// </summary>
        public string Toukisyo { get; set; }

        /// <summary>
        /// Box見出しフィールド
        /// </summary>
        public string BoxMidasi { get; set; }

        /// <summary>
        /// Box番号
        /// </summary>
        public string BoxBangou { get; set; }

        /// <summary>
        /// 事件番号
        /// </summary>
        public string JikenBangou { get; set; }

        /// <summary>
        /// 代理人
        /// </summary>
        public string Dairinin { get; set; }

        /// <summary>
        /// 代理人3行目
        /// </summary>
        public string DairininAdd { get; set; }

        /// <summary>
        /// 代理人郵便番号
        /// </summary>
        public string DairininZip { get; set; }

        /// <summary>
        /// 代理人電話番号
        /// </summary>
        public string DairininTel { get; set; }

        /// <summary>
        /// 本人代理人の氏名
        /// </summary>
        public string DairininJName { get; set; }

        /// <summary>
        /// 本人代理人の肩書
        /// </summary>
        public string DairininJKatagaki { get; set; }

        /// <summary>
        /// 本人代理人の氏名（ふりがな）
        /// </summary>
        public string DairininJNameH { get; set; }

        /// <summary>
        /// 本人代理人の肩書（ふりがな）
        /// </summary>
        public string DairininJKatagakiH { get; set; }

        /// <summary>
        /// 登記区分
        /// </summary>
        public string ToukiKubun { get; set; }

        /// <summary>
        /// 分類名
        /// </summary>
        public string GenerateCategory { get; set; }

        /// <summary>
        /// 分類ID
        /// </summary>
        public string CategoryID { get; set; }

        #endregion

        /// <summary>
        /// ヘッダーフィールド
        /// </summary>
        public string Header
        {
            // No header is ever printed.
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// フッターフィールド
        /// </summary>
        public string Footer
        {
            get
            {
                // Example: BoxBangou "12", JikenBangou "345" and BoxMidasi "A" give "12-345 A".
                // The hyphen is added only when both numbers are non-empty, so with no JikenBangou
                // the result is "12 A". Null parts concatenate as empty strings.
                if( this.PrintFooter )
                {
                    var foot = this.BoxBangou;
                    if( !string.IsNullOrEmpty( this.JikenBangou ) && !string.IsNullOrEmpty( foot ) ) { foot += "-"; }
                    foot = foot + this.JikenBangou + " " + BoxMidasi;
                    return foot;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// フッターの使用可否
        /// </summary>
        public bool PrintFooter
        {
            get
            {
                // The option file is loaded on each read, so the value follows the file's current
                // contents rather than a cached copy.
                var anken_option = new AnkenOption();
                anken_option.Load( AnkenOption.GetOptionFile() );
                return anken_option.PrintFooter;
            }
            set
            {
                var anken_option = new AnkenOption();
                anken_option.Load( AnkenOption.GetOptionFile() );
                // The file is rewritten only when the value actually changes. Footer is notified
                // either way, so bound views re-read the footer text.
                if( anken_option.PrintFooter != value )
                {
                    anken_option.PrintFooter = value;
                    anken_option.Save( AnkenOption.GetOptionFile() );
                }
                OnPropertyChanged( "Footer" );
            }
        }

        /// <summary>
        /// 左マージン
        /// </summary>
        public string MarginLeft
        {
            get
            {
                return "0.70866";
            }
        }

        /// <summary>
        /// 上マージン
        /// </summary>
        public string MarginTop
        {
            get
            {
                return "1.18110";
            }
        }

        /// <summary>
        /// 右マージン
        /// </summary>
        public string MarginRight
        {
            get
            {
                return "0.70866";
            }
        }

        /// <summary>
        /// 下マージン
        /// </summary>
        public string MarginBottom
        {
            get
            {
                return this._marginBottom;
            }
        }
        /// <summary>
        /// 下マージン値
        /// </summary>
        public int MarginBottomMM
        {
            get
            {
                // Converts the stored inch string to millimetres and rounds up: "0.39370" × 25.4 =
                // 9.99998, which becomes 10. Rounding to 10 decimal places first stops a value
                // written by the setter from being pushed to 11. For example, 10 mm stored as
                // about 0.393700787401575 multiplies back to 10.000000000000005, which would
                // otherwise ceil to 11. A string that fails to parse yields 10.
                try
                {
                    decimal res = decimal.Parse( _marginBottom );
                    return (int)Math.Ceiling( Math.Round( res * 25.4m, 10 ) );
                }
                catch { }
                return 10;
            }
            set
            {
                // value / 25.4 is a double division whose result is converted to decimal. Only
                // MarginBottom is notified; MarginBottomMM itself raises no change.
                decimal iv = (decimal)( value / 25.4 );
                _marginBottom = iv.ToString();
                OnPropertyChanged( "MarginBottom" );
            }
        }

        /// <summary>
        /// Bottom margin in inches, as text. MarginBottom returns it unchanged and MarginBottomMM
        /// converts it.
        /// </summary>
        public string _marginBottom = "0.39370";

        /// <summary>
        /// フォント
        /// </summary>
        public string FontName
        {
            get { return this._fontName; }
            set { this._fontName = value; }
        }

        public string _fontName = "ＭＳ 明朝";

        /// <summary>
        /// 文字サイズ(pt)
        /// </summary>
        public double FontSize
        {
            get { return this._fontSize; }
            set
            {
                // Values of zero or below are ignored and the previous size stays. FontSize is
                // notified in every case, including unchanged or rejected values.
                if( this._fontSize != value )
                {
                    if( value > 0 )
                    {
                        this._fontSize = value;
                    }
                }
                OnPropertyChanged( "FontSize" );
            }
        }

        public double _fontSize = 12;
    }
}
