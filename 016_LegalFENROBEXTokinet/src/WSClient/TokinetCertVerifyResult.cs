/*
 * Gives read-only access to a certificate verification response together with the time taken from
 * the Date header of the reply. Missing string fields come back as empty strings, so callers can
 * show them without null checks. VerifyDate stays nullable because a reply may lack a readable
 * Date header.
 */
using System;

namespace Legal.FENROBEX.Tokinet.WSClient
{
    /// <summary>
    /// 電子証明書の有効性確認の結果
    /// </summary>
    public class TokinetCertVerifyResult
    {
        private WSDLProxy.certificateVerificationResponse _response;
        private DateTime? _verifyDate;

        /// <summary>
        /// TokinetSession passes the inspector's LastDate, which it reads right after the
        /// verification call returns.
        /// </summary>
        public TokinetCertVerifyResult(WSDLProxy.certificateVerificationResponse response, DateTime? verifyDate)
        {
            _response = response;
            _verifyDate = verifyDate;
        }

        /// <summary>
        /// 検証結果コード (0 が有効。WsCertVerifyResultCode)
        /// </summary>
        public int VerifyResult
        {
            // WsCertVerifyResultCode.GetJpString turns 0 into valid and every other value into
            // invalid.
            get { return _response.verifyResult; }
        }

        /// <summary>
        /// 発行者の別名（ないときは空文字）
        /// </summary>
        public string IssuerAltName
        {
            get { return _response.issuerAltName ?? string.Empty; }
        }

        /// <summary>
        /// 所有者の別名（ないときは空文字）
        /// </summary>
        public string SubjectAltName
        {
            get { return _response.subjectAltName ?? string.Empty; }
        }

        /// <summary>
        /// 証明書ポリシー（ないときは空文字）
        /// </summary>
        public string CertificatePolicies
        {
            get { return _response.certificatePolicies ?? string.Empty; }
        }

        /// <summary>
        /// CRL 配布点（ないときは空文字）
        /// </summary>
        public string CRLDistributionPoints
        {
            get { return _response.cRLDistributionPoints ?? string.Empty; }
        }

        /// <summary>
        /// 確認日時 (サービスの応答の Date ヘッダー。ないときは null)
        /// </summary>
        public DateTime? VerifyDate
        {
            get { return _verifyDate; }
        }
    }
}
