/*
 * Models registry and deposit office code data as two record types. A header record holds type,
 * version and creation fields. A data record holds a serial number, office code, prefecture, name,
 * and start and end dates kept as text. The data record turns each date string into a nullable
 * DateTime, with null meaning unknown, and IsNowAvailable compares both dates with today to decide
 * whether the record is in force.
 */
using System;
using Legal.FENROBEX.Tokinet.DataModel;

namespace Legal.G2Bridge.Tokinet.DataModel.Site
{
    /// <summary>
    /// 登記所・供託所コードヘッダレコード
    /// </summary>
    public class SiteHeaderRecord
    {
        /// <summary>
        /// データ種別
        /// </summary>
        public string Syubetsu { get; set; }

        /// <summary>
        /// バージョン番号
        /// </summary>
        public string VerNo { get; set; }

        /// <summary>
        /// 作成日
        /// </summary>
        public string Created { get; set; }

        /// <summary>
        /// 予備１
        /// </summary>
        public string Yobi1 { get; set; }

        /// <summary>
        /// 予備２
        /// </summary>
        public string Yobi2 { get; set; }

        /// <summary>
        /// 予備３
        /// </summary>
        public string Yobi3 { get; set; }

    }

    /// <summary>
    /// 登記所・供託所コードレコード
    /// </summary>
    public class SiteDataRecord : ISiteDataRecord
    {
        /// <summary>
        /// 自分を複製した登記所/供託所コードデータレコードクラスを作成します。
        /// </summary>
        /// <returns></returns>
        public SiteDataRecord MakeClone()
        {
            // Copies all six string properties into a new, independent record instance.
            return new SiteDataRecord()
            {
                Tsuuban = Tsuuban,
                ToukisyoCode = ToukisyoCode,
                Prefecture = Prefecture,
                ToukisyoName = ToukisyoName,
                StartDate = StartDate,
                EndDate = EndDate
            };
        }

        /// <summary>
        /// 通番
        /// </summary>
        public string Tsuuban { get; set; }

        /// <summary>
        /// 登記所コード
        /// </summary>
        public string ToukisyoCode { get; set; }

        /// <summary>
        /// 管轄本局 都道府県
        /// </summary>
        public string Prefecture { get; set; }

        /// <summary>
        /// 登記所/供託所名
        /// </summary>
        public string ToukisyoName { get; set; }

        /// <summary>
        /// 供託金URL 使用開始日
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 供託金URL 使用終了日
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// Reads the first eight characters as year (positions 0–3), month (4–5) and day (6–7) and
        /// ignores anything after them. A null or empty value, one shorter than eight characters,
        /// or one starting with 99 gives null. A non-numeric part or an impossible date throws
        /// inside the try and also gives null.
        /// </summary>
        private DateTime? ConvertDateTime(string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value) && !value.StartsWith("99") && value.Length >= 8)
                {
                    int year = int.Parse(value.Substring(0, 4));
                    int month = int.Parse(value.Substring(4, 2));
                    int day = int.Parse(value.Substring(6, 2));
                    return new DateTime(year, month, day);
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// StartDateをDateTimeに変換して解釈したもの。
        /// Startdateは8桁目まで日付の規定。
        /// 99で始まる場合は供託所にURLを持っていない場合＝不備な場合として不明扱いにします。
        /// "",nullも不明として扱う
        /// </summary>
        public DateTime? StartDateTime
        {
            get
            {
                // Parsed again on each read; nothing is cached.
                return ConvertDateTime(StartDate);
            }
            
        }
        /// <summary>
        /// EndDateをDateTimeに変換して解釈したもの。
        /// Enddateは8桁目まで日付の規定。
        /// 99で始まる場合は供託所にURLを持っていない場合＝不備な場合として不明扱いにします。
        /// "",nullも不明として扱う
        /// </summary>
        public DateTime? EndDateTime
        {
            get
            {
                return ConvertDateTime(EndDate);
            }
        }

        /// <summary>
        /// このレコードが現在情報として使用可能かどうか調べます
        /// </summary>
        /// <returns>true:情報として利用可能,false:情報として利用不可</returns>
        public bool IsNowAvailable()
        {
            // An end date before today rules the record out. An end date equal to today still
            // counts, and an unknown end date sets no limit.
            if (EndDateTime != null && EndDateTime.Value < DateTime.Today) return false;
            // A record is usable only with a known start date on or before today; an unknown start
            // date gives false.
            if (StartDateTime != null && StartDateTime.Value <= DateTime.Today) return true;

            return false;
        }
    }
}
