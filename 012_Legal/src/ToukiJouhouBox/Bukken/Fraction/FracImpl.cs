/*
 * Keeps a running fraction as numerator and denominator strings and changes it one operand at a
 * time with arithmetic, greatest common divisor, least common multiple and common-denominator
 * steps. Each public operation turns its operand into fraction text and passes it, with an
 * operator code, to one private routine. That routine has FracSupport split the operand into
 * numerator and denominator text, accepting slash form, the 分の form and kanji numerals.
 * FracSupport then computes the new value in decimal and writes it back as strings. Any failure
 * sets a sticky error flag, and every later operation and read fails until reset is called.
 */
using System;

namespace Legal.ToukiJouhouBox.Bukken.Fraction
{
    /// <summary>
    /// コア分数型。
    /// </summary>
    public class FracImpl : ILegalFractionCalculator
    {
        /// <summary>
        /// Sticky: any failed operation sets it and only reset clears it, so one bad input makes
        /// every later result fail.
        /// </summary>
        private bool m_blIsError;//エラーか
        /// <summary>
        /// Denominator text. It starts at "1", and after + - * / it is positive, because the
        /// reduction step moves any sign to the numerator.
        /// </summary>
        private string m_strBunBo;//分母のデータです。
        /// <summary>
        /// Numerator text. It is kept as text and passed straight back to FracSupport, which parses
        /// it as decimal on every operation.
        /// </summary>
        private string m_strBunSi;//分子のデータです。

        /// <summary>
        /// Constructor
        /// </summary>
        public FracImpl()
        {
            // Starts the calculator at 0/1 with no error.
            reset();
        }

        #region ILegalFractionCalculator Members
        /// <summary>
        /// 計算器をリセットし0で初期化します。
        /// </summary>
        public void reset()
        {
            m_blIsError = false;
            // A denominator of 1 makes the start value the whole number 0; e.g. a fresh calculator
            // given plusValue(3, 4) holds 3/4.
            m_strBunBo = "1";
            m_strBunSi = "0";
        }

        /// <summary>
        /// 計算器のエラー状態をチェックします。
        /// </summary>
        /// <returns>成功またはエラーしました。</returns>
        public bool isError()
        {
            return m_blIsError;
        }

        /// <summary>
        /// 現在の値(分子と分母)を返します。
        /// </summary>
        /// <param name="lBunshi">結果の分子(out)</param>
        /// <param name="lBunbo">結果の分母(out)</param>
        /// <returns>0:成功</returns>
        public int getCurValue(out long lBunshi, out long lBunbo)
        {
            // The outputs are zeroed first, so a caller that gets -1 also sees 0 and 0.
            lBunshi = 0;
            lBunbo = 0;
            long lngBunSi;
            long lngBunBo;

            // Returns -1 when the error flag is set or when either stored string does not parse as
            // a long, for example a value beyond the long range.
            if (!isError() && long.TryParse(m_strBunSi, out lngBunSi) && long.TryParse(m_strBunBo, out lngBunBo))
            {
                lBunshi = lngBunSi;
                lBunbo = lngBunBo;
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// 計算結果を取得します。(スタイル指定あり)
        /// </summary>
        /// <param name="isLglFRACTION_FMT_Normal">変換のスタイル 【true: 85分の42,false: 42/85】</param>
        /// <returns>結果を含んでいる文字列</returns>
        public String getCurValueStr(bool isLglFRACTION_FMT_Normal)
        {
            // While in error, an empty string is returned instead of a formatted value.
            if (!isError())
            {
                return FracSupport.FC_getCurValueStr(m_strBunSi, m_strBunBo, isLglFRACTION_FMT_Normal);
            }

            return string.Empty;
        }

        /// <summary>
        /// 計算器に足し算を演算させます。
        /// </summary>
        /// <param name="strValue">足す値 (任意の分数)</param>
        /// <returns>0:成功</returns>
        public int plusStr(string strValue)
        {
            // The Str variants pass the text through unchanged, so any form FC_FAnalysis accepts
            // works here, such as "42/85", "85分の42" or a kanji numeral.
            return FractionCalculator_Operation(strValue, "+");
        }

        /// <summary>
        /// 計算器に足し算を演算させます。
        /// </summary>
        /// <param name="lBunshi">足す分子</param>
        /// <param name="lBunbo">足す分母</param>
        /// <returns>0:成功</returns>
        public int plusValue(long lBunshi, long lBunbo)
        {
            // The Value variants format the pair as "numerator/denominator". A negative
            // denominator therefore arrives as e.g. "3/-5", and reduction turns it into -3/5.
            return FractionCalculator_Operation(lBunshi.ToString() + "/" + lBunbo.ToString(), "+");
        }

        /// <summary>
        /// 計算器に引き算を演算させます。
        /// </summary>
        /// <param name="strValue">引く値 (任意の分数)</param>
        /// <returns>0:成功</returns>
        public int minusStr(string strValue)
        {
            // Subtraction is carried out in FC_OperationFCalc as addition of the operand with its
            // numerator negated.
            return FractionCalculator_Operation(strValue, "-");
        }

        /// <summary>
        /// 計算器に引き算を演算させます。
        /// </summary>
        /// <param name="lBunshi">引く分子</param>
        /// <param name="lBunbo">引く分母</param>
        /// <returns>0:成功</returns>
        public int minusValue(long lBunshi, long lBunbo)
        {
            return FractionCalculator_Operation(lBunshi.ToString() + "/" + lBunbo.ToString(), "-");
        }

        /// <summary>
        /// 計算器に掛け算を演算させます。
        /// </summary>
        /// <param name="strValue">かける値 (任意の分数)</param>
        /// <returns>0:成功</returns>
        public int multiStr(string strValue)
        {
            return FractionCalculator_Operation(strValue, "*");
        }

        /// <summary>
        /// 計算器に掛け算を演算させます。
        /// </summary>
        /// <param name="lBunshi">かける分子</param>
        /// <param name="lBunbo">かける分母</param>
        /// <returns>0:成功</returns>
        public int multiValue(long lBunshi, long lBunbo)
        {
            return FractionCalculator_Operation(lBunshi.ToString() + "/" + lBunbo.ToString(), "*");
        }

        /// <summary>
        /// 計算器に割り算を演算させます。
        /// </summary>
        /// <param name="strValue">割る値 (任意の分数)</param>
        /// <returns>0:成功</returns>
        public int divideStr(string strValue)
        {
            // Division swaps the operand's numerator and denominator. Dividing by any fraction
            // whose value is zero therefore fails, because its swapped denominator is 0.
            return FractionCalculator_Operation(strValue, "/");
        }

        /// <summary>
        /// 計算器に割り算を演算させます。
        /// </summary>
        /// <param name="lBunshi">割る分子</param>
        /// <param name="lBunbo">割る分母</param>
        /// <returns>0:成功</returns>
        public int divideValue(long lBunshi, long lBunbo)
        {
            return FractionCalculator_Operation(lBunshi.ToString() + "/" + lBunbo.ToString(), "/");
        }

        /// <summary>
        /// 計算器に最大公約数を演算させます。
        /// </summary>
        /// <param name="strValue">計算の中に使う値(整数)</param>
        /// <returns>0:成功</returns>
        public int calcGCMStr(string strValue)
        {
            // Uses only the numerators: the current numerator becomes GCD(current numerator,
            // operand numerator) and the denominator is kept; e.g. 12/1 with 18 gives 6/1.
            return FractionCalculator_Operation(strValue, "GCM");
        }

        /// <summary>
        /// 計算器に最大公約数を演算させます。
        /// </summary>
        /// <param name="lValue">計算の中に使う値(整数)</param>
        /// <returns>0:成功</returns>
        public int calcGCMValue(long lValue)
        {
            return FractionCalculator_Operation(lValue.ToString(), "GCM");
        }

        /// <summary>
        /// 計算器に最小公倍数を演算させます。
        /// </summary>
        /// <param name="strValue">計算の中に使う値(整数)</param>
        /// <returns>0:成功</returns>
        public int calcLCMStr(string strValue)
        {
            // Works like GCM but takes the least common multiple of the numerators; e.g. 4/1 with
            // 6 gives 12/1.
            return FractionCalculator_Operation(strValue, "LCM");
        }

        /// <summary>
        /// 計算器に最小公倍数を演算させます。
        /// </summary>
        /// <param name="lValue">計算の中に使う値(整数)</param>
        /// <returns>0:成功</returns>
        public int calcLCMValue(long lValue)
        {
            return FractionCalculator_Operation(lValue.ToString(), "LCM");
        }

        /// <summary>
        /// 計算器に通分を演算させます。
        /// </summary>
        /// <param name="strValue">計算の中に使う値(分数)</param>
        /// <returns>0:成功</returns>
        public int calcTuuBunStr(string strValue)
        {            
            // Rewrites the current value over the least common multiple of both denominators and
            // does not reduce it; e.g. 1/4 with 1/6 becomes 3/12.
            return FractionCalculator_Operation(strValue, "TB");
        }

        /// <summary>
        /// 計算器に通分を演算させます。
        /// </summary>
        /// <param name="lBunbo">計算の中に使う分母</param>
        /// <returns>0:成功</returns>
        public int calcTuuBunValue(long lBunbo)
        {
            // Only the operand's denominator affects the TB step, so the numerator is given as 1.
            return FractionCalculator_Operation("1/" + lBunbo.ToString(), "TB");
        }

        #endregion

        /// <summary>
        /// Shared path for every operation. It refuses to run once in error, parses the operand,
        /// and then updates both fields by reference. A false result from either helper sets the
        /// error flag.
        /// </summary>
        private int FractionCalculator_Operation(String strValue, String strOpe)
        {
            String obj_BunSi = string.Empty;
            String obj_BunBo = string.Empty;

            if (!m_blIsError &&
                FracSupport.FC_FAnalysis(strValue, out obj_BunSi, out obj_BunBo) &&
                FracSupport.FC_OperationFCalc(ref m_strBunSi, ref m_strBunBo, obj_BunSi, obj_BunBo, strOpe))
            {
                return 0;
            }
            else
            {
                // The stored fraction is left as it was on failure, but the flag still blocks all
                // later use.
                m_blIsError = true;
                return -1;
            }
        }
    }

    /// <summary>
    /// コア分数型サポート区。
    /// </summary>
    static class FracSupport
    {
        /// <summary>
        /// 分数型のデータが入っている文字列に変換して、取得することです。
        /// </summary>
        /// <param name="strBunSi">分子のデータ</param>
        /// <param name="strBunBo">分母のデータ</param>
        /// <param name="isLglFRACTION_FMT_Normal">変換のスタイル 【true: 85分の42,false: 42/85】</param>
        /// <returns>結果を含んでいる文字列</returns>
        public static String FC_getCurValueStr(String strBunSi, String strBunBo, bool isLglFRACTION_FMT_Normal)
        {
            // The normal style puts the denominator first, joined with 分の, and converts the result
            // to full-width characters. In both styles a denominator of exactly "1" prints only
            // the numerator.
            if (isLglFRACTION_FMT_Normal)
            {
                if (strBunBo == "1")
                {
                    return FracStringUtil.StrConv(strBunSi, StringConvertType.Wide);
                }
                else
                {
                    return FracStringUtil.StrConv(strBunBo + "分の" + strBunSi, StringConvertType.Wide);
                }
            }
            else
            {
                if (strBunBo == "1")
                {
                    return strBunSi;
                }
                else
                {
                    return strBunSi + "/" + strBunBo;
                }
            }
        }

        /// <summary>
        /// 入力した数値を分子と分母に分けます。
        /// </summary>
        /// <param name="strValue">入力する任意の文字列</param>
        /// <param name="strBunSi">分子(out)</param>
        /// <param name="strBunBo">分母(out)</param>
        /// <returns>成功すると、true</returns>
        public static bool FC_FAnalysis(String strValue, out String strBunSi, out String strBunBo)
        {
            // The outputs start empty so they have a value even when an exception cuts parsing
            // short.
            strBunSi = string.Empty;
            strBunBo = string.Empty;

            // Character substitution runs before narrowing. Then half-width and full-width spaces,
            // tabs, three kinds of comma and the 持分 label are removed, so "持分 85分の42" becomes
            // "85分の42".
            strValue = FracStringUtil.StrConv(StrUtil_ConvGNEx(strValue), StringConvertType.Nallow);//全角から半角に変換
            strValue = strValue.Replace(" ", string.Empty);
            strValue = strValue.Replace("　", string.Empty);
            strValue = strValue.Replace("\t", string.Empty);
            strValue = strValue.Replace(",", string.Empty);
            strValue = strValue.Replace("、", string.Empty);
            strValue = strValue.Replace("，", string.Empty);
            strValue = strValue.Replace("持分", string.Empty);
            
            bool blReturn = false;
            try
            {
                // A slash at index 0 is not taken as a separator because the test is > 0. So "/5"
                // falls to the whole-number branch, and it fails later when '/' reaches the
                // numeral parser.
                int intXcod = strValue.IndexOf("/");
                if (intXcod > 0)
                {
                    strBunSi = strValue.Substring(0, intXcod);
                    strBunBo = strValue.Substring(intXcod + 1);
                }
                else
                {
                    // In the 分の form the denominator comes first: "85分の42" gives numerator "42"
                    // and denominator "85". The +2 skips the two-character marker.
                    intXcod = strValue.IndexOf("分の");
                    if (intXcod > 0)
                    {
                        strBunSi = strValue.Substring(intXcod + 2);
                        strBunBo = strValue.Substring(0, intXcod);
                    }
                    else
                    {
                        // Text with neither separator becomes a whole number over 1.
                        strBunSi = strValue;
                        strBunBo = "1";
                    }
                }

                #region 数字文字と漢数字を変換する
                decimal decW1;
                // Text that already parses as a decimal is kept exactly as written. Anything else
                // goes through the kanji-numeral parser, whose exception for an unknown character
                // is caught below and yields false. Empty text parses as 0, so "5/" gives the
                // denominator "0", which the arithmetic operators later reject.
                if (!decimal.TryParse(strBunSi, out decW1))
                {
                    decW1 = StrUtil_StrToNum(strBunSi);
                    strBunSi = decW1.ToString(); //文字型だからシステムに戻して文字型になる        
                }
                if (!decimal.TryParse(strBunBo, out decW1))
                {
                    decW1 = StrUtil_StrToNum(strBunBo);
                    strBunBo = decW1.ToString(); //文字型だからシステムに戻して文字型になる    
                }
                #endregion

                blReturn = true;
            }
            catch
            {
                blReturn = false;
            }

            return blReturn;
        }

        /// <summary>
        /// コア分数型の計算をします。
        /// </summary>
        /// <param name="strBunSi1">最初の分子</param>
        /// <param name="strBunBo1">最初の分母</param>
        /// <param name="strBunSi2">２番目の分子</param>
        /// <param name="strBunBo2">２番目の分母</param>
        /// <param name="strOpe">演算子</param>
        /// <returns>無事に計算を完成だったら、True</returns>
        public static bool FC_OperationFCalc(ref String strBunSi1, ref String strBunBo1, String strBunSi2, String strBunBo2, String strOpe)
        {
            // Parses all four strings as decimals, applies the operator and writes the result back
            // through the ref pair. The ref strings change only on success paths. Parse failures,
            // overflow and division errors are caught and reported as false.
            bool blReturn = false;
            Decimal decK1bun1, decK1bun2, decK2bun1, decK2bun2;
            try
            {
                decK1bun1 = decimal.Parse(strBunSi1);//Int1
                decK1bun2 = decimal.Parse(strBunBo1);//Int1
                decK2bun1 = decimal.Parse(strBunSi2);//Int2
                decK2bun2 = decimal.Parse(strBunBo2);//Int2
                decimal decW1;
                switch (strOpe)
                {
                    // GCM and LCM use the two numerators only and keep the first denominator
                    // unchanged.
                    case "GCM":
                        decK1bun1 = getGCM(decK1bun1, decK2bun1);
                        strBunBo1 = decK1bun2.ToString();
                        strBunSi1 = decK1bun1.ToString();
                        blReturn = true;
                        break;
                    case "LCM":
                        decK1bun1 = getLCM(decK1bun1, decK2bun1);
                        strBunBo1 = decK1bun2.ToString();
                        strBunSi1 = decK1bun1.ToString();
                        blReturn = true;
                        break;
                    case "TB":
                        // TB puts the current fraction over LCM(first denominator, second
                        // denominator) and scales the numerator to match, without reducing.
                        decW1 = getLCM(decK1bun2, decK2bun2);
                        strBunBo1 = decW1.ToString();
                        strBunSi1 = ((decW1 / decK1bun2) * decK1bun1).ToString();
                        blReturn = true;
                        break;
                    default:
                        // For the four arithmetic operators the operand is rewritten first: -
                        // becomes + with a negated numerator, and / becomes * by the reciprocal.
                        switch (strOpe)
                        {
                            case "-":
                                decK2bun1 = -decK2bun1;
                                break;
                            case "/":
                                decW1 = decK2bun1;
                                decK2bun1 = decK2bun2;
                                decK2bun2 = decW1;
                                break;
                        }
                        // Zero denominators are checked after the swap, so dividing by 0/n fails
                        // just as any input over 0 does.
                        if (decK1bun2 == 0 || decK2bun2 == 0)
                        {
                            return blReturn;
                        }
                        // Both fractions are reduced first, which keeps the intermediate products
                        // small.
                        if (!yakubun(ref decK1bun1, ref decK1bun2))
                        {
                            return blReturn;
                        }
                        if (!yakubun(ref decK2bun1, ref decK2bun2))
                        {
                            return blReturn;
                        }

                        if (strOpe == "+" || strOpe == "-") //  分母同士の足し算と引き算
                        {
                            // Example: 1/2 + 1/3 gives LCM 6 and numerator (6/2)*1 + (6/3)*1 = 5,
                            // so the result is 5/6.
                            decW1 = getLCM(decK1bun2, decK2bun2);
                            // Stops before a 0 LCM can be used as a divisor on the next line.
                            if (decW1 == 0)
                            {
                                return blReturn;
                            }
                            decK1bun1 = ((decW1 / decK1bun2) * decK1bun1) + ((decW1 / decK2bun2) * decK2bun1);
                            decK1bun2 = decW1;
                        }
                        else if (strOpe == "*" || strOpe == "/")//掛ける(*)と割る(/)
                        {
                            // Cross-reduction pairs each numerator with the other fraction's
                            // denominator before multiplying. E.g. 1/2 ÷ 3/4 becomes 1/2 × 4/3,
                            // which cross-reduces to 1/1 × 2/3 and gives 2/3.
                            if (!yakubun(ref decK1bun1, ref decK2bun2))
                            {
                                return blReturn;
                            }
                            if (!yakubun(ref decK2bun1, ref decK1bun2))
                            {
                                return blReturn;
                            }
                            decK1bun1 *= decK2bun1;
                            decK1bun2 *= decK2bun2;
                        }

                        // A final reduction also moves any minus sign to the numerator before the
                        // result is stored.
                        if (!yakubun(ref decK1bun1, ref decK1bun2))
                        {
                            return blReturn;
                        }

                        strBunBo1 = decK1bun2.ToString();
                        strBunSi1 = decK1bun1.ToString();

                        blReturn = true;
                        break;
                }
            }
            catch
            {
                blReturn = false;
            }

            return blReturn;
        }

        #region private static  補助用メソード
        /// <summary>
        /// 約分する
        /// </summary>
        /// <param name="varBunSi">約するやり方</param>
        /// <param name="varBunBo">約するやり方</param>
        /// <returns>成功したら、true です。</returns>
        private static bool yakubun(ref Decimal varBunSi, ref Decimal varBunBo)
        {
            // ゼロは除数（分母）にはなれない
            if (varBunBo == 0)
            {
                return false;
            }

            // 分子がゼロの場合は分母を1にする
            if (varBunSi == 0)
            {
                varBunBo = 1;
                return true;
            }

            // 分子の絶対値と分母の絶対値の最大公約数を算出
            Decimal decW1 = getGCM(varBunBo, varBunSi);

            // Divides both parts by the GCD of their floored absolute values, then flips both
            // signs if the denominator is negative; e.g. -4/-6 becomes -2/-3 and then 2/3.
            varBunSi = varBunSi / decW1;
            varBunBo = varBunBo / decW1;
            if (varBunBo < 0)
            {
                varBunBo = -varBunBo;
                varBunSi = -varBunSi;
            }

            return true;
        }

        /// <summary>
        /// 数値１と数値２から、最小公倍数を求める。
        /// </summary>
        /// <param name="varNum1">数値１</param>
        /// <param name="varNum2">数値２</param>
        /// <returns>数値１と数値２の最小公倍数</returns>
        private static Decimal getLCM(Decimal varNum1, Decimal varNum2)
        {
            // 最小公倍数を求めます
            Decimal decW1 = getGCM(varNum1, varNum2);
            // A GCD of 0 (both inputs 0, or a caught failure in getGCM) returns 0 instead of
            // dividing. Otherwise, e.g., 4 and 6 give |(4/2)*6| = 12. Overflow in the product is
            // not caught here and passes to the caller.
            if (decW1 != 0)
            {
                //最小公倍数を公式で求めます。
                return Math.Abs((varNum1 / decW1) * varNum2);
            }

            return 0;
        }

        /// <summary>
        /// 数値１と数値２の公約数を求める。
        /// </summary>
        /// <param name="varNum1">数値１</param>
        /// <param name="varNum2">数値２</param>
        /// <returns>数値１と数値２の公約数</returns>
        private static Decimal getGCM(Decimal varNum1, Decimal varNum2)
        {
            Decimal decW1;

            try
            {
                // Works on floored absolute values, so signs are ignored and any fractional part
                // is dropped before Euclid's algorithm runs.
                varNum1 = Math.Floor(Math.Abs(varNum1));
                varNum2 = Math.Floor(Math.Abs(varNum2));
                // The larger value moves to varNum1 so the remainder loop starts from the bigger
                // number.
                if (varNum1 < varNum2)
                {
                    decW1 = varNum1;
                    varNum1 = varNum2;
                    varNum2 = decW1;
                }
                // Any number divides zero, so the GCM of n and 0 is n.
                if (varNum2 == 0)
                {
                    return varNum1;
                }

                while (true)
                {
                    // The remainder is computed with Floor. E.g. 18 and 12 leave 6, then 12 and 6
                    // leave 0, so 6 is returned.
                    decW1 = (varNum1 - (Math.Floor(varNum1 / varNum2) * varNum2));
                    if (decW1 == 0)
                    {
                        return varNum2;
                    }

                    varNum1 = varNum2;
                    varNum2 = decW1;
                }
            }
            catch { }

            // Reached only when an exception inside the try was swallowed.
            return 0;
        }
        #endregion

        #region other self function
        /// <summary>
        /// Replaces, in array order, every occurrence of each character in strFchar with the
        /// character at the same index in strTchar. The two arrays must stay the same length and
        /// aligned index by index.
        /// </summary>
        private static String StrUtil_ConvGNEx(String strSrc)
        {
            char[] strFchar = new char[] {
			'〇'
			, '壱'
			, '弐'
			, '参'
			, '四'
			, '五'
			, '六'
			, '七'
			, '八'
			, '九'
			, '一'
			, '二'
			, '三'
			, '\uE524'
			, '\uE525'
			, '\uE526'
			, '\uE527'
			, '\uE528'
			, '\uE529'
			, '\uE52A'
			, '\uE52B'
			, '\uE52C'
			, '\uE52D'
			, '\uE52E'
			, '\uE52F'
			, '\uE530'
			, '\uE531'
			, '\uE534'
			, '\uE535'
			, '\uE536'
			, '\uE537'
			, '\uE538'
			, '\uE539'
			, '\uE53A'
			, '\uE53B'
			, '\uE53C'
			, '\uE53D'
			, '\uE53E'
			, '\uE53F'
			, '\uE540'
			, '\uE541'
			, '．'
			, '・'
			, '‐'
			, '－'
			, '―'
			, 'ー'        
            };
            char[] strTchar = new char[] {
			'0'
			, '1'
			, '2'
			, '3'
			, '4'
			, '5'
			, '6'
			, '7'
			, '8'
			, '9'
			, '1'
			, '2'
			, '3'
			, '0'
			, '1'
			, '2'
			, '3'
			, '4'
			, '5'
			, '6'
			, '7'
			, '8'
			, '9'
			, '.'
			, '1'
			, '2'
			, '3'
			, '0'
			, '1'
			, '2'
			, '3'
			, '4'
			, '5'
			, '6'
			, '7'
			, '8'
			, '9'
			, '.'
			, '1'
			, '2'
			, '3'
			, '.'
			, '.'
			, '-'
			, '-'
			, '-'
			, '-'
			};
            int intLoop = strFchar.Length;
            for (int intCnt = 0; intCnt < intLoop; intCnt++)
            {
                strSrc = strSrc.Replace(strFchar[intCnt], strTchar[intCnt]);
            }

            return strSrc;
        }

        /// <summary>
        /// 漢数字を数字に変換
        /// </summary>
        /// <param name="strSrc">変換元文字列（漢数字)</param>
        /// <returns>変換した数値</returns>
        private static decimal StrUtil_StrToNum(String strSrc)
        {
            // Digit runs collect in strNum. 十/拾, 百 and 千 turn the pending digits, or 1 if there
            // are none, into that unit. 万, 億, 兆 and 京 fold everything below them into their own
            // group. E.g. "3百2十5" gives 300 + 20 + 5 = 325, and "1万2千" gives 1×10000 + 2000 =
            // 12000.
            char[] strChar = strSrc.ToCharArray();
            decimal decJyu = 0; //拾用カウンタ
            decimal decHyaku = 0; //百用カウンタ
            decimal decSen = 0; //千用カウンタ
            decimal decMan = 0; //万用カウンタ
            decimal decOku = 0; //億用カウンタ
            decimal decChou = 0; //兆用カウンタ
            decimal decKei = 0; //京用カウンタ

            String strNum = String.Empty;
            for (int i = 0; i < strChar.Length; i++)
            {
                if ("0123456789".IndexOf(strChar[i]) >= 0)
                {
                    strNum += strChar[i];
                    continue;
                }

                //全角半角入り乱れでも一応計算できるように
                switch (strChar[i])
                {
                    case '十':
                    case '拾':
                        // A digit run that fails to parse leaves this counter as it was; the
                        // pending digits are cleared either way.
                        if (String.IsNullOrEmpty(strNum))
                        {
                            decJyu = 10;
                        }
                        else
                        {
                            decimal varW1;
                            if (decimal.TryParse(strNum, out varW1))
                            {
                                decJyu = (varW1 * 10);
                            }
                        }
                        strNum = String.Empty;
                        break;
                    case '百':
                        if (String.IsNullOrEmpty(strNum))
                        {
                            decHyaku = 100;
                        }
                        else
                        {
                            decimal varW1;
                            if (decimal.TryParse(strNum, out varW1))
                            {
                                decHyaku = (varW1 * 100);
                            }
                        }
                        strNum = String.Empty;
                        break;
                    case '千':
                        if (String.IsNullOrEmpty(strNum))
                        {
                            decSen = 1000;
                        }
                        else
                        {
                            decimal varW1;
                            if (decimal.TryParse(strNum, out varW1))
                            {
                                decSen = (varW1 * 1000);
                            }
                        }
                        strNum = String.Empty;
                        break;
                    case '万':
                        {
                            decimal decW0;
                            // The three small counters are read first, then the pending digits are
                            // parsed into decW0, and the sum becomes this group's value. The small
                            // counters then restart for the next group.
                            decW0 = decSen + decHyaku + decJyu + (decimal.TryParse(strNum, out decW0) ? decW0 : 0);
                            decJyu = 0;
                            decHyaku = 0;
                            decSen = 0;
                            strNum = String.Empty;
                            decMan = decW0;
                        }
                        break;
                    case '億':
                        {
                            decimal decW0;
                            decW0 = decSen + decHyaku + decJyu + (decimal.TryParse(strNum, out decW0) ? decW0 : 0);
                            decJyu = 0;
                            decHyaku = 0;
                            decSen = 0;
                            strNum = String.Empty;
                            decOku = decW0;
                        }
                        break;
                    case '兆':
                        {
                            decimal decW0;
                            decW0 = decSen + decHyaku + decJyu + (decimal.TryParse(strNum, out decW0) ? decW0 : 0);
                            decJyu = 0;
                            decHyaku = 0;
                            decSen = 0;
                            strNum = String.Empty;
                            decChou = decW0;
                        }
                        break;
                    case '京':
                        {
                            decimal decW0;
                            decW0 = decSen + decHyaku + decJyu + (decimal.TryParse(strNum, out decW0) ? decW0 : 0);
                            decJyu = 0;
                            decHyaku = 0;
                            decSen = 0;
                            strNum = String.Empty;
                            decKei = decW0;
                        }
                        break;
                    default://ここ来たら、何か変
                        // Any other character aborts the parse, and FC_FAnalysis turns that
                        // exception into false.
                        throw new System.Exception();
                }
            }

            // Groups are scaled by 10^16, 10^12, 10^8 and 10^4 and added to the remaining small
            // units and any trailing digits. decHyaku is reused here only as the out target for
            // that last parse.
            return (decKei * 10000000000000000) + (decChou * 1000000000000) + (decOku * 100000000) + (decMan * 10000) + decSen + decHyaku + decJyu +
                (decimal.TryParse(strNum, out decHyaku) ? decHyaku : 0);
        }
        #endregion
    }
}
