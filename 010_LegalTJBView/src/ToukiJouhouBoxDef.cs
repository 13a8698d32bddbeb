/*
 * Japanese UI message constants: notices for running in read-only mode, and summary and detail
 * texts telling whether property information for online filing has been obtained.
 */
using System;



namespace Legal.TJBView
{
    public static class ToukiJouhouBoxDef
    {
        /// <summary>
        /// Being const, these strings are copied into calling code at compile time, so edited text
        /// needs those callers rebuilt.
        /// </summary>
        public const String MessageReadOnlyFooter = "読み取り専用で起動しています。";
        public const String MessageReadOnlyAction = "読み取り専用で起動しています。この機能は使用できません。";

            // 7月7日追加
        public const String MessageInformerExistSummary = "オンライン申請用物件情報（取得済）"; 
        public const String MessageInformerNoneSummary = "オンライン申請用物件情報（未取得）"; 
        public const String MessageInformerExistDetail = "オンライン申請で使用する物件情報を取得済みです。"; 
        public const String MessageInformerNoneDetail = "オンライン申請で使用する物件情報は取得されていません"; // 2014年6月26日：文章変更
    }
}
