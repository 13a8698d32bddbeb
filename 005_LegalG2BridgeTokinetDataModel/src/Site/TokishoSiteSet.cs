/*
 * Loads a registry-office site information CSV into memory at construction and answers lookups by
 * office code. SiteInfomationReader supplies the header record first and then one record per Read,
 * and each record is stored as a clone. Lookups scan the list linearly, and enumeration yields the
 * records in file order.
 */
using System;
using System.Collections.Generic;

using Legal.FENROBEX.Tokinet.DataModel;
using Legal.Util.IO;
using System.IO;

namespace Legal.G2Bridge.Tokinet.DataModel.Site
{
    /// <summary>
    /// 登記所サイト情報
    /// </summary>
    class TokishoSiteSet : ITokishoSiteSet
    {
        /// <summary>
        /// 登記所サイト情報の判定区分
        /// </summary>
        TokishoSiteSetKubun _kubun;

        /// <summary>
        /// サイト情報の元になったCSVファイル
        /// </summary>
        string _csvFile;

        /// <summary>
        /// サイト情報に登録されているレコードの一覧
        /// </summary>
        List<ISiteDataRecord> _records = new List<ISiteDataRecord>();

        /// <summary>
        /// 登記所サイト情報のヘッダ情報
        /// </summary>
        SiteHeaderRecord _header;

        /// <summary>
        /// 登記所サイト情報（CSV）を読み込みます
        /// </summary>
        /// <param name="kubun"></param>
        /// <param name="csvFile"></param>
        public TokishoSiteSet(TokishoSiteSetKubun kubun, string csvFile)
        {
            // Both checks run before any field is assigned, so a null, empty or nonexistent path
            // throws before loading starts.
            if (string.IsNullOrEmpty(csvFile))
            {
                throw new ArgumentNullException("CSVファイルが指定されていません");
            }
            if (!File.Exists(csvFile))
            {
                throw new FileNotFoundException(csvFile + "は存在しません");
            }

            _kubun = kubun;
            _csvFile = csvFile;
            Load();
        }

        /// <summary>
        /// 登記所サイト情報のCSVファイルのパスです
        /// </summary>
        private string CSVFilePath
        {
            get
            {
                return _csvFile;
            }
        }

        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        private void Load()
        {
            // The whole file is read eagerly, and the reader is disposed once the loop ends.
            using (SiteInfomationReader reader = new SiteInfomationReader(CSVFilePath))
            {
                _header = reader.Header;

                while (reader.Read())
                {
                    // Stores the clone returned for the current row, so each list entry is a
                    // separate object.
                    _records.Add((ISiteDataRecord)reader.GetCloneRecord());
                }
            }
        }


        #region ITokishoSiteSet メンバ

        /// <summary>
        /// 登記所サイト情報の判定区分
        /// </summary>
        public TokishoSiteSetKubun Kubun
        {
            get { return _kubun; }
        }

        /// <summary>
        /// 登記所コードに該当する登記所情報を返します。
        /// </summary>
        /// <param name="tcode">登記所コード</param>
        /// <returns></returns>
        public ISiteDataRecord GetDataByCode(string tcode)
        {
            foreach (ISiteDataRecord record in _records)
            {
                // Returns the first record whose code equals tcode case-insensitively, so a
                // duplicate code in the file is shadowed by its earlier row.
                if (record.ToukisyoCode.Equals(tcode, StringComparison.OrdinalIgnoreCase))
                {
                    return record;
                }
            }
            // null when no record has the code.
            return null;
        }

        /// <summary>
        /// 登記所コードに該当する登記所名を返します
        /// </summary>
        /// <param name="tcode">登記所コード</param>
        /// <returns></returns>
        public string GetTokishoName(string tcode)
        {
            ISiteDataRecord record = GetDataByCode(tcode);
            if (record != null)
            {
                return record.ToukisyoName;
            }
            // An unknown code yields an empty string rather than null.
            return string.Empty;
        }

        #endregion

        #region IEnumerable<SiteDataRecord> メンバ

        public IEnumerator<ISiteDataRecord> GetEnumerator()
        {
            // Enumerates the loaded list in file order.
            return _records.GetEnumerator();
        }

        #endregion

        #region IEnumerable メンバ

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
