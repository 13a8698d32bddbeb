// Stand-in for the PKI middleware's certificate objects (Legal.LibComWrapper.PKI.PkiX509CertFactory, PkiX509Cert,
// PkiPublicKey). The real ones are COM objects of the middleware; these read the certificate with .NET's
// X509Certificate2.
using System;
using System.Security.Cryptography.X509Certificates;

namespace Legal.LibComWrapper.PKI
{
    /// <summary>
    /// 証明書オブジェクトの生成
    /// </summary>
    public class PkiX509CertFactory : IDisposable
    {
        public static PkiX509CertFactory Instance
        {
            get { return new PkiX509CertFactory(); }
        }

        public PkiX509Cert createX509CertFromDER(byte[] der)
        {
            return new PkiX509Cert(new X509Certificate2(der));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// X.509証明書
    /// </summary>
    public class PkiX509Cert : IDisposable
    {
        /// <summary>
        /// getFieldTextValue の項目：主体者の識別名
        /// </summary>
        private const int FieldSubjectDN = 0;

        private X509Certificate2 _cert;

        internal PkiX509Cert(X509Certificate2 cert)
        {
            _cert = cert;
        }

        public byte[] getDEREncoded()
        {
            return _cert.RawData;
        }

        public PkiPublicKey getPublicKeyObject()
        {
            return new PkiPublicKey((uint)_cert.PublicKey.Key.KeySize);
        }

        /// <summary>
        /// 項目（0: 主体者の識別名）の各属性を名前と値で bag に加える
        /// </summary>
        public void getFieldTextValue(int fieldId, NVStrBagSeq bag)
        {
            if (fieldId != FieldSubjectDN)
            {
                throw new ArgumentOutOfRangeException("fieldId");
            }
            string dn = _cert.SubjectName.Decode(X500DistinguishedNameFlags.UseNewLines | X500DistinguishedNameFlags.DoNotUseQuotes);
            foreach (string line in dn.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    bag.add(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 公開鍵
    /// </summary>
    public class PkiPublicKey : IDisposable
    {
        private uint _bits;

        internal PkiPublicKey(uint bits)
        {
            _bits = bits;
        }

        public uint getBits()
        {
            return _bits;
        }

        public void Dispose()
        {
        }
    }
}
