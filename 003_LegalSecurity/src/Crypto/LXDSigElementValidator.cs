/*
 * Checks one Signature element against its containing document and reports the certificates
 * carried in its KeyInfo. The first call that needs the check runs CheckSignatureReturningKey once
 * and caches both the result and the key it returned. VerifySignatureOnly, GetSignerCert and
 * GetExtraCerts all read that cache, and the signer is found by matching that key to an embedded
 * certificate.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Legal.Util.Logging;


namespace Legal.Security.Crypto
{
    public class LXDSigElementValidator
    {
        private SignedXml _sxml;
        /// <summary>
        /// _checkSignatreuResult and _signingKey hold meaningful values only after DoCheckSignature
        /// sets this flag.
        /// </summary>
        private bool _checkedSignature = false;
        private bool _checkSignatreuResult;
        private AsymmetricAlgorithm _signingKey;

        private static ILog Log = Logger.GetLog(typeof(LXDSigElementValidator));

        public LXDSigElementValidator(XmlDocument xdoc, XmlElement signatureElement)
        {
            if (xdoc == null)
            { throw new ArgumentNullException("xdoc"); }
            if (signatureElement == null)
            { throw new ArgumentNullException("signatureElement"); }

            SignedXml sxml = new SignedXml(xdoc);
            // Adding the XPath transform URL here lets CheckSignature accept references whose
            // transform chain includes an XPath filter, such as the one AddIndexRdfXPathReference
            // builds.
            sxml.SafeCanonicalizationMethods.Add(SignedXml.XmlDsigXPathTransformUrl);
            sxml.LoadXml(signatureElement);

            _sxml = sxml;
        }

        /// <summary>
        /// Any exception during the check is logged and reported as false rather than rethrown.
        /// </summary>
        public bool VerifySignatureOnly()
        {
            try
            {
                return DoCheckSignature();
            }
            catch (Exception ex)
            {
                Log.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// Collects certificates from every X509Data clause in KeyInfo, in document order. Other
        /// clause types are ignored.
        /// </summary>
        public X509Certificate2[] GetCerts()
        {
            List<X509Certificate2> ret = new List<X509Certificate2>();

            foreach (object kei in _sxml.KeyInfo)
            {
                KeyInfoX509Data x509data = kei as KeyInfoX509Data;
                if (x509data != null)
                {
                    foreach (object kix in x509data.Certificates)
                    {
                        X509Certificate2 x509cert = kix as X509Certificate2;
                        if (x509cert != null)
                        {
                            ret.Add(x509cert);
                        }
                    }
                }

            }

            return ret.ToArray();
        }

        /// <summary>
        /// A certificate is the signer when the XML form of its public key, without private parts,
        /// equals that of the key the check returned. The result is null when the check fails, no
        /// key came back, no certificate matches, or anything throws.
        /// </summary>
        public X509Certificate2 GetSignerCert()
        {
            try
            {
                if (DoCheckSignature() && _signingKey != null)
                {
                    foreach (X509Certificate2 cert in GetCerts())
                    {
                        bool isSigner = cert.PublicKey.Key.ToXmlString(false) == _signingKey.ToXmlString(false);
                        if (isSigner)
                        {
                            return cert;
                        }
                    }
                }
            }
            catch
            { }
            return null;
        }

        /// <summary>
        /// When no signer is found, every embedded certificate is returned. Otherwise the
        /// certificates equal to the signer are left out.
        /// </summary>
        public X509Certificate2[] GetExtraCerts()
        {
            var nextCert = GetSignerCert();
            if (nextCert == null)
            {
                return GetCerts();
            }

            List<X509Certificate2> retList = new List<X509Certificate2>();
            foreach (X509Certificate2 cert in GetCerts())
            {
                if (!nextCert.Equals(cert))
                {
                    retList.Add(cert);
                }
            }
            return retList.ToArray();
        }

        private bool DoCheckSignature()
        {
            if (!_checkedSignature)
            {
                _checkSignatreuResult = _sxml.CheckSignatureReturningKey(out _signingKey);
                _checkedSignature = true;
            }
            return _checkSignatreuResult;
        }

        public void Test()
        {
            foreach (object kei in _sxml.KeyInfo)
            {
                KeyInfoX509Data x509data = kei as KeyInfoX509Data;
                if (x509data != null)
                {
                    foreach (object kix in x509data.Certificates)
                    {

                    }
                }
            }
        }



    }
}
