using System.Collections.Generic;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.Anken.Shinsei
{
    /// <summary>
    /// 案件の申請（申請情報フォルダ）と、様式に差し込む値（名前ごと）
    /// </summary>
    public class ShinseiVM : VMBase
    {
        private Dictionary<string, string> _values = new Dictionary<string, string>();
        private SdsShinseiFolder _shinseiFolder;

        public ShinseiVM(AnkenRequest anken)
        {
            Anken = anken;
        }

        public AnkenRequest Anken { get; private set; }

        /// <summary>
        /// 案件フォルダの申請情報フォルダ（最初に読むときに開きます）
        /// </summary>
        public SdsShinseiFolder ShinseiFolder
        {
            get
            {
                if (_shinseiFolder == null)
                {
                    _shinseiFolder = SdsAnkenFolder.Open(Anken.AnkenFolder).ShinseiFolder;
                }
                return _shinseiFolder;
            }
        }

        /// <summary>
        /// 差し込む値を設定する（null は空文字）
        /// </summary>
        public void SetShinseiValue(string key, string value)
        {
            _values[key] = value ?? string.Empty;
        }

        /// <summary>
        /// 差し込む値（設定していなければ空文字）
        /// </summary>
        public string GetShinseiValue(string key)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
