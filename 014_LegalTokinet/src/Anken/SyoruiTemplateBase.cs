/*
 * Abstract base for document templates whose Text marks insertion points as 【名前】. Subclasses load
 * and save their own stored form, and the static FillText does the substitution.
 */
using System;
using System.IO;
using System.Text;

using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.Anken
{
    /// <summary>
    /// 書類の定型文章。本文（Text）の【名前】を差し込む値に置き換えて書類を作ります。
    /// </summary>
    public abstract class SyoruiTemplateBase : VMBase
    {
        private string _text = string.Empty;

        /// <summary>
        /// 本文の初期値を設定する
        /// </summary>
        protected void Init(string text)
        {
            _text = text;
        }

        /// <summary>
        /// 本文（【名前】が差し込み位置）
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// 保存した定型文章を読み込む
        /// </summary>
        public abstract void LoadFromTextReader(TextReader textreader);

        /// <summary>
        /// 定型文章を保存する
        /// </summary>
        public abstract void SaveToTextWriter(TextWriter outputWriter);

        /// <summary>
        /// text の【名前】を getValue(名前) に置き換えます。getValue が null を返す名前は【名前】のまま残します。
        /// </summary>
        public static string FillText(string text, Func<string, string> getValue)
        {
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            // Trace: for "A【x】B" with getValue("x") = "1", the loop appends "A" and then "1" and
            // moves pos past 】. It finds no further 【, stops, and appends "B", giving "A1B".
            while (pos < text.Length)
            {
                int sidx = text.IndexOf('【', pos);
                int eidx = sidx < 0 ? -1 : text.IndexOf('】', sidx);
                // A 【 with no later 】 ends the scan, and the rest of the text, including that 【,
                // is copied unchanged; a name runs from a 【 to the next 】, so "【a【b】" asks for
                // "a【b".
                if (eidx < 0)
                {
                    break;
                }
                string value = getValue(text.Substring(sidx + 1, eidx - sidx - 1));
                sb.Append(text, pos, sidx - pos);
                sb.Append(value ?? text.Substring(sidx, eidx - sidx + 1));
                pos = eidx + 1;
            }
            sb.Append(text.Substring(pos));
            return sb.ToString();
        }
    }
}
