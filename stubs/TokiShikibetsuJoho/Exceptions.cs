// Stands in for the two exception types of Moj.Tokinet.Common.TokiShikibetsuJoho (the registry's identification-information
// crypto library, not served by any registry), thrown by TokiShikibetsuJohoUtil.Decrypt.
using System;

namespace Moj.Tokinet.Common.TokiShikibetsuJoho
{
    /// <summary>
    /// 登記識別情報を復号できない（秘密鍵誤りなど）
    /// </summary>
    public class DecryptedTokiShikibetsuJohoException : Exception
    {
        public DecryptedTokiShikibetsuJohoException(Exception inner)
            : base("登記識別情報を復号できません", inner)
        {
        }
    }

    /// <summary>
    /// 秘密鍵を復号できない（パスフレーズ誤りなど）
    /// </summary>
    public class DecryptedPrivateKeyException : Exception
    {
        public DecryptedPrivateKeyException(Exception inner)
            : base("秘密鍵を復号できません", inner)
        {
        }
    }
}
