/*
 * View model for a month calendar grid with Japanese-calendar display strings. SetDate and the
 * navigation commands change _Year, _Month and _Day and then call InitViewCalender.
 * InitViewCalender rebuilds the grid as Sunday-first OneWeekList rows, padded with days of the
 * neighbouring months, and raises change notifications for the bound strings. A second path takes
 * typed input: SetGengouCommand, SetDateNoCommand and SetDateKugiriCommand build up
 * _UserInputWareki, which ViewStr shows while _IsUserInput is set, and a 日 separator commits the
 * parsed date and rebuilds the grid. Something that runs InitViewCalender, such as SetDate, must
 * run before WeeksCalender is read, because the row collection is only created there.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Legal.Sikibetu.Util.Private;
using Legal.Util;
using Legal.UI.Util.MVVM;

namespace Legal.Sikibetu.Teikyou.VM {
    public class CalendarVM : VMBase {

        /// <summary>
        /// Window closed by CloseWindowCommand; it stays null unless SetWindow is called, and then
        /// that command does nothing.
        /// </summary>
        private Window _appWindow;

        /// <summary>
        /// UserControlに対するVMからウインドウを操作させない場合、　
        /// 入力段階でウインドウ指定の作業は省く　
        /// </summary>
        /// <param name="dlg"></param>
        public void SetWindow(Window dlg) {
            _appWindow = dlg;
        }

        /// <summary>
        /// 任意の年と月を設定する　　
        /// ポストされた年と月が存在しない日付でもリセットさせる　　
        /// 日を入力しない場合に月を任意に指定する場合に使う　　
        /// なので日付は1に固定されている。　
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        public void SetDate(int year , int month) {
            // The day is forced to 1, so any real year and month pass InitViewCalender's check; an
            // impossible month such as 13 still makes it fall back to today's date.
            _Year = year;
            _Month = month;
            _Day = 1;
            this.InitViewCalender();
        }

        /// <summary>
        ///  任意の年と月と日を設定する　　
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        public void SetDate(int year , int month , int day) {
            // Nothing is checked here; a day past the month's end, such as 2023-02-30, makes
            // InitViewCalender replace all three fields with today's date.
            _Year = year;
            _Month = month;
            _Day = day;
            // The grid is rebuilt on every call, so a date in another month shows that month.
            this.InitViewCalender();
        }

        /// <summary>
        /// Days of the displayed month, replaced on each InitViewCalender call.
        /// </summary>
        private JapaneseOneMonth<JapaneseDayInfo> _OneMonth = null;
        /// <summary>
        /// Rows of the grid; null until InitViewCalender first runs.
        /// </summary>
        private ObservableCollection<OneWeekList> _WeeksCalender = null;

        /// <summary>
        /// The current selection; InitViewCalender keeps it a valid date by falling back to today
        /// when it is not.
        /// </summary>
        private int _Year;
        private int _Month;
        private int _Day;

        /// <summary>
        /// Buffers for typed input: the string given to SetGengouCommand, the number committed by a
        /// 年 separator, and the digits typed since the last separator.
        /// </summary>
        private String _Wareki_Gengou;
        private int _Wareki_Nen;
        private String _Wareki_Value;

        private String _ViewStr = String.Empty;
        /// <summary>
        /// Text returned by ViewStr while _IsUserInput is true; it collects the SetGengouCommand
        /// string, digits and separators in typing order.
        /// </summary>
        private String _UserInputWareki;

        private bool _IsUserInput;

        public ReadOnlyObservableCollection<OneWeekList> WeeksCalender{
            get{
                // A new read-only wrapper over the current row collection is made on every read,
                // so raising WeeksCalender after a rebuild hands bindings the new rows.
                return new ReadOnlyObservableCollection<OneWeekList>(
                    _WeeksCalender
                );
            }
        }
       

        public int Year {
            get { return _Year; }
        }

        public int Month {
            get { return _Month; }
        }

        public int Day {
            get { return _Day; }
        }
        /// <summary>
        /// Builds the grid in three phases: previous-month days fill the first row up to the
        /// month's first weekday, the month's own days follow with a new row at each Sunday, and
        /// next-month days complete the last row. Every row built this way holds exactly seven days
        /// with Sunday at index 0, which OneWeekList's day properties rely on.
        /// </summary>
        private void  InitViewCalender() {
            try {
                // The DateTime only tests the fields; an invalid combination throws, and the catch
                // substitutes today's date.
                DateTime today = new DateTime(_Year , _Month , _Day);
            }catch{
                _Year = DateTime.Now.Year;
                _Month = DateTime.Now.Month;
                _Day = DateTime.Now.Day;
            }
            _OneMonth = new JapaneseOneMonth<JapaneseDayInfo>(
                _Year ,
                _Month
            );

            _WeeksCalender = new ObservableCollection<OneWeekList>();

            // The first row is created here; each later row is created when a Sunday arrives with
            // the current row full.
            OneWeekList W = new OneWeekList(this);
            // 0 means the month starts on Sunday, and then no previous-month days are added.
            int firstDay = _OneMonth.FirstDayOfWeek;

            // January's previous month is December of the year before.
            int yearPrev = _Year;
            int xMonth = _Month - 1;
            if (xMonth == 0) {
                yearPrev--;
                xMonth = 12;
            }

            int daysOfPreMonth = DateTime.DaysInMonth(yearPrev, xMonth);
            if (firstDay != 0) {
                for (int i = 0; i < firstDay; i++) {

                    // Example: a month starting on Wednesday has firstDay 3; with a 31-day
                    // previous month, i = 0, 1, 2 give days 29, 30 and 31 for Sunday to Tuesday.
                    DateTime dtCurrent = new DateTime(yearPrev, xMonth ,
                        daysOfPreMonth - (firstDay - i) + 1);

                    JapaneseDayInfo dayInfo = new JapaneseDayInfo() { 
                        DateTime  = dtCurrent,
                        IsNowMonth = false,
                        OneWeekParent = W,
                    };
                    W.Add(dayInfo);
                }
            }

            foreach (JapaneseDayInfo jpInfo in _OneMonth) {
                // The Count check stops a month that starts on Sunday from closing an empty row at
                // its first day.
                if (jpInfo.DayOfWeek == DayOfWeek.Sunday && W.Count == 7) {
                    _WeeksCalender.Add(W);
                    W = new OneWeekList(this);
                }

                // Each day from _OneMonth is pointed at the row it lands in.
                jpInfo.OneWeekParent = W;
                W.Add(jpInfo);
            }

            // December's next month is January of the following year.
            int yearNext = _Year;
            int xMonth2 = _Month + 1;
            if (xMonth2 == 13) {
                yearNext++;
                xMonth2 = 1;
            }

            // Nine passes are enough: the last row needs at most six more days, and the next
            // Sunday then closes it through the break, which is where the final row gets added.
            for (int i = 1; i < 10; i++) {
                DateTime dtCurrent = new DateTime(yearNext, xMonth2, i);
                if (dtCurrent.DayOfWeek == DayOfWeek.Sunday && W.Count == 7) {
                    _WeeksCalender.Add(W);
                    break;
                }


                W.Add(new JapaneseDayInfo() { 
                    DateTime = dtCurrent,
                    IsNowMonth = false,
                    OneWeekParent = W,
                });
            }

            // ViewYearByWarekiStr and ViewStr are computed from the fields on each read, so these
            // notifications make bindings pick up the new date.
            OnPropertyChanged("WeeksCalender");
            OnPropertyChanged("ViewYearStr");
            OnPropertyChanged("ViewMonthStr");
            OnPropertyChanged("ViewYearByWarekiStr");
            OnPropertyChanged("ViewStr");
        }

        public String ViewYearStr {
            get {
                return StringUtil.HankakuToZenkaku(_Year.ToString()) + "年";
            }
        }

        public String ViewMonthStr {
            get {
                return StringUtil.HankakuToZenkaku(_Month.ToString()) + "月";
            }
        }

        public String ViewYearByWarekiStr {
            get {
                System.Globalization.CultureInfo culture = 
                    new System.Globalization.CultureInfo("ja-JP", true);
                System.Globalization.Calendar calendar = 
                    new System.Globalization.JapaneseCalendar();
                culture.DateTimeFormat.Calendar = calendar;

                DateTime dtShow = new DateTime(_Year , _Month , 1);

                // Formats the first of the month in ja-JP with JapaneseCalendar, where gg gives
                // the era name and y the year within that era.
                string retStr = dtShow.ToString("ggy年", culture);

                return StringUtil.HankakuToZenkaku(retStr);
            }
        }
        public String ViewStr {
            get {
                // While typed input is in progress, the raw typed text is shown instead of the
                // formatted date.
                if (_IsUserInput) {
                    return _UserInputWareki;
                }

                System.Globalization.CultureInfo culture =
                    new System.Globalization.CultureInfo("ja-JP", true);
                System.Globalization.Calendar calendar =
                    new System.Globalization.JapaneseCalendar();
                culture.DateTimeFormat.Calendar = calendar;

                // Uses the selected day, unlike ViewYearByWarekiStr, which formats day 1.
                DateTime dtShow = new DateTime(_Year, _Month, _Day);

                string retStr = dtShow.ToString("ggy年M月d日", culture);

                return StringUtil.HankakuToZenkaku(retStr);
            }
        }
        
        private RelayCommand _CloseWindowCommand;
        /// <summary>
        /// Each command is created on first read and cached, so later reads return the same
        /// instance.
        /// </summary>
        public ICommand CloseWindowCommand {
            get {
                if (_CloseWindowCommand == null) {
                    _CloseWindowCommand = new RelayCommand(CloseWindowExecuted);
                }
                return _CloseWindowCommand;
            }
        }
        /// <summary>
        /// Does nothing unless SetWindow supplied a window.
        /// </summary>
        private void CloseWindowExecuted(object sender) {
            if (_appWindow != null) {
                _appWindow.DialogResult = true;
                _appWindow.Close();
            }
        }


        private RelayCommand _PrevMonthCommand;
        public ICommand PrevMonthCommand {
            get {
                if (_PrevMonthCommand == null) {
                    _PrevMonthCommand = new RelayCommand(PrevMonthExecuted);
                }
                return _PrevMonthCommand;
            }
        }
        private void PrevMonthExecuted(object sender) {
            try {
                DateTime dtWork = new DateTime(_Year, _Month, _Day);
                // AddMonths clamps the day to the month's last valid day, so 2024-03-31 becomes
                // 2024-02-29.
                dtWork = dtWork.AddMonths(-1);

                _Year = dtWork.Year;
                _Month = dtWork.Month;
                _Day = dtWork.Day;
            }catch{
                // Reached only when the fields are not a valid date; the month steps back,
                // wrapping January to December, and the day is kept, so InitViewCalender either
                // accepts the result or falls back to today.
                _Month --;
                if (_Month == 0) {
                    _Year --;
                    _Month = 12;
                }
            }
            this.InitViewCalender();
        }
        private RelayCommand _NextMonthCommand;
        public ICommand NextMonthCommand {
            get {
                if (_NextMonthCommand == null) {
                    _NextMonthCommand = new RelayCommand(NextMonthExecuted);
                }
                return _NextMonthCommand;
            }
        }
        private void NextMonthExecuted(object sender) {
            try {
                DateTime dtWork = new DateTime(_Year, _Month, _Day);
                // Example: 2024-01-31 becomes 2024-02-29, because AddMonths clamps the day.
                dtWork = dtWork.AddMonths(1);

                _Year = dtWork.Year;
                _Month = dtWork.Month;
                _Day = dtWork.Day;

            }catch{
                // Same manual step as in PrevMonthExecuted, wrapping December to January.
                _Month ++;
                if (_Month == 13) {
                    _Year++;
                    _Month = 1;
                }
            }
            this.InitViewCalender();
        }
        private RelayCommand _MonthStartJumpCommand;
        public ICommand MonthStartJumpCommand {
            get {
                if (_MonthStartJumpCommand == null) {
                    _MonthStartJumpCommand = new RelayCommand(MonthStartJumpExecuted);
                }
                return _MonthStartJumpCommand;
            }
        }
        private void MonthStartJumpExecuted(object sender) {
            _Day = 1;

            this.InitViewCalender();
        }

        private RelayCommand _MonthEndJumpCommand;
        public ICommand MonthEndJumpCommand {
            get {
                if (_MonthEndJumpCommand == null) {
                    _MonthEndJumpCommand = new RelayCommand(MonthEndJumpExecuted);
                }
                return _MonthEndJumpCommand;
            }
        }
        private void MonthEndJumpExecuted(object sender) {
            // Example: year 2024 and month 2 give 29, so the selection moves to 2024-02-29.
            int dMaxDay = DateTime.DaysInMonth(_Year,_Month);

            _Day = dMaxDay;

            this.InitViewCalender();
        }

        private RelayCommand _PrevYearCommand;
        public ICommand PrevYearCommand {
            get {
                if (_PrevYearCommand == null) {
                    _PrevYearCommand = new RelayCommand(PrevYearExecuted);
                }
                return _PrevYearCommand;
            }
        }
        private void PrevYearExecuted(object sender) {
            // Only the year changes; from 2024-02-29 this gives 2023-02-29, which InitViewCalender
            // replaces with today's date.
            _Year--;
            this.InitViewCalender();
        }
        private RelayCommand _NextYearCommand;
        public ICommand NextYearCommand {
            get {
                if (_NextYearCommand == null) {
                    _NextYearCommand = new RelayCommand(NextYearExecuted);
                }
                return _NextYearCommand;
            }
        }
        private void NextYearExecuted(object sender) {
            // Like PrevYearExecuted, a February 29 selection lands on an invalid date in the next
            // year and falls back to today.
            _Year++;
            this.InitViewCalender();
        }
        private RelayCommand _YearStartJumpCommand;
        public ICommand YearStartJumpCommand {
            get {
                if (_YearStartJumpCommand == null) {
                    _YearStartJumpCommand = new RelayCommand(YearStartJumpExecuted);
                }
                return _YearStartJumpCommand;
            }
        }
        private void YearStartJumpExecuted(object sender) {
            // Selects January 1 of the current year.
            _Month = 1;
            _Day = 1;
            this.InitViewCalender();
        }
        private RelayCommand _YearEndJumpCommand;
        public ICommand YearEndJumpCommand {
            get {
                if (_YearEndJumpCommand == null) {
                    _YearEndJumpCommand = new RelayCommand(YearEndJumpExecuted);
                }
                return _YearEndJumpCommand;
            }
        }
        private void YearEndJumpExecuted(object sender) {
            // Selects December 31 of the current year.
            _Month = 12;

            int dMaxDay = DateTime.DaysInMonth(_Year, _Month);

            _Day = dMaxDay;

            this.InitViewCalender();
        }

        private RelayCommand _SetGengouCommand;
        public ICommand SetGengouCommand {
            get {
                if (_SetGengouCommand == null) {
                    _SetGengouCommand = new RelayCommand(SetGengouExecuted);
                }
                return _SetGengouCommand;
            }
        }
        private void SetGengouExecuted(object sender) {
            // The command parameter must be a non-empty string, or the call is ignored.
            String strCmd = sender as String;
            if (!String.IsNullOrEmpty(strCmd)) {
                this._Wareki_Gengou = strCmd;
                // Replaces any earlier typed text, so this restarts the input, and it switches
                // ViewStr to show that text.
                this._UserInputWareki = strCmd;
                this._IsUserInput = true;
                this.OnPropertyChanged("ViewStr");
            }
        }
        private RelayCommand _SetDateKugiriCommand;
        public ICommand SetDateKugiriCommand {
            get {
                if (_SetDateKugiriCommand == null) {
                    _SetDateKugiriCommand = new RelayCommand(SetDateKugiriExecuted);
                }
                return _SetDateKugiriCommand;
            }
        }
        /// <summary>
        /// Handles a separator: 年, 月 or 日 commits the pending digits to the year, month or day, and
        /// any other string is only appended to the typed text.
        /// </summary>
        private void SetDateKugiriExecuted(object sender) {
            String strCmd = sender as String;
            if (!String.IsNullOrEmpty(strCmd)) {
                // A separator with no pending digits is ignored; PrivateWarekiValueInteger returns
                // -1 for an empty buffer.
                if (PrivateWarekiValueInteger < 0) {
                    return;
                }
                _UserInputWareki += strCmd;
                if (strCmd == "年") {
                    _Wareki_Nen = int.Parse(_Wareki_Value);
                    // The input is _Wareki_Gengou plus the number plus 年1月1日. The first four
                    // characters of a non-empty result are read as the year, and an empty result
                    // leaves _Year unchanged.
                    string strSeireki = SikibetuUtil.WarekiToDateStr(_Wareki_Gengou + _Wareki_Nen + "年1月1日");
                    if (!string.IsNullOrEmpty(strSeireki)) {
                        _Year = int.Parse(strSeireki.Substring(0,4));
                    }
                }
                // Year and month are stored without rebuilding the grid; the rebuild waits for the
                // day.
                if (strCmd == "月") {
                    _Month = int.Parse(_Wareki_Value);
                }
                if (strCmd == "日") {
                    _Day = int.Parse(_Wareki_Value);
                    // The day completes the entry, so input mode ends and ViewStr goes back to the
                    // formatted date; an invalid result such as month 2, day 30 makes
                    // InitViewCalender fall back to today.
                    _UserInputWareki = string.Empty;
                    _IsUserInput = false;
                    this.InitViewCalender();
                }
                // Clearing the digits lets the next part be typed from scratch. Example: 1 and 2
                // followed by 月 set _Month to 12 and leave the buffer empty.
                _Wareki_Value = string.Empty;
                this.OnPropertyChanged("ViewStr");
            }
        }

        /// <summary>
        /// Returns the pending digits as a number, or -1 when none were typed.
        /// </summary>
        private int PrivateWarekiValueInteger {
            get { 
                if(!string.IsNullOrEmpty(_Wareki_Value)){
                   return int.Parse(_Wareki_Value);
                }else{
                    return -1;
                }
            }
        }

        private RelayCommand _SetDateNoCommand;
        public ICommand SetDateNoCommand {
            get {
                if (_SetDateNoCommand == null) {
                    _SetDateNoCommand = new RelayCommand(SetDateNoExecuted);
                }
                return _SetDateNoCommand;
            }
        }
        private void SetDateNoExecuted(object sender) {
            String strCmd = sender as String;
            if (!String.IsNullOrEmpty(strCmd)) {
                // Digits go both into the buffer that separators parse and into the shown text;
                // presses concatenate, so 1 then 0 gives 10.
                this._Wareki_Value += strCmd;
                this._UserInputWareki += strCmd;
                this.OnPropertyChanged("ViewStr");
            }
        }
        private RelayCommand _DeleteInputWarekiCommand;
        public ICommand DeleteInputWarekiCommand {
            get {
                if (_DeleteInputWarekiCommand == null) {
                    _DeleteInputWarekiCommand = new RelayCommand(DeleteInputWarekiExecuted);
                }
                return _DeleteInputWarekiCommand;
            }
        }
        /// <summary>
        /// Clears the typed text and buffers but leaves _IsUserInput unchanged, so if input mode is
        /// on, ViewStr then returns an empty string.
        /// </summary>
        private void DeleteInputWarekiExecuted(object sender) {
            _UserInputWareki = string.Empty;
            _Wareki_Gengou = string.Empty;
            _Wareki_Nen = 0;
            _Wareki_Value = string.Empty;
            this.OnPropertyChanged("ViewStr");
        }
        private RelayCommand _GoTenYearAfterCommand;
        public ICommand GoTenYearAfterCommand {
            get {
                if (_GoTenYearAfterCommand == null) {
                    _GoTenYearAfterCommand = new RelayCommand(GoTenYearAfterExecuted);
                }
                return _GoTenYearAfterCommand;
            }
        }
        private void GoTenYearAfterExecuted(object sender) {
            // Month and day are kept; 2024-02-29 becomes 2034-02-29, which is invalid, so
            // InitViewCalender falls back to today.
            _Year = _Year + 10;
            this.InitViewCalender();
        }

        private RelayCommand _GoTodayCommand;
        public ICommand GoTodayCommand {
            get {
                if (_GoTodayCommand == null) {
                    _GoTodayCommand = new RelayCommand(GoTodayExecuted);
                }
                return _GoTodayCommand;
            }
        }
        private void GoTodayExecuted(object sender) {
            _Year = DateTime.Now.Year;
            _Month = DateTime.Now.Month;
            _Day = DateTime.Now.Day;
            this.InitViewCalender();
        }

        /// <summary>
        /// UIからCALにデータだけ入ってUIにないので
        /// </summary>
        public void ClickDayPanel(
            int year , int month , int day
        ){
            // Sets the selection and ends typed input without checking the date or rebuilding the
            // grid; for a date in a neighbouring month, Year and Month change while the shown
            // weeks stay as they are.
            _Year = year;
            _Month = month;
            _Day = day;
            _IsUserInput = false;
            this.OnPropertyChanged("ViewStr");
            // Bindings receive a fresh read-only wrapper over the unchanged rows.
            this.OnPropertyChanged("WeeksCalender");
        }

    }

    /// <summary>
    /// One grid row, holding a reference to the view model that built it.
    /// </summary>
    public class OneWeekList : ObservableCollection<JapaneseDayInfo> {
        private CalendarVM _Parent;

        public OneWeekList(CalendarVM parent) {
            _Parent = parent;
        }

        public CalendarVM Parent {
            get {
                return _Parent;
            }
        }

        public JapaneseDayInfo Sunday {
            get {
                // The named day properties read positions 0 to 6 and expect a full row ordered
                // Sunday first, as InitViewCalender builds it; a shorter row throws on the missing
                // positions.
                return this[0];
            }
        }

        public JapaneseDayInfo Monday {
            get {
                return this[1];
            }
        }

        public JapaneseDayInfo Tuesday {
            get {
                return this[2];
            }
        }

        public JapaneseDayInfo Wednesday {
            get {
                return this[3];
            }
        }
        public JapaneseDayInfo Thursday {
            get {
                return this[4];
            }
        }

        public JapaneseDayInfo Friday {
            get {
                return this[5];
            }
        }

        public JapaneseDayInfo Saturday {
            get {
                return this[6];
            }
        }
    }
}
