/*
 * Reads the office CSV forward-only. The constructor opens the file as code page 932 and parses
 * the first line as the header. Each Read then moves to the next non-blank line and stores it as
 * the current record. The code and prefecture properties and GetCloneRecord read that current
 * record, so they are valid only after Read has returned true.
 */
using System;
using System.IO;
using System.Text;

namespace Legal.G2Bridge.Tokinet.DataModel.Site
{
    /// <summary>
    /// 登記所・供託所情報 (site_information.csv、Shift_JIS) の読み取り。
    /// 1 行目はヘッダ (データ種別,バージョン番号,作成日,予備1,予備2,予備3)、
    /// 2 行目以降は 1 行 1 件 (通番,登記所コード,都道府県,登記所名,使用開始日,使用終了日) です。
    /// </summary>
    class SiteInfomationReader : IDisposable
    {
        private StreamReader _reader;
        private SiteHeaderRecord _header;
        private SiteDataRecord _current;

        public SiteInfomationReader(string csvPath)
        {
            _reader = new StreamReader(csvPath, Encoding.GetEncoding(932));
            // For an empty file ReadLine gives null, which Split turns into one empty field, so
            // every header value becomes an empty string.
            string[] h = Split(_reader.ReadLine());
            _header = new SiteHeaderRecord()
            {
                Syubetsu = Field(h, 0),
                VerNo = Field(h, 1),
                Created = Field(h, 2),
                Yobi1 = Field(h, 3),
                Yobi2 = Field(h, 4),
                Yobi3 = Field(h, 5)
            };
        }

        /// <summary>
        /// ヘッダレコード
        /// </summary>
        public SiteHeaderRecord Header
        {
            get { return _header; }
        }

        /// <summary>
        /// 次のレコードを読みます。空行は読み飛ばし、終わりなら false を返します。
        /// </summary>
        public bool Read()
        {
            string line;
            while ((line = _reader.ReadLine()) != null)
            {
                // Lines holding only whitespace count as blank too.
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string[] f = Split(line);
                _current = new SiteDataRecord()
                {
                    Tsuuban = Field(f, 0),
                    ToukisyoCode = Field(f, 1),
                    Prefecture = Field(f, 2),
                    ToukisyoName = Field(f, 3),
                    StartDate = Field(f, 4),
                    EndDate = Field(f, 5)
                };
                return true;
            }
            // Cleared at end of file, so the current-record members must not be used once Read has
            // returned false.
            _current = null;
            return false;
        }

        /// <summary>
        /// 読んだレコードの登記所コード
        /// </summary>
        public string ToukisyoCode
        {
            get { return _current.ToukisyoCode; }
        }

        /// <summary>
        /// 読んだレコードの都道府県
        /// </summary>
        public string Prefecture
        {
            get { return _current.Prefecture; }
        }

        /// <summary>
        /// 読んだレコードの複製を返します。
        /// </summary>
        public SiteDataRecord GetCloneRecord()
        {
            return _current.MakeClone();
        }

        private static string[] Split(string line)
        {
            // Splits on every comma; quotes are not parsed here, only stripped later by Field.
            return (line ?? string.Empty).Split(',');
        }

        private static string Field(string[] fields, int index)
        {
            // Missing trailing fields read as empty. Each field is trimmed of spaces and then of
            // surrounding double quotes, so ' "01" ' becomes 01.
            return index < fields.Length ? fields[index].Trim().Trim('"') : string.Empty;
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
