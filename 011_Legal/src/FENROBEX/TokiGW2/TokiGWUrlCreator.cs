/*
 * Builds the gateway search address: GenerateTokiGWUrl joins the base address with query
 * parameters whose id comes from GenerateKoyuJoho. That id is made in four steps. The identifier
 * string is cut to 8 bytes and placed in a zero-filled 16-byte block. The block is AES-encrypted
 * in ECB mode with a key made of today's local date plus the authentication string. The result is
 * written as 32 lowercase hex characters, so the id changes each local day.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using Legal.G2Bridge.Tokinet.DataModel.DownloadResource;

namespace Legal.FENROBEX.TokiGW2
{
    /// <summary>
    /// URL作成関連メソッド群
    /// </summary>
    public static class TokiGWUrlCreator
    {
        private const String TOKI_GW_URL = "https://touki-shinsei.moj.go.jp/kensaku/cgi-bin/ola_gw_start";
        private const String TOKI_GW_2013_URL = "https://touki-gw.moj.go.jp/ToukiGateway/search";
        
        
        private static string GetTokiGWUrlBase()
        {
            // リソースURLのフィードが示す登記ゲートウェイ（フィードに無ければ新しい方のアドレス）
            Uri gateway = MojReresourceURLFinder.Instance.GetToukiGatewayURL();
            return gateway != null ? gateway.ToString() : TOKI_GW_2013_URL;
        }

        /// <summary>
        /// Values written to the kind parameter; every kind other than COMMERCE is sent as
        /// PROPERTY.
        /// </summary>
        public const String KIND_PROPERTY = "PROPERTY";
        public const String KIND_COMMERCE = "COMMERCE";

		/// <summary>
		/// Size in bytes of both the single plaintext block and the AES key, so the cipher runs as
		/// AES-128 over exactly one block.
		/// </summary>
		private const int BLOCK_SIZE = 16;
		/// <summary>
		/// Only this many leading bytes of the encoded identifier go into the block; the remaining
		/// 8 bytes of the block stay zero.
		/// </summary>
		private const int KOYU_ID_SIZE = 8;

		private const string KOYU_ID_MAKER_ID = "<MAKER_ID>";
		private const string KOYU_ID_SOFTWARE_ID = "<SOFTWARE_ID>";
		private const string KOYU_ID_VERSION = "01";

        private const string NINSHO_String = @"<AUTH_STRING>";

        //----------------------------------------
        public static string GenerateTokiGWUrl(TokiGWKind kind, String sitecode, TokiGWSpecific specific)
        {
        	string koyuJoho = GenerateKoyuJoho();
        	string tokiKind = kind == TokiGWKind.COMMERCE ? KIND_COMMERCE : KIND_PROPERTY;
        	// サイトコードの指定が無ければ "0000"。mode はいつも "0"。
        	string tokiSitecode = string.IsNullOrEmpty(sitecode) ? "0000" : sitecode;
        	string tokiSpecific = specific == TokiGWSpecific.Otsugo ? "true" : "any";
        	string tokiMode = "0";
        	
        	// Example: COMMERCE, a null sitecode and a non-Otsugo specific give base?id=<32 hex
        	// chars>&kind=COMMERCE&sitecode=0000&specific=any&mode=0; sitecode is inserted without
        	// URL encoding.
        	string res = string.Format("{0}?id={1}&kind={2}&sitecode={3}&specific={4}&mode={5}",
        	                           GetTokiGWUrlBase(), koyuJoho, tokiKind, tokiSitecode, tokiSpecific, tokiMode);

        	return res;
        }
        
        
        //----------------------------------------
        private static string KoyuIdString
        {
        	get
            {
                return KOYU_ID_MAKER_ID + KOYU_ID_SOFTWARE_ID + KOYU_ID_VERSION;
            }
        }
        
        //----------------------------------------
        private static string GenerateKoyuJoho()
        {
            return GenerateKoyuJoho(KoyuIdString, NINSHO_String);
        }

        //----------------------------------------
        /// <summary>
        /// 固有識別(「ID=」以降の文字列を作成)
        /// </summary>
		private static string GenerateKoyuJoho(string koyuId, string ninshoStr)
        {
            //固有情報の文字クリア
			byte[] k = new byte[KOYU_ID_SIZE];
			if (!string.IsNullOrEmpty(koyuId))
            {
				k = System.Text.Encoding.UTF8.GetBytes(koyuId);
            }
            byte[] koyujohoBytes = new byte[BLOCK_SIZE];
            Array.Copy(k, koyujohoBytes, k.Length < KOYU_ID_SIZE ? k.Length : KOYU_ID_SIZE);

            //秘密鍵作成
            byte[] ninshoBytes = System.Text.Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyyMMdd") + ninshoStr);
            byte[] ninshoBlock = new byte[BLOCK_SIZE];
            // The key is the first 16 bytes of the encoded yyyyMMdd local date followed by the
            // authentication string, so 8 date bytes then up to 8 bytes of the string; a shorter
            // result is zero-filled.
            Array.Copy(ninshoBytes, ninshoBlock, ninshoBytes.Length < BLOCK_SIZE ? ninshoBytes.Length : BLOCK_SIZE);
            //AES
            RijndaelManaged rgn = new RijndaelManaged();
            rgn.Mode = CipherMode.ECB;
			rgn.Key = ninshoBlock;
            // No padding works only because the input is exactly one 16-byte block; ECB uses no
            // IV, so the IV passed below has no effect.
            rgn.Padding = PaddingMode.None;

            using( MemoryStream ms = new MemoryStream() )
            {
                // Leaving this using block disposes the CryptoStream, which flushes the encrypted
                // block into ms before ToArray reads it.
                using( CryptoStream encStrm = new CryptoStream( ms, rgn.CreateEncryptor(rgn.Key, rgn.IV), CryptoStreamMode.Write ) )
                {
                    encStrm.Write( koyujohoBytes, 0, koyujohoBytes.Length );
                }

                byte[] resBytes = ms.ToArray();

                System.Text.StringBuilder hexString = new System.Text.StringBuilder();
                foreach( byte c in resBytes )
                {
                    hexString.Append( c.ToString("x2") );
                }
                return hexString.ToString();
            }

        }

    }

}
