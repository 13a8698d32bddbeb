// Stand-in for the PKI middleware's IC-card key token (Legal.LibComWrapper.PKI.PkiKeyPairToken) and the card's
// private-key objects. A card is a device and none is ever present here: PkiKit.selectKeyPairToken never hands
// out a token, so these objects cannot be had; their card operations answer that no card is present.
using System;
using System.Collections.Generic;

namespace Legal.LibComWrapper.PKI
{
    /// <summary>
    /// ICカード上の鍵ペア
    /// </summary>
    public class PkiKeyPairToken : IDisposable
    {
        private PkiKeyPairToken()
        {
        }

        public PkiX509Cert getX509Cert()
        {
            throw new InvalidOperationException(PkiKit.NoCardMessage);
        }

        public PkiRSAPrivateKey getRSAPrivateKey()
        {
            throw new InvalidOperationException(PkiKit.NoCardMessage);
        }

        public PkiX509CertArray getExtraX509Cert()
        {
            throw new InvalidOperationException(PkiKit.NoCardMessage);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// ICカード上のRSA秘密鍵
    /// </summary>
    public class PkiRSAPrivateKey : IDisposable
    {
        private PkiRSAPrivateKey()
        {
        }

        public PkiSignHashEngine getSignHashEngine(string hashName)
        {
            throw new InvalidOperationException(PkiKit.NoCardMessage);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// ICカードでのハッシュ署名
    /// </summary>
    public class PkiSignHashEngine : IDisposable
    {
        private PkiSignHashEngine()
        {
        }

        public byte[] signHash(byte[] data)
        {
            throw new InvalidOperationException(PkiKit.NoCardMessage);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// 証明書の並び
    /// </summary>
    public class PkiX509CertArray : IDisposable
    {
        private List<PkiX509Cert> _certs;

        internal PkiX509CertArray(List<PkiX509Cert> certs)
        {
            _certs = certs;
        }

        public int getCount()
        {
            return _certs.Count;
        }

        public PkiX509Cert getX509CertAt(int index)
        {
            return _certs[index];
        }

        public void Dispose()
        {
        }
    }
}
