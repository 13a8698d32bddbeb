using System;

namespace Legal.FENROBEX.Tokinet.WSClient
{
    /// <summary>
    /// 暗号化した納付情報 (encryptNofuJoho の応答)。電子納付サイトへ渡す値と、その時点の納付状況です。
    /// </summary>
    public class TokinetEncryptedNofuJoho
    {
        private WSDLProxy.encryptedNofuJohoResponse _response;

        public TokinetEncryptedNofuJoho(WSDLProxy.encryptedNofuJohoResponse response)
        {
            _response = response;
        }

        /// <summary>
        /// 暗号化した納付情報 (電子納付サイトへ POST する値)
        /// </summary>
        public string EncryptedNofuJokyo
        {
            get { return _response.encryptedNofuJokyo; }
        }

        /// <summary>
        /// 納付状況 (1 が未納付)
        /// </summary>
        public int NofuJokyo
        {
            get { return _response.nofuJokyo; }
        }
    }
}
