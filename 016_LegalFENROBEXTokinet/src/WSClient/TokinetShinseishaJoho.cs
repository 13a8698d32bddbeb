using System;

namespace Legal.FENROBEX.Tokinet.WSClient
{
    /// <summary>
    /// 申請者情報 (retrieveShinseishaJoho の応答)。応答の文字列配列は 氏名、氏名カナ の順です。
    /// </summary>
    public class TokinetShinseishaJoho
    {
        private string[] _originalResult;

        public TokinetShinseishaJoho(string[] originalResult)
        {
            _originalResult = originalResult;
        }

        /// <summary>
        /// サービスの応答そのまま (空か null なら取得失敗)
        /// </summary>
        public string[] OriginalResult
        {
            get { return _originalResult; }
        }

        /// <summary>
        /// 氏名 (応答の 1 番目。ないときは null)
        /// </summary>
        public string Shimei
        {
            get { return GetItem(0); }
        }

        /// <summary>
        /// 氏名カナ (応答の 2 番目。ないときは null)
        /// </summary>
        public string ShimeiKana
        {
            get { return GetItem(1); }
        }

        private string GetItem(int index)
        {
            if (_originalResult == null || _originalResult.Length <= index)
            {
                return null;
            }
            return _originalResult[index];
        }
    }
}
