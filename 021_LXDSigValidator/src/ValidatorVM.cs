/*
 * View model for the validator window. Validate loads the signed document and wraps each signature
 * in a VerifyResultVM, whose constructor checks the signature and reads the signer certificate;
 * the outcomes are summed into the ResultAll text. Each row offers commands to view its
 * certificate and to check its validity online. The online check stores its outcome on the row and
 * calls RefreshHTML, so the printable report in HtmlData is rebuilt. FileName must be set before
 * Validate, and ParetWindow before the commands run, so their dialogs have an owner.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Security.Cryptography.X509Certificates;
using Legal.Security.Crypto;
using Legal.Util;
using Legal.Util.Logging;
using Legal.UI.Util.MVVM;
using Legal.UI.Util.Print.Html;
using Legal.FENROBEX.Tokinet.WSClient;
using Legal.FENROBEX.Tokinet.DataModel;

namespace LXDSigValidator
{
    class ValidatorVM : VMBase
    {
        DateTime _validateTime;
        #region プロパティ
        /// <summary>
        /// The window is stored as object and cast back on read. WindowHandle yields IntPtr.Zero
        /// while no window is attached.
        /// </summary>
        public Window ParetWindow { get { return _paretWindow as Window; } set { _paretWindow = value; } } object _paretWindow;
        public IntPtr WindowHandle { get { return ( this.ParetWindow != null ) ? ( new System.Windows.Interop.WindowInteropHelper( this.ParetWindow ).Handle ) : IntPtr.Zero; } }
        public string FileName { get; set; }
        public ValidateRequest Request { get; set; }
        /// <summary>
        /// 報告書の印刷設定：依頼（Request）のヘッダー、フッター、余白。依頼がなければ null（ブラウザの設定のまま印刷）。
        /// </summary>
        public IHtmlPageSettings PageSettings { get { return this.Request; } }
        #endregion
        #region 署名検証
        /// <summary>
        /// Every outcome lands in ResultAll. With no signature it reports that there are none. If
        /// every row's signature check passed it says 有効, otherwise 無効. Any exception while loading
        /// or enumerating gives "エラー：" plus the message, and rows added before it stay in Items.
        /// </summary>
        public void Validate()
        {
            try
            {
                _validateTime = DateTime.Now;
                var doc = new LXDSigDocument();
                doc.Load( this.FileName );

                foreach( var sig in doc.GetSignatures() )
                {
                    this.Items.Add( new VerifyResultVM( this, sig ) );
                }
                if( this.Items.Count < 1 )
                {
                    this.ResultAll = "署名が一つもありません";
                }
                else
                {
                    bool res = true;
                    int index = 0;
                    foreach( var vm in this.Items )
                    {
                        index++;
                        if( !vm.VirifySignatureResult ) { res = false; }
                    }
                    this.ResultAll = ( res ) ? ( "有効" ) : ( "無効" );
                }
            }
            catch( Exception ex )
            {
                this.ResultAll = "エラー：" + ex.Message;
            }
        }
        #endregion
        #region VMプロパティ
        /// <summary>
        /// バリデーション検証時間文字列
        /// </summary>
        public string ValidateTimeString { get { return DateTimeUtility.GetWarekiDateTimeString( _validateTime ); } }
        /// <summary>
        /// 警告メッセージ
        /// </summary>
        public string Warning { get { return "・「有効」と表示されている場合は、改ざんされていません。「無効」と表示されている場合は、データの改ざんが行われている可能性があります。"; } }
        /// <summary>
        /// 印刷用HTML要素
        /// </summary>
        public string HtmlData
        {
            get
            {
                // The report body is plain text with <br/> breaks, one block per row in Items
                // order.
                string d = "[署名情報]<br/>　検証日時：" + ValidateTimeString + "<br/>　検証結果：" + this.ResultAll + "<br/><br/>" + Warning + "<br/><br/>[署名者一覧]<br/>";
                foreach( var vm in this.Items )
                {
                    d += "　署名者　　　　：" + vm.CertInfo + "<br/>　有効期限　　　：" + vm.NotAfterString + "<br/>　有効性確認結果：" + vm.ValidityCheckResult + "<br/>　確認日時　　　：" + vm.ValidityCheckDateString + "<br/><br/>";
                }

                var doc = new HtmlAgilityPack.HtmlDocument();
                var node_body = doc.CreateElement( "body" );
                doc.DocumentNode.AppendChild( node_body );

                var dataNode = doc.CreateElement( "p" );
                dataNode.SetAttributeValue( "style", "width:100%; font-size:12pt; font-family:'ＭＳ 明朝';" );
                dataNode.InnerHtml = d;
                node_body.AppendChild( dataNode );

                // The title is inserted before the paragraph, so it renders first even though it
                // is created second.
                var titleNode = doc.CreateElement( "div" );
                titleNode.InnerHtml = "<h1 style=\"text-align: center; font-size:14pt; font-family:'ＭＳ 明朝';\">署名検証及び証明書有効性確認結果</h1>";
                node_body.InsertBefore( titleNode, node_body.FirstChild );

                // Rebuilt on every read, so it reflects each row's latest validity-check result.
                // RefreshHTML prompts bound views to read it again.
                return doc.DocumentNode.OuterHtml;
            }
        }
        public void RefreshHTML()
        {
            OnPropertyChanged( "HtmlData" );
        }
        public string ResultAll { get; set; }

        #region サブウインドウ制御(明細行)
        /// <summary>
        /// 明細行の表示条件
        /// </summary>
        public Visibility ItemsVisibility
        {
            get
            {
                // Rows are shown only when ResultAll is exactly 有効. They stay hidden for invalid,
                // no-signature and error results.
                if( this.ResultAll == "有効" )
                {
                    return System.Windows.Visibility.Visible;
                }
                else { return System.Windows.Visibility.Collapsed; }
            }
        }
        #endregion
        #region 明細行
        /// <summary>
        /// Created on first access. Validate adds rows to it directly, and the ObservableCollection
        /// notifies bound lists.
        /// </summary>
        ObservableCollection<VerifyResultVM> _reqList;
        public ObservableCollection<VerifyResultVM> Items
        {
            get
            {
                if( _reqList == null ) { _reqList = new ObservableCollection<VerifyResultVM>(); }
                return _reqList;
            }
        }
        #endregion
        #region 内部クラス
        /// <summary>
        /// 検証結果フレームワーク要素
        /// </summary>
        public class VerifyResultVM : VMBase
        {
            ValidatorVM _vm;
            LXDSigElementValidator _sig;
            bool _verifySigRes;
            X509Certificate2 _sigCert;

            string _validityCheckResult = "未検証";
            DateTime? _validityCheckDate;

            #region コンストラクタ
            /// <summary>
            /// Each row's signature check runs here, once. If the check or reading the certificate
            /// throws, the row keeps false and possibly a null certificate. It then counts as
            /// invalid in ResultAll and shows blank certificate fields.
            /// </summary>
            public VerifyResultVM( ValidatorVM vm, LXDSigElementValidator sig )
            {
                _vm = vm;
                _sig = sig;
                try
                {
                    _verifySigRes = _sig.VerifySignatureOnly();
                    _sigCert = _sig.GetSignerCert();
                }
                catch { }
            }
            #endregion
            #region プロパティ
            /// <summary>
            /// 署名検証結果
            /// </summary>
            public bool VirifySignatureResult
            {
                get { return _verifySigRes; }
            }
            /// <summary>
            /// 証明期限
            /// </summary>
            public string NotAfterString
            {
                get
                {
                    if( _sigCert != null )
                    {
                        return DateTimeUtility.GetWarekiDateTimeString( _sigCert.NotAfter );
                    }
                    return string.Empty;
                }
            }
            /// <summary>
            /// 署名検証結果の印
            /// </summary>
            public string VerifySigMark
            {
                // Returns ○ for a passing signature check and × otherwise.
                get { if( !this.VirifySignatureResult ) { return "×"; } return "○"; }
            }
            /// <summary>
            /// 証明書情報
            /// </summary>
            public string CertInfo
            {
                get { if( _sigCert != null ) { return _sigCert.Subject; } return string.Empty; }
            }
            /// <summary>
            /// 有効性確認結果
            /// </summary>
            public string ValidityCheckResult
            {
                get { return _validityCheckResult; }
            }
            /// <summary>
            /// 有効性確認日時
            /// </summary>
            public string ValidityCheckDateString
            {
                get { return DateTimeUtility.GetWarekiDateTimeString( _validityCheckDate ); }
            }
            #endregion
            #region コマンド
            ICommand _certCmd;
            public ICommand CertCmd
            {
                get
                {
                    if( _certCmd == null ) { _certCmd = new RelayCommand( this.OnCert ); }
                    return _certCmd;
                }
            }
            /// <summary>
            /// Shows the signer certificate in the PKI library's viewer, modal to the main window
            /// through its handle. It does nothing without a certificate, and any failure is
            /// silently ignored.
            /// </summary>
            public void OnCert( object parameter )
            {
                try
                {
                    if( _sigCert != null )
                    {
                        using( var c = Legal.LibComWrapper.PKI.PkiX509CertFactory.Instance.createX509CertFromDER( _sigCert.RawData ) )
                        {
                            using( var d = Legal.LibComWrapper.PKI.PkiKit.Instance.createCertViewDialog() )
                            {
                                d.setX509Cert( c, null );
                                d.showModal( _vm.WindowHandle );
                            }
                        }
                    }
                }
                catch { }
            }
            ICommand _validityCheckCmd;
            public ICommand ValidityCheckCmd
            {
                get
                {
                    if( _validityCheckCmd == null ) { _validityCheckCmd = new RelayCommand( this.OnValidityCheck ); }
                    return _validityCheckCmd;
                }
            }
            public void OnValidityCheck( object parameter )
            {
                try
                {
                    // Sends the signer certificate to the online service using the last saved user
                    // ID and password. A result code of 0 becomes 有効; any other code is turned
                    // into text by WsCertVerifyResultCode. The service's VerifyDate is kept as the
                    // check time.
                    if( _sigCert != null )
                    {
                        string access_id, password;
                        Legal.G2Bridge.Tokinet.DataModel.TokinetShinseiUserSafe.GetLastShinseiUserPassword( out access_id, out password );
                        var endpoint = WsTokinetEndPoint.MojHonbanSite;
                        
                        using( var session = TokinetSession.Create( endpoint, access_id, password ) )
                        {
                            var result = session.VerifyCertificate( _sigCert.RawData );
                            if( result.VerifyResult == 0 )
                            {
                                _validityCheckResult = "有効";
                            }
                            else
                            {
                                _validityCheckResult = WsCertVerifyResultCode.GetJpString( result.VerifyResult );
                            }
                            _validityCheckDate = result.VerifyDate;
                            MessageBox.Show( "確認結果：" + this.ValidityCheckResult + "\r\n確認日時：" + this.ValidityCheckDateString, "有効性確認" );
                        }
                    }
                }
                catch( Exception err )
                {
                    // On failure the message is shown, and the row keeps its previous result and
                    // date.
                    MessageBox.Show( err.Message, "有効性確認" );
                }
                // These notifications and the report refresh run after both success and failure,
                // so the row and the printable report show the latest stored values.
                OnPropertyChanged( "ValidityCheckResult" );
                OnPropertyChanged( "ValidityCheckDateString" );
                _vm.RefreshHTML();
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
