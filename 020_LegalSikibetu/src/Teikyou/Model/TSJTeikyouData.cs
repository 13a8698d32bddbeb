/*
 * Data model for an offer document. It sets defaults on construction, can clone itself, encrypts
 * the identifying string into CryptSikibetu, and copies its displayable properties into any
 * ISikibetuTeikyou.
 */
using Moj.Tokinet.Common.TokiShikibetsuJoho;      // 登記所内システム向けの識別情報APIを使う

namespace Legal.Sikibetu.Teikyou.Model
{
    public class TSJTeikyouData : ISikibetuTeikyou
    {
        #region ModelDataElements
        /// <summary>
        /// The public fields in this class, unlike the properties, are neither reset by InitData
        /// nor copied by DataSetSikibetuTeikyou.
        /// </summary>
        public bool IsCreated;
        public bool IsSigned;
        public bool Disabled;        // 使用不可    // MAX12
        public string Mokuteki { get; set; }  // 必須      // MAX 130
        public string GimusyaSimei { get; set; }// 必須  // MAX 80
        public string GimusyaJuusyo { get; set; } // 必須 // MAX 130
        public string GimusyaBirthDate { get; set; }  // 必須   // MAX 10 (西暦で10文字) SikibetuUtil.DateStrToWareki
        public string KenrisyaSummaryStr { get; set; }  // 必須 // 権利者の情報をフォーマット済で纏めておく MAX 1016

        public string BukkenSyubetu { get; set; }        
        public string BukkenKind { get; set; }
        public string Syozai { get; set; }                       // 必須（土地専用欄）   // MAX 130
        public string Tiban { get; set; }      // 土地ではない場合は不要     // 今回は使用しない
        public string HdoBangou { get; set; }                 // 必須          // MAX 20
        
        public string UketukeKubun { get; set; }       
        public string UketukeSyubetu { get; set; }

        public string UketukeHonban { get; set; }                // 整数4桁内        // MAX 4
        public string UketukeEdaban { get; set; }        // 今回は使用しない // 整数2桁内        // MAX 2
        public string UketukeDoujuniHugou { get; set; } // 今回は使用しない  // 整数1桁内        // MAX 1
        public string UketukeJuniBangou { get; set; }   // 使う場合は番号をふる。不要な場合は「不要」という文字を設定          // MAX 4
        public string UketukeDate { get; set; }      // 今回は使用しない
        public string SakuseiDate { get; set; }        // 必須        // MAX 10 (西暦で10文字) SikibetuUtil.DateStrToWareki // 不要な場合は、今回の処理か、実行時をSet

        // 暗号化された登記識別情報（バイナリ）を、計算式情報(バイナリ)をBase64エンコードした物と文字結合を行いあわせてBase64でエンコードした物。COLのProgramを再利用
        // printパーサーでは読み込みおよび、Viewでの表示に使われるのみなので、保存および印刷時処理でCalcを行いつめる。
        // 読み込み時には、InitDataで初期化を行い、Load処理の中でSet
        public string CryptSikibetu = string.Empty;                  
        public string SakuseiNengappi = string.Empty;  // 不要     // MAX 8

        // データ保持用
        public string WorkPath = string.Empty;       // workpath
        public string ExtWorkPath = string.Empty;   // extworkpath

        /// <summary>
        /// These six fields keep their empty-string initializers until they are assigned directly.
        /// </summary>
        public string LglIdentify = string.Empty;// シリアライズ時に読込を行わない
        public string TSJHashValue = string.Empty;// シリアライズ時に読込を行わない
        public string TSJHashAlgorizm = string.Empty;// シリアライズ時に読込を行わない
        public string ExtCreateDate = string.Empty;// シリアライズ時に読込を行わない
        public string SignedDate = string.Empty;// シリアライズ時に読込を行わない
        public string ExtFile = string.Empty;// シリアライズ時に読込を行わない

        // 新規情報で使用しているデータ保持用
        public string ModDate = string.Empty;
        public string OldExtFile = string.Empty; // 変更会社システムから受領したファイルパスを保持しておく
        public string NewExtFile = string.Empty; // 登記識別情報管理システム（仮）の中で修正したファイル（署名前のデータ）を保持しておく
        #endregion

        public TSJTeikyouData()
        {
            // Runs before a caller can set any values, so a new instance has no null property:
            // each property is either empty or holds one of the four defaults.
            InitData();
        }

        /// <summary>
        /// データを初期化する
        /// </summary>
        private void InitData()
        {
            // 初期化でテキストを出力している物
            Mokuteki =string.Empty;
            GimusyaSimei = string.Empty;
            GimusyaJuusyo = string.Empty;
            GimusyaBirthDate =string.Empty;
            KenrisyaSummaryStr = string.Empty;
            Syozai = string.Empty;
            Tiban = string.Empty;
            HdoBangou = string.Empty;
            UketukeHonban = string.Empty;
            UketukeEdaban = string.Empty;
            UketukeDoujuniHugou = string.Empty;
            UketukeJuniBangou = string.Empty;
            UketukeDate = string.Empty;
            SakuseiDate = string.Empty;
            
            // 初期化でデフォルトを設定している物
            BukkenSyubetu = "土地";
            BukkenKind = "所在";
            UketukeKubun = "甲区";
            UketukeSyubetu = "受付番号";
        }
        /// <summary>
        /// この情報をクローンして返す
        /// </summary>
        /// <returns></returns>
        public TSJTeikyouData GetCloneObject()
        {
            // MemberwiseClone copies every field, including the auto-property backing fields.
            // Since all of them are strings or bools, the clone shares no mutable object with the
            // original.
            var cln = this.MemberwiseClone() as TSJTeikyouData;
            if (cln != null)
            {
                // Only the clone's LglIdentify is blanked; the original keeps its value.
                cln.LglIdentify = string.Empty;

            }
            return cln;
        }
        
        /// <summary>
        /// 登記識別情報のCrypt情報を作る
        /// </summary>
        /// <param name="sikibetu">登記識別情報,64桁のランダム文字列</param>
        /// <returns></returns>
        public void CreateToukiSikibetuEncrypt(string sikibetu)
        {
            try
            {
                // On success, this replaces CryptSikibetu. On FileNotFoundException, a message box
                // is shown and CryptSikibetu keeps its previous value. Any other exception reaches
                // the caller.
                CryptSikibetu = TokiShikibetsuJohoUtil.Encrypt(sikibetu);
            }
            catch (System.IO.FileNotFoundException)
            {
                System.Windows.MessageBox.Show("PublicKey.xmlが存在していません。", "登記識別情報関連API");
            }
        }
        //***********************************************
        // データモデル関連クラスで使用
        /// <summary>
        /// 自身が保持しているデータをISikibetuTeikyouのコンテキストに設定する.
        /// </summary>
        /// <param name="st"></param>
        public void DataSetSikibetuTeikyou(ISikibetuTeikyou st)
        {
            // Copies all 18 properties of this class onto st. Public fields such as CryptSikibetu,
            // the flags, and the path and date fields are not copied.
            st.BukkenKind = this.BukkenKind;
            st.BukkenSyubetu = this.BukkenSyubetu;
            st.GimusyaBirthDate = this.GimusyaBirthDate;
            st.GimusyaJuusyo = this.GimusyaJuusyo;
            st.GimusyaSimei = this.GimusyaSimei;
            st.HdoBangou = this.HdoBangou;
            st.KenrisyaSummaryStr = this.KenrisyaSummaryStr;
            st.Mokuteki = this.Mokuteki;
            st.SakuseiDate = this.SakuseiDate;
            st.Syozai = this.Syozai;
            st.Tiban = this.Tiban;
            st.UketukeDate = this.UketukeDate;
            st.UketukeDoujuniHugou = this.UketukeDoujuniHugou;
            st.UketukeEdaban = this.UketukeEdaban;
            st.UketukeHonban = this.UketukeHonban;
            st.UketukeJuniBangou = this.UketukeJuniBangou;
            st.UketukeKubun = this.UketukeKubun;
            st.UketukeSyubetu = this.UketukeSyubetu;
        }
    }
}
