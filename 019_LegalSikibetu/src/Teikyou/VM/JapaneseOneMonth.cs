/*
 * Fills a list with one item per day of a month, in date order from day 1. Each item is created
 * through T's parameterless constructor with its DateTime set. FirstDayOfWeek and Weeks give the
 * layout a Sunday-first grid needs, and the title properties format the month, adding era details
 * from the first day when present.
 */
using System;
using System.Collections.Generic;

namespace Legal.Sikibetu.Teikyou.VM {
    /// <summary>
    /// Japanese月日
    /// </summary>
    public class JapaneseOneMonth<T> : List<T> where T : JapaneseDayInfo , new() {
        public JapaneseOneMonth()
            : this(
            DateTime.Today.Year ,
            DateTime.Today.Month
            ) {

        }

        public JapaneseOneMonth(
            int year , int month
        ) {
            DateTime dtStart;
            try {
                dtStart = new DateTime(year, month, 1);
            } catch {
                // An invalid year or month falls back to the first of the current month.
                DateTime tmpDate = DateTime.Today;
                dtStart = new DateTime(
                    tmpDate .Year,
                    DateTime.Today.Month,
                    1
                );
            }

            int dAllDay = DateTime.DaysInMonth(dtStart.Year, dtStart.Month);

            while (true) {
                T dayInfo = new T() { 
                    DateTime = dtStart
                };

                this.Add(dayInfo);

                // Stops after adding the last day, so Count equals the month's length, for example
                // 29 for February 2024.
                if (dtStart.Day == dAllDay) break;
                dtStart = dtStart.AddDays(1);
            }
        }
        /// <summary>
        /// 月
        /// </summary>
        public String Title {
            get {
                T dayInfo = this[0];
                return dayInfo.DateTime.ToString("yyyy年MM月");
            }
        }

        public String TitleWithGengou {
            get {
                T dayInfo = this[0];
                // An Era of 0 gives the plain Title.
                if (dayInfo.Era == 0) return this.Title;

                DateTime dtCurrent = this[0].DateTime;

                string strRet = dtCurrent.ToString("yyyy年(") +
                    this[0].EraStr;

                // Era year 1 is written as 元年, and others as two digits such as 05年.
                if ( this[0].JYear != 1)
                    strRet += this[0].JYear.ToString("00年");
                else
                    strRet += "元年";

                strRet += dtCurrent.ToString(")MM月");


                return strRet;
            }
        }

        /// <summary>
        /// 月初の曜日
        /// </summary>
        public int FirstDayOfWeek {
            get {
                T dayInfo = this[0];
                // Sunday is 0 and Saturday is 6, following DayOfWeek.
                return (int)dayInfo.DayOfWeek;
            }
        }

        /// <summary>
        /// 行の数
        /// </summary>
        public int Weeks {
            get {
                // Example: a 31-day month starting on Friday (5) gives (31 + 5 - 1) / 7 + 1 = 6
                // rows.
                return (this.Count+ FirstDayOfWeek - 1) / 7 + 1;
            }
        }
    }
}
