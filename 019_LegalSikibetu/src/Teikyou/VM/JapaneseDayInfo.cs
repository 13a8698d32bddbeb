/*
 * View model for one calendar day cell. It holds one date and derives from it the Japanese era and
 * era year, a holiday code, a 六輝 code, and the brushes used to draw the cell. Era, year, holiday
 * and 六輝 are computed lazily on first read and cached in fields that start at -1. Holiday rules
 * are coded month by month in HolidayChecker for 2007 through 2050, with the equinox days read
 * from two tables indexed by year minus 2007. The cell reaches the surrounding calendar through
 * OneWeekParent.Parent, whose date is compared for the background colour and which receives day
 * clicks.
 */
using System;
using System.Windows.Input;
using System.Windows.Media;

using Legal.UI.Util.MVVM;

namespace Legal.Sikibetu.Teikyou.VM
{
    /// <summary>
    /// カレンダー情報
    ///     和暦と休日のチェックとデータを提供する
    /// </summary>
    public class JapaneseDayInfo : VMBase
    {
        // 六輝の名称
        static string[] _rokkiName = new string[]{"", "大安", "赤口", "先勝", "友引", "先負", "仏滅"};

        // 休日の名称
        static string[] _holidayName = new string[]{"", "振替休日", "国民の休日", "元日", "成人の日", "建国記念の日", "春分の日",
                                        "昭和の日", "憲法記念日", "みどりの日", "こどもの日", "海の日", "敬老の日",
                                        "秋分の日", "体育の日", "文化の日", "勤労感謝の日", "天皇誕生日", "山の日"};

        // 元号の名称
        static string[] _eraName = new string[]{"", "明治", "大正", "昭和", "平成", "令和"};

        // 西暦対応の和暦
        static System.Globalization.JapaneseCalendar _jc = new System.Globalization.JapaneseCalendar();

        // 陰暦対応の和暦
        static System.Globalization.JapaneseLunisolarCalendar _jlc = new System.Globalization.JapaneseLunisolarCalendar();

        // 和暦のサポート範囲
        static DateTime _jcMinSupportedDateTime = new DateTime(1873, 1, 1);

        // 休日のサポート範囲
        static DateTime _minHolidaySupportedDateTime = new DateTime(2007, 1, 1);
        /// <summary>
        /// The maximum is 23:59:59.999 on 31 December 2050, so times during that last day stay
        /// inside the range. Together with the 2007 minimum, this keeps Year - 2007 within the 44
        /// entries of _Syunbun and _Syuubun.
        /// </summary>
        static DateTime _maxHolidaySupportedDateTime = new DateTime(2050, 12, 31, 23, 59, 59, 999);

        // 連続した2007年から2050年までの春分の日(３月の日付)
        static byte[] _Syunbun = new byte[]
        {
            21,20,20,21,21,20,20,21,21,20,20,21,21,20,20,21,21,20,20,20,
            21,20,20,20,21,20,20,20,21,20,20,20,21,20,20,20,21,20,20,20,
            21,20,20,20,
        };
        // 連続した2007年から2050年までの秋分の日(９月の日付)
        static byte[] _Syuubun = new byte[]
        {
            23,23,23,23,23,22,23,23,23,22,23,23,23,22,23,23,23,22,23,23,
            23,22,23,23,23,22,23,23,23,22,23,23,23,22,23,23,23,22,22,23,
            23,22,22,23,
        };

        // 親のポインタ
        OneWeekList _OneWeekParent;
        /// <summary>
        /// Must be assigned before BackgroundColor is read or a day is clicked, since both go
        /// through OneWeekParent.Parent.
        /// </summary>
        public OneWeekList OneWeekParent { get { return _OneWeekParent; } set { _OneWeekParent = value; } }

        // 現在の月
        private bool _IsNowMonth = true;

        // 日付
        private DateTime _dateTime;
        // 時代
        private int _era;
        // 和暦の年
        private int _jyear;
        // 休日のコード
        private int _holiday;
        // 六輝のコード
        private int _rokki;

        /// <summary>
        /// クラスの初期化
        /// </summary>
        public JapaneseDayInfo()
        {
            // MinValue marks the date as not yet set for the DateTime setter, and -1 marks each
            // derived code as not yet computed.
            _dateTime = DateTime.MinValue;
            _era = -1;
            _jyear = -1;
            _holiday = -1;
            _rokki = -1;
        }

        /// <summary>
        /// 西暦
        /// </summary>
        public DateTime DateTime
        {
            get{ return _dateTime; }
            // Because later sets are ignored, the cached era, year, holiday and 六輝 values, which
            // are never reset, always match the stored date.
            set
            {
                // 初回インスタンスを作成したときしか代入は無い
                if (_dateTime == DateTime.MinValue)
                    _dateTime = value;
            }
        }

        /// <summary>
        /// 西暦の年
        /// </summary>
        public int Year { get { return _dateTime.Year; } }
        /// <summary>
        /// 西暦の月
        /// </summary>
        public int Month { get { return _dateTime.Month; } }
        /// <summary>
        /// 西暦の日
        /// </summary>
        public int Day { get { return _dateTime.Day; } }
        /// <summary>
        /// 西暦の曜日
        /// </summary>
        public DayOfWeek DayOfWeek { get { return _dateTime.DayOfWeek; } }

        /// <summary>
        /// 和暦の時代
        /// </summary>
        public int Era
        {
            get
            {
                // One EraChecker call fills both _era and _jyear, so a later read of JYear comes
                // from the cache.
                if (_era == -1)
                    EraChecker(_dateTime, out _era, out _jyear);
                return _era;
            }
        }
        /// <summary>
        /// The era number indexes _eraName. Dates outside the supported range give 0 and so an
        /// empty name.
        /// </summary>
        public string EraStr { get { return _eraName[Era]; } }
        /// <summary>
        /// 和暦の年
        /// </summary>
        public int JYear
        {
            get
            {
                if (_jyear == -1)
                    EraChecker(_dateTime, out _era, out _jyear);
                return _jyear;
            }
        }
        /// <summary>
        /// 休日か？
        /// </summary>
        public int Holiday
        {
            get
            {
                // Codes index _holidayName. A code of 0 means an ordinary day or a date outside
                // 2007 to 2050, which is also why IsHoliday tests for nonzero.
                if (_holiday == -1)
                    _holiday = HolidayChecker(_dateTime);
                return _holiday;
            }
        }
        public string HolidayStr { get { return _holidayName[Holiday]; } }
        public bool IsHoliday { get { return Holiday != 0; } }

        /// <summary>
        /// 六輝
        /// </summary>
        public int Rokki
        {
            get
            {
                // The result is 1 to 6 inside the lunisolar calendar's range, or 0 outside it,
                // which maps to the empty name in _rokkiName.
                if (_rokki == -1)
                    _rokki = RokkiChecker(_dateTime);
                return _rokki;
            }
        }
        public string RokkiStr { get { return _rokkiName[Rokki]; } }

        /// <summary>
        /// 今月か？
        /// </summary>
        public bool IsNowMonth
        {
            get { return _IsNowMonth; }
            set { _IsNowMonth = value; }
        }
        public Brush BackgroundColor
        {
            get
            {
                // Checked in priority order, with null leaving the background unset. A date equal
                // to the parent's date beats the out-of-month gray, which beats the highlight for
                // today's month and day.
                if (DateTime.Year == OneWeekParent.Parent.Year &&
                    DateTime.Month == OneWeekParent.Parent.Month &&
                    DateTime.Day == OneWeekParent.Parent.Day)
                    return Brushes.LightSkyBlue;

                if (_IsNowMonth == false)
                    return Brushes.LightGray;

                if (DateTime.Month == DateTime.Now.Month &&
                    DateTime.Day == DateTime.Now.Day)
                    return Brushes.LightGreen;

                return null;
            }
        }
        public Brush ForegroundColor
        {
            get
            {
                // Out-of-month days stay gray even when they are holidays or weekends, because
                // this check comes first.
                if (_IsNowMonth == false)
                    return Brushes.Gray;

                // 休日なら
                if (Holiday >= 1)
                    return Brushes.Red;

                // 日曜日なら
                if (DayOfWeek == DayOfWeek.Sunday)
                    return Brushes.Red;

                // 土曜日なら
                if (DayOfWeek == DayOfWeek.Saturday)
                    return Brushes.Blue;

                // 平日なら
                return Brushes.Black;
            }
        }

        // 和暦の時代と年を求める
        private static void EraChecker(DateTime dateTime, out int era2, out int jyear)
        {
            // Dates from 1873-01-01 up to the calendar's maximum take their era and era year from
            // JapaneseCalendar; any other date yields era 0 and year 0.
            if (_jcMinSupportedDateTime <= dateTime && dateTime <= _jc.MaxSupportedDateTime)
            {
                era2 = _jc.GetEra(dateTime);
                jyear = _jc.GetYear(dateTime);
            }
            else
            {
                era2 = 0;
                jyear = 0;
            }
            return;
        }

        // 陰暦から六輝を求める
        private static int RokkiChecker(DateTime dateTime)
        {
            // Outside the range supported by JapaneseLunisolarCalendar, the 六輝 code is 0.
            if (dateTime < _jlc.MinSupportedDateTime || _jlc.MaxSupportedDateTime < dateTime)
                return 0;

            // A year of 0 is replaced with 1 before it is passed to GetLeapMonth.
            int year = _jlc.GetYear(dateTime);
            // 年が0のときは1とする
            if (year == 0)
                year = 1;

            int month = _jlc.GetMonth(dateTime);

            // 閏月なら
            int lm = _jlc.GetLeapMonth(year, _jlc.GetEra(dateTime));
            // GetLeapMonth gives the number of the leap month, or 0 when the year has none. Months
            // from the leap month onward are lowered by one, so the leap month shares the number
            // of the month before it and later months keep their usual numbers.
            if (lm != 0)
            {
                // 閏月以降であれば-1
                if (month >= lm)
                    month -= 1;
            }

            // Worked example: lunar month 1, day 1 gives (1 + 1) % 6 + 1 = 3. The +1 moves the
            // remainder range 0–5 to 1–6, leaving 0 for out-of-range dates.
            return (month + _jlc.GetDayOfMonth(dateTime)) % 6 + 1;
        }

        // 休日かどうか求める
        private static int HolidayChecker(DateTime dateTime)
        {
            // 対応休日外
            if (dateTime < _minHolidaySupportedDateTime || _maxHolidaySupportedDateTime < dateTime)
                return 0;

            // Only dates from 2007 through 2050 reach here, so the Year - 2007 index into the
            // equinox tables stays between 0 and 43. Months without a case, and days matching no
            // rule, fall through to 0.
            switch (dateTime.Month)
            {
                case 1:
                    // ・１月１日
                    if (dateTime.Day == 1)
                        return 3;
                    // (Day - 1) / 7 gives the week of the month for a weekday: days 1–7 give 0,
                    // 8–14 give 1 and 15–21 give 2. A Monday on the 2nd follows the 1 January
                    // holiday and returns code 1.
                    if (dateTime.DayOfWeek == DayOfWeek.Monday)
                    {
                        // ・休日の翌日（その日が国民の休日）
                        if (dateTime.Day == 2)
                            return 1;

                        // ・成人の日（１月第２月曜日）
                        if ((dateTime.Day - 1) / 7 == 1)
                            return 4;
                    }
                    break;
                case 2:
                    // ・建国記念の日（２月１１日）
                    if (dateTime.Day == 11)
                        return 5;
                    // ・天皇誕生日（２月２３日、２０２０年から）
                    if (dateTime.Day == 23 && dateTime.Year >= 2020)
                        return 17;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.Day == 12 && dateTime.DayOfWeek == DayOfWeek.Monday)
                        return 1;
                    // The rule for Monday the 24th applies only from 2020, matching the year
                    // condition on the 23rd.
                    if (dateTime.Day == 24 && dateTime.Year >= 2020 && dateTime.DayOfWeek == DayOfWeek.Monday)
                        return 1;
                    break;
                // The table entry for the year gives the equinox day in March; the next day
                // returns code 1 when it is a Monday.
                case 3:
                    // ・春分の日（３月２１日ころ）
                    if (dateTime.Day == _Syunbun[dateTime.Year - 2007])
                        return 6;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.DayOfWeek == DayOfWeek.Monday && dateTime.Day == _Syunbun[dateTime.Year - 2007] + 1)
                        return 1;
                    break;
                case 4:
                    // ・昭和の日（４月２９日）
                    if (dateTime.Day == 29)
                        return 7;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.Day == 30  && dateTime.DayOfWeek == DayOfWeek.Monday)
                        return 1;
                    break;
                // A Monday to Wednesday on 6 May returns code 1. A Sunday on the 3rd, 4th or 5th
                // makes the 6th a Wednesday, Tuesday or Monday respectively.
                case 5:
                    // ・憲法記念日（５月３日）
                    if (dateTime.Day == 3)
                        return 8;
                    // ・みどりの日（５月４日）
                    if (dateTime.Day == 4)
                        return 9;
                    // ・こどもの日（５月５日）
                    if (dateTime.Day == 5)
                        return 10;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.Day == 6 && (int)DayOfWeek.Monday <= (int)dateTime.DayOfWeek && (int)dateTime.DayOfWeek <= (int)DayOfWeek.Wednesday)
                        return 1;
                    break;
                // A Monday with (Day - 1) / 7 == 2 falls between the 15th and the 21st, which
                // makes it the third Monday.
                case 7:
                    // ・海の日（７月第３月曜日）
                    if (dateTime.DayOfWeek == DayOfWeek.Monday && (dateTime.Day - 1) / 7 == 2)
                        return 11;
                    break;
                // Both 11 August rules start in 2016; in earlier years these days return 0.
                case 8:
                    // ・山の日（８月１１日、２０１６年から）
                    if (dateTime.Day == 11 && dateTime.Year >= 2016)
                        return 18;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.Day == 12 && dateTime.Year >= 2016 && dateTime.DayOfWeek == DayOfWeek.Monday)
                        return 1;
                    break;
                // The rules run in order: third Monday, equinox day, Monday after the equinox,
                // then the Tuesday rule. The Tuesday rule returns code 2 when the equinox is the
                // next day and the day before was the third Monday. For example, Day 22 with an
                // equinox on the 23rd gives (22 - 2) / 7 = 2, so Monday the 21st was the third
                // Monday.
                case 9:
                    // ・敬老の日（９月第３月曜日）
                    if (dateTime.DayOfWeek == DayOfWeek.Monday && (dateTime.Day - 1) / 7 == 2)
                        return 12;

                    // ・秋分の日（９月２３日ころ）
                    if (dateTime.Day == _Syuubun[dateTime.Year - 2007])
                        return 13;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.DayOfWeek == DayOfWeek.Monday && dateTime.Day == _Syuubun[dateTime.Year - 2007] + 1)
                        return 1;

                    // ・その前日が月曜日で国民の祝日に挟まれる日
                    if (dateTime.DayOfWeek == DayOfWeek.Tuesday && dateTime.Day + 1 == _Syuubun[dateTime.Year - 2007] && (dateTime.Day - 2) / 7 == 2)
                        return 2;
                    break;
                case 10:
                    // ・体育の日（１０月第２月曜日）
                    if (dateTime.DayOfWeek == DayOfWeek.Monday && (dateTime.Day - 1) / 7 == 1)
                        return 14;
                    break;
                // A Monday on the 4th or the 24th follows 文化の日 or 勤労感謝の日 and returns code 1.
                case 11:
                    // ・文化の日（１１月３日）
                    if (dateTime.Day == 3)
                        return 15;
                    // ・勤労感謝の日（１１月２３日）
                    if (dateTime.Day == 23)
                        return 16;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.DayOfWeek == DayOfWeek.Monday)
                        if (dateTime.Day == 4 || dateTime.Day == 24)
                            return 1;
                    break;
                // The 23 December rules stop after 2018 and the 23 February rules start in 2020,
                // so 2019 matches neither.
                case 12:
                    // ・天皇誕生日（１２月２３日、２０１８年まで）
                    if (dateTime.Day == 23 && dateTime.Year <= 2018)
                        return 17;

                    // ・休日の翌日（その日が国民の休日）
                    if (dateTime.Day == 24 && dateTime.Year <= 2018 && dateTime.DayOfWeek == DayOfWeek.Monday)
                        return 1;
                    break;
            }

            // 通常日
            return 0;
        }

        // カレンダーの日付を選択したとき
        public ICommand DayClickCommand
        {
            get
            {
                if (_DayClickCommand == null)
                    _DayClickCommand = new RelayCommand(new Action<object>(DayClickExecuted));
                return _DayClickCommand;
            }
        }
        private RelayCommand _DayClickCommand;
        /// <summary>
        /// Passes this cell's year, month and day to the calendar that owns the week, through
        /// OneWeekParent.Parent.
        /// </summary>
        private void DayClickExecuted(object sender)
        {
            OneWeekParent.Parent.ClickDayPanel(Year, Month, Day);
        }
    }
}
