using Legal.Util;

namespace Legal.ToukiJouhouBox.Bukken.Fraction
{
    /// <summary>
    /// 文字列の変換の種類
    /// </summary>
    public enum StringConvertType
    {
        /// <summary>
        /// 半角を全角に
        /// </summary>
        Wide,

        /// <summary>
        /// 全角を半角に
        /// </summary>
        Nallow,
    }

    /// <summary>
    /// 分数の文字列の全角・半角の変換
    /// </summary>
    public static class FracStringUtil
    {
        public static string StrConv(string value, StringConvertType type)
        {
            return type == StringConvertType.Wide ? StringUtil.HankakuToZenkaku(value) : StringUtil.ZenkakuToHankaku(value);
        }
    }
}
