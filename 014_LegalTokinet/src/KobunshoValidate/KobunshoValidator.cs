/*
 * Verifies an official document folder in two stages. First, the XML signatures of the cover
 * document are checked locally and the certificates carried by those signatures are collected.
 * Second, each certificate is sent through one online session for certificate verification.
 * Validate resets the certificate list and the result on each call, so both describe the latest
 * run. The collected certificates belong to this object until Dispose resets them.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.FENROBEX.Tokinet.WSClient;
using Legal.G2Bridge.Tokinet.DataModel;
using Legal.Security.Crypto;

namespace Legal.Tokinet.KobunshoValidate
{
    /// <summary>
    /// 公文書（データセットのフォルダ）の電子署名と電子証明書を検証します。
    /// 署名は鏡文書の XML 署名をすべて確かめ、署名に含まれる電子証明書は登記・供託オンライン申請システムの証明書検証で
    /// 確かめます（接続には最後に登録した申請者IDを使います）。
    /// </summary>
    public class KobunshoValidator : IDisposable
    {
        /// <summary>
        /// Validate fills this from every signature item, and CertVerifyResults is added in the
        /// same order, so index i in both refers to the same certificate.
        /// </summary>
        private List<X509Certificate2> _certs = new List<X509Certificate2>();
        private KobunshoValidateResult _verifyResult = new KobunshoValidateResult();

        /// <summary>
        /// 検証する公文書のフォルダ（データセットのフォルダ）
        /// </summary>
        public string TargetFolder { get; set; }

        /// <summary>
        /// 署名に含まれる電子証明書
        /// </summary>
        public ICollection<X509Certificate2> Certs
        {
            get { return _certs; }
        }

        /// <summary>
        /// 検証結果
        /// </summary>
        public KobunshoValidateResult VerifyResult
        {
            get { return _verifyResult; }
        }

        /// <summary>
        /// 署名を検証してから、証明書をオンラインで検証します。証明書の検証に失敗したときは例外になります（署名の結果は残ります）。
        /// </summary>
        public void Validate()
        {
            _certs.Clear();
            // A new result object replaces the old one instead of clearing it, so a reference
            // taken from VerifyResult before this call keeps the earlier results.
            _verifyResult = new KobunshoValidateResult();

            KobunshoDataSetDirectory folder = KobunshoDataSetDirectory.Open(TargetFolder);
            KobunshoKagamiBunsho.VerifySignatrueResult signature = folder.VerifySignature();
            // Validate adds exactly one signature entry, for the cover document, whatever the
            // number of signatures inside it.
            _verifyResult.SignatureVerifyResults.Add(new KobunshoSignatureVerifyResult(folder.KagamiBunshoFullPath, signature.IsValid));
            foreach (LXDSigSignatureVerifyResult.ItemResult item in signature.ItemResults)
            {
                _certs.AddRange(item.Validator.GetCerts());
            }
            // With no certificates, no credentials are read and no session is opened, so
            // CertVerifyResults stays empty.
            if (_certs.Count == 0)
            {
                return;
            }

            string accessId, password;
            TokinetShinseiUserSafe.GetLastShinseiUserPassword(out accessId, out password);
            // The session is disposed even if a verification throws, and the results added before
            // the exception remain in VerifyResult.
            using (TokinetSession session = TokinetSession.Create(WsTokinetEndPoint.MojHonbanSite, accessId, password))
            {
                foreach (X509Certificate2 cert in _certs)
                {
                    _verifyResult.CertVerifyResults.Add(session.VerifyCertificate(cert.RawData));
                }
            }
        }

        public void Dispose()
        {
            foreach (X509Certificate2 cert in _certs)
            {
                // Reset clears each certificate's state, but the list is not emptied, so Certs
                // still holds the reset objects afterwards.
                cert.Reset();
            }
        }
    }

    /// <summary>
    /// 公文書の検証結果：署名した文書ごとの署名の結果と、証明書ごとの検証結果（Certs の順）
    /// </summary>
    public class KobunshoValidateResult
    {
        private List<KobunshoSignatureVerifyResult> _signatureVerifyResults = new List<KobunshoSignatureVerifyResult>();
        private List<TokinetCertVerifyResult> _certVerifyResults = new List<TokinetCertVerifyResult>();

        public List<KobunshoSignatureVerifyResult> SignatureVerifyResults
        {
            get { return _signatureVerifyResults; }
        }

        public List<TokinetCertVerifyResult> CertVerifyResults
        {
            get { return _certVerifyResults; }
        }
    }

    /// <summary>
    /// 1つの文書の署名の検証結果
    /// </summary>
    public class KobunshoSignatureVerifyResult
    {
        public KobunshoSignatureVerifyResult(string filePath, bool verifyAllSignature)
        {
            FilePath = filePath;
            VerifyAllSignature = verifyAllSignature;
        }

        /// <summary>
        /// 署名した文書
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// 署名が1つ以上あり、そのすべてが正しければ true
        /// </summary>
        public bool VerifyAllSignature { get; private set; }
    }
}
