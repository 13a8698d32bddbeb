/*
 * Declares a calculator that keeps one current fraction value and changes it step by step. Each
 * operation returns 0 on success or -1 on failure, and after a failure isError stays true until
 * reset is called.
 */
namespace Legal.ToukiJouhouBox.Bukken.Fraction
{
    /// <summary>
    /// 持分などの分数の計算器。演算は 0 で成功、-1 で失敗（以後は reset までエラー）です。
    /// </summary>
    public interface ILegalFractionCalculator
    {
        void reset();
        bool isError();
        int getCurValue(out long lBunshi, out long lBunbo);
        string getCurValueStr(bool isLglFRACTION_FMT_Normal);
        /// <summary>
        /// Each operation comes in two forms. The Str form takes the operand as text and the Value
        /// form takes numbers, so callers use whichever form matches what they hold.
        /// </summary>
        int plusStr(string strValue);
        int plusValue(long lBunshi, long lBunbo);
        int minusStr(string strValue);
        int minusValue(long lBunshi, long lBunbo);
        int multiStr(string strValue);
        int multiValue(long lBunshi, long lBunbo);
        int divideStr(string strValue);
        int divideValue(long lBunshi, long lBunbo);
        int calcGCMStr(string strValue);
        int calcGCMValue(long lValue);
        int calcLCMStr(string strValue);
        int calcLCMValue(long lValue);
        int calcTuuBunStr(string strValue);
        int calcTuuBunValue(long lBunbo);
    }
}
