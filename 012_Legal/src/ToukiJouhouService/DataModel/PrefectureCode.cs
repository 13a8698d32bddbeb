/*
 * Builds a fixed table of 47 prefectures once, in the static constructor, giving each name a
 * two-digit code from its position. The table supports lookup by exact name and splitting off a
 * leading prefecture name from a location string.
 */
using System;
using System.Collections.Generic;

namespace Legal.ToukiJouhouService.DataModel
{
    /// <summary>
    /// 都道府県（JISの都道府県コードと名前）
    /// </summary>
    public class PrefectureCode
    {
        /// <summary>
        /// Order matters here: each code is the entry's index plus one, so reordering the array
        /// would change the codes.
        /// </summary>
        private static readonly string[] Names =
        {
            "北海道", "青森県", "岩手県", "宮城県", "秋田県", "山形県", "福島県", "茨城県", "栃木県", "群馬県",
            "埼玉県", "千葉県", "東京都", "神奈川県", "新潟県", "富山県", "石川県", "福井県", "山梨県", "長野県",
            "岐阜県", "静岡県", "愛知県", "三重県", "滋賀県", "京都府", "大阪府", "兵庫県", "奈良県", "和歌山県",
            "鳥取県", "島根県", "岡山県", "広島県", "山口県", "徳島県", "香川県", "愛媛県", "高知県", "福岡県",
            "佐賀県", "長崎県", "熊本県", "大分県", "宮崎県", "鹿児島県", "沖縄県",
        };

        private static readonly List<PrefectureCode> All = new List<PrefectureCode>();

        static PrefectureCode()
        {
            for (int i = 0; i < Names.Length; i++)
            {
                // The D2 format pads to two digits, so index 0 gives 01 and index 46 gives 47.
                All.Add(new PrefectureCode((i + 1).ToString("D2"), Names[i]));
            }
        }

        /// <summary>
        /// The constructor is private, so the instances built in the static constructor are the
        /// only ones.
        /// </summary>
        private PrefectureCode(string code, string name)
        {
            Code = code;
            Name = name;
        }

        /// <summary>
        /// 都道府県コード（"01"～"47"）
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// 名前（例：東京都）
        /// </summary>
        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 名前（例：東京都）の都道府県を返します（無ければnull）。
        /// </summary>
        public static PrefectureCode Find(string fullName)
        {
            // The comparison is exact, so a name missing its final character returns null.
            return All.Find(p => p.Name == fullName);
        }

        /// <summary>
        /// 所在を、先頭の都道府県名とその後に分けます（都道府県名で始まらなければ Prefecture はnull、Rest は所在のまま）。
        /// </summary>
        public static SplitSyozaiResult SplitSyozai(string syozai)
        {
            // Null input is treated as empty, so Rest is never null.
            SplitSyozaiResult result = new SplitSyozaiResult { Rest = syozai ?? string.Empty };
            foreach (PrefectureCode p in All)
            {
                // The first name in table order that starts the text is removed, and only that
                // one. For example, 東京都千代田区 gives Prefecture 東京都 and Rest 千代田区.
                if (result.Rest.StartsWith(p.Name, StringComparison.Ordinal))
                {
                    result.Prefecture = p;
                    result.Rest = result.Rest.Substring(p.Name.Length);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// SplitSyozai の結果
        /// </summary>
        public class SplitSyozaiResult
        {
            public PrefectureCode Prefecture { get; set; }

            /// <summary>
            /// 都道府県名の後の所在
            /// </summary>
            public string Rest { get; set; }
        }
    }
}
