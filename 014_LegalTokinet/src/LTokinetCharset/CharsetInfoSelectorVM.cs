/*
 * Holds the picker's state. Favourites and history are loaded once from their XML files. Picking
 * from either list copies the character into InputText, and Character takes the first text element
 * of the trimmed input. WriteResult draws that character to a PNG beside the session file and
 * replaces the session's Result element. When a history path exists, it also moves the character
 * to the front of the history and rewrites that file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Legal.UI.Util.MVVM;

namespace Legal.Tokinet.LTokinetCharset
{
    /// <summary>
    /// 文字情報ツールの文字の選択：入力した文字、またはお気に入り・履歴から選んだ文字。
    /// 文字のコードはその Unicode の符号位置（16進）で、画像はシステムのフォントで描きます（戸籍統一文字の文字データベースはありません）。
    /// お気に入り・履歴のファイルは &lt;KosekiChars&gt;&lt;CharInfo&gt;&lt;Char/&gt;&lt;KosekiCode/&gt;&lt;/CharInfo&gt;...&lt;/KosekiChars&gt; で、
    /// 選んだ文字は履歴の先頭に加えます。
    /// </summary>
    public class CharsetInfoSelectorVM : VMBase
    {
        /// <summary>
        /// 文字の画像の大きさ（ピクセル）
        /// </summary>
        private const int ImageSize = 24;

        /// <summary>
        /// Kept because WriteResult rewrites this file; the favourites path is used only in the
        /// constructor.
        /// </summary>
        private readonly string _historiesPath;
        private string _inputText;
        private string _selectedChar;

        public CharsetInfoSelectorVM(string favoritesPath, string historiesPath)
        {
            _historiesPath = historiesPath;
            Favorites = LoadChars(favoritesPath);
            Histories = LoadChars(historiesPath);
        }

        /// <summary>
        /// お気に入りの文字
        /// </summary>
        public List<string> Favorites { get; private set; }

        /// <summary>
        /// 使った文字（新しい順）
        /// </summary>
        public List<string> Histories { get; private set; }

        /// <summary>
        /// 入力した（一覧で選んだ）文字
        /// </summary>
        public string InputText
        {
            get { return _inputText; }
            set
            {
                _inputText = value;
                OnPropertyChanged("InputText");
            }
        }

        /// <summary>
        /// お気に入り・履歴で選んだ文字（入力の文字にします）
        /// </summary>
        public string SelectedChar
        {
            get { return _selectedChar; }
            set
            {
                _selectedChar = value;
                // A null selection leaves InputText as it is, so clearing a list selection does
                // not wipe what was typed.
                if (value != null)
                {
                    InputText = value;
                }
            }
        }

        /// <summary>
        /// 選んだ文字（入力の最初の一文字。なければ空文字）
        /// </summary>
        public string Character
        {
            // GetNextTextElement keeps a surrogate pair or a letter with combining marks together,
            // so an input of "𠮷a" gives "𠮷", which is two UTF-16 chars.
            get { return string.IsNullOrEmpty(InputText) ? string.Empty : StringInfo.GetNextTextElement(InputText.Trim()); }
        }

        public bool IsSelected()
        {
            return Character.Length > 0;
        }

        /// <summary>
        /// 文字のコード（最初の符号位置の16進）
        /// </summary>
        public static string GetCode(string character)
        {
            // Only the first code point is encoded, and X4 pads to at least four digits: "A" gives
            // 0041 and "𠮷" gives 20BB7.
            return char.ConvertToUtf32(character, 0).ToString("X4");
        }

        /// <summary>
        /// 選んだ文字をセッションファイルに書きます（Result の Status 0 と、CharInfo の KosekiCode と bitmap。
        /// bitmap はセッションファイルのフォルダに描いた「コード.png」です）。履歴にも加えます。
        /// </summary>
        public void WriteResult(string sessionFile)
        {
            string ch = Character;
            string code = GetCode(ch);
            // The image name depends only on the code, so choosing the same character again
            // overwrites its earlier image.
            string image = code + ".png";
            DrawCharacter(ch, Path.Combine(Path.GetDirectoryName(sessionFile), image));

            XDocument session = XDocument.Load(sessionFile);
            // Any earlier Result is removed first, so running the tool again on the same session
            // file still leaves a single Result element.
            session.Root.Elements("Result").Remove();
            session.Root.Add(new XElement("Result", new XElement("Status", "0"),
                new XElement("CharInfo", new XElement("Char", ch), new XElement("KosekiCode", code), new XElement("bitmap", image))));
            session.Save(sessionFile);

            if (!string.IsNullOrEmpty(_historiesPath))
            {
                // Remove followed by Insert(0) moves an already listed character to the front
                // instead of duplicating it; for example, history [A, B, C] becomes [C, A, B]
                // after choosing C.
                Histories.Remove(ch);
                Histories.Insert(0, ch);
                // On first use the folder may not exist yet, because LoadChars found no file and
                // returned an empty list.
                Directory.CreateDirectory(Path.GetDirectoryName(_historiesPath));
                // The file is rewritten in full from the in-memory list, so Char values that were
                // read from any nesting come back flat under CharInfo, each with a freshly
                // computed code.
                new XElement("KosekiChars", Histories.Select(c => new XElement("CharInfo", new XElement("Char", c), new XElement("KosekiCode", GetCode(c))))).Save(_historiesPath);
            }
        }

        private static void DrawCharacter(string ch, string path)
        {
            using (Bitmap bitmap = new Bitmap(ImageSize, ImageSize))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSerif, ImageSize * 3 / 4, GraphicsUnit.Pixel))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.Clear(Color.White);
                g.DrawString(ch, font, Brushes.Black, new RectangleF(0, 0, ImageSize, ImageSize), format);
                bitmap.Save(path, ImageFormat.Png);
            }
        }

        private static List<string> LoadChars(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return new List<string>();
            }
            // Descendants finds Char at any depth; empty values are dropped and repeated
            // characters are kept once.
            return XElement.Load(path).Descendants("Char").Select(c => c.Value).Where(c => c.Length > 0).Distinct().ToList();
        }
    }
}
