/*
 * Stores named string parameters in a TJSKeyInfoBag and saves them under an AppParams element.
 * TJSFudousanAppParamCtx uses reflection to copy its public properties into such a parameter set
 * and back. This is how the parent and the child pass flags, a window rectangle and a handle to
 * each other.
 */
using System.Globalization;
using System.Xml.Linq;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// セッションでプログラムの間を受け渡すパラメータ（名前と値の組。セッションファイルでは AppParams の下に名前を要素名にして保存します）
    /// </summary>
    public class TJSAppParams
    {
        /// <summary>
        /// All storage goes to the bag, so the XML layout and the null-to-empty handling come from
        /// TJSKeyInfoBag.
        /// </summary>
        private readonly TJSKeyInfoBag _values;

        public TJSAppParams()
            : this(new TJSKeyInfoBag())
        {
        }

        private TJSAppParams(TJSKeyInfoBag values)
        {
            _values = values;
        }

        public void SetValue(string name, string value)
        {
            _values.SetValue(name, value);
        }

        /// <summary>
        /// 値を返します（無ければnull）。
        /// </summary>
        public string GetValue(string name)
        {
            // Contains is checked first because the bag's GetValue returns empty for a missing
            // name. This way a missing name gives null, which is distinct from a stored empty
            // value.
            return _values.Contains(name) ? _values.GetValue(name) : null;
        }

        internal XElement ToXml()
        {
            // The bag's KeyInfoBag element is renamed to AppParams, and its children keep the
            // parameter names as element names.
            XElement element = _values.ToXml();
            element.Name = "AppParams";
            return element;
        }

        internal static TJSAppParams FromXml(XElement element)
        {
            // The bag's FromXml accepts a null element and then gives an empty parameter set.
            return new TJSAppParams(TJSKeyInfoBag.FromXml(element));
        }
    }

    /// <summary>
    /// 不動産ナビゲータの親（請求の一覧）と子（1件の請求）が受け渡すパラメータ
    /// </summary>
    public class TJSFudousanAppParamCtx
    {
        /// <summary>
        /// 取得が終わったら自動で次の請求へ進む
        /// </summary>
        public bool AutoNavigate { get; set; }

        /// <summary>
        /// 新規の物件の取得後に物件の所在を調べる
        /// </summary>
        public bool RunMojNavi { get; set; }

        /// <summary>
        /// 最初の請求を始める前に止まる
        /// </summary>
        public bool StopStart { get; set; }

        /// <summary>
        /// 次の請求へ進む前に止まる
        /// </summary>
        public bool StopNext { get; set; }

        /// <summary>
        /// 最後の請求
        /// </summary>
        public bool LastSeikyuu { get; set; }

        /// <summary>
        /// 子が請求を実行した（しなければ親は続けません）
        /// </summary>
        public bool NaviExecuted { get; set; }

        /// <summary>
        /// 子のウィンドウを置く矩形（画面の座標）
        /// </summary>
        public double PosLeft { get; set; }
        public double PosTop { get; set; }
        public double PosRight { get; set; }
        public double PosBottom { get; set; }

        /// <summary>
        /// 親のウィンドウハンドル（0なら無し）
        /// </summary>
        public long Handle { get; set; }

        /// <summary>
        /// このパラメータを持つ TJSAppParams を作ります。
        /// </summary>
        public TJSAppParams MakeAppParams()
        {
            TJSAppParams appParams = new TJSAppParams();
            ExportTo(appParams);
            return appParams;
        }

        /// <summary>
        /// パラメータを書き出します。
        /// </summary>
        public void ExportTo(TJSAppParams appParams)
        {
            // Writes every public instance property, the Pos values and Handle included. Invariant
            // culture keeps the text independent of locale: 12.5 is written as 12.5, and booleans
            // as True or False.
            foreach (var p in GetType().GetProperties())
            {
                appParams.SetValue(p.Name, System.Convert.ToString(p.GetValue(this, null), CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// パラメータを読み込みます（無い名前の値はそのままです）。
        /// </summary>
        public void ImportFrom(TJSAppParams appParams)
        {
            foreach (var p in GetType().GetProperties())
            {
                string value = appParams.GetValue(p.Name);
                if (value != null)
                {
                    // ChangeType parses the text into the property's type with invariant culture.
                    // A value that does not parse throws, and properties already set earlier in
                    // the loop keep their new values.
                    p.SetValue(this, System.Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
                }
            }
        }
    }
}
