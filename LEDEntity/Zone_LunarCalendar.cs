/*
 * Shows today's lunar date as up to three items: the sexagenary year, the lunar month and day, and
 * the current solar term, each with its own colour and show switch. The static helpers build the
 * text from DateTime.Now through .NET's ChineseLunisolarCalendar and a fixed table of solar-term
 * offsets. LunarPlayDataHelper.GetLunarBmp lays that text out and leaves each item's screen
 * position in TgPoint, NlPoint and JqPoint. getParam lays out once before it reads those points,
 * and GetPlayData hands the text and settings to a V5 or V6 play-data object. The editor draws the
 * text only when asked to paint numbers.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V5;
using VELREVEL.LedPlayData.V6;

namespace LEDEntity
{
    /// <summary>
    /// 农历分区：显示干支纪年、农历月日和节气，文字由控制卡按字库显示
    /// </summary>
    [Serializable]
    public class Zone_LunarCalendar : Zone_Bordered
    {
        /// <summary>
        /// 行数：单行、双行、三行
        /// </summary>
        public enum LineMode
        {
            Single,
            Double,
            Treble
        }

        /// <summary>
        /// 三行显示时的对齐方式
        /// </summary>
        public enum AlignMode
        {
            Left,
            Center,
            Right
        }

        [Serializable]
        public struct UIParam
        {
            public LineMode lineMode;
            public AlignMode alignMode;
            public bool showYear;           //显示干支纪年
            public bool showMonthDay;       //显示农历月日
            public bool showSolarTerms;     //显示节气
            public Color yearColor;
            public Color monthDayColor;
            public Color solarTermsColor;
            public string fontName;
            public int fontSize;
            public Font font;
        }

        public UIParam uiParam;

        /// <summary>
        /// Stems and Branches are indexed by the calendar's 1-based stem and branch numbers minus
        /// one. Numbers builds every day and month numeral, with Numbers[0] being 一 and Numbers[9]
        /// being 十.
        /// </summary>
        private const string Stems = "甲乙丙丁戊己庚辛壬癸";
        private const string Branches = "子丑寅卯辰巳午未申酉戌亥";
        private const string Numbers = "一二三四五六七八九十";
        /// <summary>
        /// 二十四节气，从每年一月的小寒起
        /// </summary>
        private static readonly string[] SolarTerms = { "小寒", "大寒", "立春", "雨水", "惊蛰", "春分", "清明", "谷雨", "立夏", "小满", "芒种", "夏至",
            "小暑", "大暑", "立秋", "处暑", "白露", "秋分", "寒露", "霜降", "立冬", "小雪", "大雪", "冬至" };
        /// <summary>
        /// 各节气距当年小寒基准的分钟数（节气时刻 = 1900-01-06 02:05 UTC + 回归年 * (年 - 1900) + 分钟数）
        /// </summary>
        private static readonly int[] SolarTermMinutes = { 0, 21208, 42467, 63836, 85337, 107014, 128867, 150921, 173149, 195551, 218072, 240693,
            263343, 285989, 308563, 331033, 353350, 375494, 397447, 419210, 440795, 462224, 483532, 504758 };
        /// <summary>
        /// One shared instance serves every zone. Dates outside its supported range (1901-02-19 to
        /// 2101-01-28) make its methods throw ArgumentOutOfRangeException.
        /// </summary>
        private static readonly ChineseLunisolarCalendar LunarCalendar = new ChineseLunisolarCalendar();

        public Zone_LunarCalendar(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            uiParam.lineMode = LineMode.Single;
            uiParam.alignMode = AlignMode.Center;
            uiParam.showYear = true;
            uiParam.showMonthDay = true;
            uiParam.showSolarTerms = true;
            uiParam.yearColor = uiParam.monthDayColor = uiParam.solarTermsColor = Color.Red;
            uiParam.fontName = "宋体";
            uiParam.fontSize = 9;
            uiParam.font = new Font(uiParam.fontName, uiParam.fontSize);
        }

        public override int TreeImgIndex
        {
            get { return 6; }
        }

        public override int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.Lunar;
        }

        protected override string NameKey
        {
            get { return "LunarStr"; }
        }

        protected override int CtrlsIndex
        {
            get { return 4; }
        }

        #region 农历文字
        /// <summary>
        /// 干支纪年，例如 "甲午年"
        /// </summary>
        public static string GetYearText(DateTime date)
        {
            // GetSexagenaryYear gives 1..60, GetCelestialStem gives 1..10 and GetTerrestrialBranch
            // gives 1..12, so subtracting one indexes the strings directly. Example: cycle year 31
            // has stem 1 and branch 7, giving 甲午年.
            int year = LunarCalendar.GetSexagenaryYear(date);
            return Stems[LunarCalendar.GetCelestialStem(year) - 1].ToString() + Branches[LunarCalendar.GetTerrestrialBranch(year) - 1] + "年";
        }

        /// <summary>
        /// 农历月日，例如 "八月十五"、"闰四月初一"、"十二月廿三"
        /// </summary>
        public static string GetMonthDayText(DateTime date)
        {
            int month = LunarCalendar.GetMonth(date);
            // 0 when the lunar year has no leap month; otherwise the 1-based position of the leap
            // month among that year's 13 months.
            int leapMonth = LunarCalendar.GetLeapMonth(LunarCalendar.GetYear(date));
            // 有闰月的年份里闰月及其后的月份序号多 1
            string leap = leapMonth > 0 && month == leapMonth ? "闰" : "";
            // Example: in a year whose fourth month is doubled, GetLeapMonth gives 5. Month 5
            // becomes 闰 plus 四, and month 6 becomes 五, so months after the leap keep their usual
            // numerals.
            if (leapMonth > 0 && month >= leapMonth)
            {
                month--;
            }
            int day = LunarCalendar.GetDayOfMonth(date);
            string dayText;
            // Days 1 to 10 take the 初 prefix: day 1 is 初一 and day 10 is 初十.
            if (day <= 10)
            {
                dayText = "初" + Numbers[day - 1];
            }
            else if (day < 20)
            {
                // Day 11 gives 十一, through day 19, which gives 十九.
                dayText = "十" + Numbers[day - 11];
            }
            else if (day == 20 || day == 30)
            {
                // Only days 20 and 30 reach here: day / 10 - 1 is 1 or 2, giving 二十 and 三十.
                dayText = Numbers[day / 10 - 1] + "十";
            }
            else
            {
                // Days 21 to 29 use 廿, so day 23 gives 廿三.
                dayText = "廿" + Numbers[day - 21];
            }
            // Months 1 to 10 are a single numeral; months 11 and 12 become 十一 and 十二.
            string monthText = month <= 10 ? Numbers[month - 1].ToString() : "十" + Numbers[month - 11];
            return leap + monthText + "月" + dayText;
        }

        /// <summary>
        /// 当天所在的节气（最近一个已到的节气），按北京时间
        /// </summary>
        public static string GetSolarTermText(DateTime date)
        {
            // The reference instant in UTC; each later term is this instant plus whole tropical
            // years plus the term's minute offset.
            DateTime baseTime = new DateTime(1900, 1, 6, 2, 5, 0, DateTimeKind.Utc);
            // Searches this year first, then last year, because before this year's 小寒 in early
            // January the current term is last year's 冬至.
            for (int year = date.Year; year >= date.Year - 1; year--)
            {
                // Walks the terms latest first, so the first one on or before the date is the most
                // recent term.
                for (int i = SolarTerms.Length - 1; i >= 0; i--)
                {
                    // 31556925974.7 ms is one tropical year. Adding 8 hours turns the UTC instant
                    // into Beijing time before its calendar date is compared. Only dates are
                    // compared, so a term that falls later on the same day already counts.
                    DateTime term = baseTime.AddMilliseconds(31556925974.7 * (year - 1900) + SolarTermMinutes[i] * 60000.0).AddHours(8);
                    if (term.Date <= date.Date)
                    {
                        return SolarTerms[i];
                    }
                }
            }
            // Reached only when no term of either year falls on or before the date; the last table
            // entry, 冬至, is returned.
            return SolarTerms[SolarTerms.Length - 1];
        }
        #endregion

        /// <summary>
        /// 按当前日期和设置排版农历，同时更新 LunarPlayDataHelper 中三项的位置
        /// </summary>
        private Bitmap GetLunarBmp(Rectangle rect)
        {
            // Reads the clock once, so all three texts come from the same moment.
            DateTime now = DateTime.Now;
            return LunarPlayDataHelper.GetLunarBmp(rect, (VELREVEL.Common.LineMode)uiParam.lineMode, (VELREVEL.Common.AlignMode)uiParam.alignMode,
                GetYearText(now), GetMonthDayText(now), GetSolarTermText(now), uiParam.font,
                uiParam.showYear, uiParam.showMonthDay, uiParam.showSolarTerms,
                uiParam.yearColor, uiParam.monthDayColor, uiParam.solarTermsColor);
        }

        /// <summary>
        /// 农历文字全由控制卡显示，节目背景上不画
        /// </summary>
        protected override void PaintContent(Graphics g, bool paintNumbers)
        {
            // When paintNumbers is false nothing is drawn; when it is true the laid-out text is
            // drawn at display size and the bitmap is disposed afterwards.
            if (paintNumbers)
            {
                using (Bitmap bmp = GetLunarBmp(new Rectangle(Point.Empty, DisplaySize)))
                {
                    g.DrawImage(bmp, 0, 0);
                }
            }
        }

        public override object getParam()
        {
            Rectangle r = RectWithoutBorder;
            S_Lunar param = new S_Lunar();
            // 排版一次，取得三项在显示屏上的位置
            GetLunarBmp(r).Dispose();
            param.flag = 1;
            param.num = Number;
            param.x = r.X;
            param.y = r.Y;
            param.width = r.Width;
            param.height = r.Height;
            // Each item's enable flag follows its show switch; a hidden item still has its
            // position and colour filled in.
            param.heavenlyStemsEnable = EnableFlag(uiParam.showYear);
            param.heavenlyStemsX = LunarPlayDataHelper.TgPoint.X;
            param.heavenlyStemsY = LunarPlayDataHelper.TgPoint.Y;
            param.heavenlyStemsColor = Tools.GetColorCode(uiParam.yearColor);
            param.lunarEnable = EnableFlag(uiParam.showMonthDay);
            param.lunarX = LunarPlayDataHelper.NlPoint.X;
            param.lunarY = LunarPlayDataHelper.NlPoint.Y;
            param.lunarColor = Tools.GetColorCode(uiParam.monthDayColor);
            param.solarTermsEnable = EnableFlag(uiParam.showSolarTerms);
            param.solarTermsX = LunarPlayDataHelper.JqPoint.X;
            param.solarTermsY = LunarPlayDataHelper.JqPoint.Y;
            param.solarTermsColor = Tools.GetColorCode(uiParam.solarTermsColor);
            param.libraryFont = uiParam.font;
            return param;
        }

        /// <summary>
        /// 农历设置交给 V5/V6 的农历播放数据，三项的位置在生成数据时排版得出
        /// </summary>
        protected override ILedPartitionPlayData GetPlayData(VELREVEL.Common.CardVersion cv)
        {
            // The texts for both card versions come from this single clock reading, taken when the
            // data is generated.
            DateTime now = DateTime.Now;
            Rectangle r = RectWithoutBorder;
            VELREVEL.Common.LineMode lineMode = (VELREVEL.Common.LineMode)uiParam.lineMode;
            VELREVEL.Common.AlignMode align = (VELREVEL.Common.AlignMode)uiParam.alignMode;
            switch (cv)
            {
                case VELREVEL.Common.CardVersion.V5:
                    LunarPlayDataV5 v5 = new LunarPlayDataV5();
                    v5.Number = Number;
                    v5.X = r.X; v5.Y = r.Y; v5.Width = r.Width; v5.Height = r.Height;
                    v5.LineMode = lineMode; v5.Align = align; v5.LibFont = uiParam.font;
                    // Tg, Nl and Jq carry the year, month-day and solar-term texts respectively.
                    v5.Tg = GetYearText(now); v5.Nl = GetMonthDayText(now); v5.Jq = GetSolarTermText(now);
                    v5.ShowTg = uiParam.showYear; v5.ShowNl = uiParam.showMonthDay; v5.ShowJq = uiParam.showSolarTerms;
                    v5.TgColor = uiParam.yearColor; v5.NlColor = uiParam.monthDayColor; v5.JqColor = uiParam.solarTermsColor;
                    return v5;
                case VELREVEL.Common.CardVersion.V6:
                    LunarPlayDataV6 v6 = new LunarPlayDataV6();
                    v6.Number = Number;
                    v6.X = r.X; v6.Y = r.Y; v6.Width = r.Width; v6.Height = r.Height;
                    v6.LineMode = lineMode; v6.Align = align; v6.LibFont = uiParam.font;
                    v6.Tg = GetYearText(now); v6.Nl = GetMonthDayText(now); v6.Jq = GetSolarTermText(now);
                    v6.ShowTg = uiParam.showYear; v6.ShowNl = uiParam.showMonthDay; v6.ShowJq = uiParam.showSolarTerms;
                    v6.TgColor = uiParam.yearColor; v6.NlColor = uiParam.monthDayColor; v6.JqColor = uiParam.solarTermsColor;
                    return v6;
                // Card versions other than V5 and V6 get no play data.
                default:
                    return null;
            }
        }
    }
}
