/*
 * Decides whether text can be written in Shift_JIS by encoding each character to CP932 and
 * decoding it back, and collects every character that fails into a CharCheckResult. The three
 * public checks all go through the same private Check, so their results differ only by their
 * input.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Legal.FENROBEX.Tokinet.DataModel
{
    /// <summary>
    /// 申請書・添付ファイル名・申請者住所に使える文字のチェック。
    /// 使える文字は Shift_JIS (CP932) で表せる文字です。
    /// </summary>
    public static class CharCheckUtil
    {
        /// <summary>
        /// The exception fallbacks make an unencodable character throw instead of being replaced
        /// with a substitute, which is what lets Check detect it.
        /// </summary>
        private static readonly Encoding _sjis = Encoding.GetEncoding(932, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);

        /// <summary>
        /// 申請書XMLのテキストをチェックします。
        /// </summary>
        public static CharCheckResult CheckShinseishoXml(string text, bool isHoumu)
        {
            return Check(text);
        }

        /// <summary>
        /// 添付ファイル名 (相対パス) をチェックします。
        /// </summary>
        public static CharCheckResult CheckTempuFileName(string relPath, bool isHoumu)
        {
            return Check(relPath);
        }

        /// <summary>
        /// 申請者の住所をチェックします。
        /// </summary>
        public static CharCheckResult CheckShinseishaJusho(string text, bool isHoumu)
        {
            return Check(text);
        }

        private static CharCheckResult Check(string text)
        {
            CharCheckResult result = new CharCheckResult();
            // Null or empty text yields a result with no error characters, so IsOk is true.
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }
            for (int i = 0; i < text.Length; i++)
            {
                // A surrogate pair is checked as one two-char string and i is advanced past its
                // low half; a lone surrogate is checked by itself.
                string c = char.IsSurrogatePair(text, i) ? text.Substring(i++, 2) : text.Substring(i, 1);
                try
                {
                    // A character passes only if its round trip gives back the same string; a
                    // mismatch or an EncoderFallbackException falls through to AddErrorChar.
                    if (_sjis.GetString(_sjis.GetBytes(c)) == c)
                    {
                        continue;
                    }
                }
                catch (EncoderFallbackException)
                {
                }
                result.AddErrorChar(c);
            }
            return result;
        }
    }

    /// <summary>
    /// 文字チェックの結果
    /// </summary>
    public class CharCheckResult
    {
        private readonly List<string> _errorChars = new List<string>();

        /// <summary>
        /// 使えない文字が一つもなければ true
        /// </summary>
        public bool IsOk
        {
            get { return _errorChars.Count == 0; }
        }

        internal void AddErrorChar(string c)
        {
            // Each bad character is kept once, in first-seen order, so text containing the same
            // bad character three times lists it once.
            if (!_errorChars.Contains(c))
            {
                _errorChars.Add(c);
            }
        }

        /// <summary>
        /// 使えない文字を「、」で区切って返します。
        /// </summary>
        public string GetErrorCharsString()
        {
            return string.Join("、", _errorChars);
        }
    }
}
