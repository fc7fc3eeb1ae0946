/*
 * Models an analogue clock zone. UIParam holds the hand widths and colours, the three tick mark
 * styles, the date and week switches, the dial text and font, and a time zone offset.
 * DialPlayDataHelper draws the dial with or without hands and records, in static values, the
 * layout's date and week positions and hand lengths. Previews draw the hands at the current time.
 * getParam sends a dial without hands as the card's background and reads the positions from that
 * same drawing, and GetPlayData refills one reused V5 or V6 object per card version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V5;
using VELREVEL.LedPlayData.V6;

namespace LEDEntity
{
    /// <summary>
    /// 指针钟分区：表盘刻度、文字、日期和星期的位置；指针和日期数字由控制卡按时钟刷新
    /// </summary>
    [Serializable]
    public class Zone_Dial : Zone_Bordered
    {
        [Serializable]
        public struct UIParam
        {
            public int hourWidth;               //时针宽度
            public int hourWidthIndex;
            public Color hourColor;
            public int minuteWidth;             //分针宽度
            public int minuteWidthIndex;
            public Color minuteColor;
            public int secondWidth;             //秒针宽度
            public int secondWidthIndex;
            public Color secondColor;

            /// <summary>
            /// Stored as an int and cast to DialPointType wherever it is used.
            /// </summary>
            public int hourPointType;           //整点刻度样式（DialPointType）
            public int hourPointSize;
            public int hourPointSizeIndex;
            public Color hourPointColor;
            public int minutePointType;         //分刻度样式：圆点或方点
            public int minutePointSize;
            public int minutePointSizeIndex;
            public Color minutePointColor;
            public int point369Type;            //3、6、9、12点刻度样式
            public int point369Size;
            public int point369SizeIndex;
            public Color point369Color;

            public bool showDate;
            public bool showWeek;
            /// <summary>
            /// The constructor sets this to the weekday name of the day the zone is created. It is
            /// passed as-is to the drawing and the play data and is not recomputed.
            /// </summary>
            public string week;                 //星期文字，如"星期一"
            public string displayTxt;           //表盘文字
            public string fontName;
            public int fontSize;
            /// <summary>
            /// Built from fontName and fontSize in the constructor; drawing and the play data use
            /// this Font.
            /// </summary>
            public Font txtFont;
            public LEDTypes.JetLag jetLagType;  //时差方向：东区、西区
            public int jetLagValue;             //时差小时数
        }

        public UIParam uiParam;
        /// <summary>
        /// Created once per zone and refilled on every GetPlayData call, so each card version gets
        /// the same instance back each time.
        /// </summary>
        private DialPlayDataV5 playDataV5 = new DialPlayDataV5();
        private DialPlayDataV6 playData = new DialPlayDataV6();

        public Zone_Dial(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            // 与属性页初始选择一致：指针宽度取第1项"1"，刻度大小取第2项"1"
            uiParam.hourWidth = uiParam.minuteWidth = uiParam.secondWidth = 1;
            uiParam.hourPointSize = uiParam.minutePointSize = uiParam.point369Size = 1;
            uiParam.hourPointSizeIndex = uiParam.minutePointSizeIndex = uiParam.point369SizeIndex = 1;
            // Hands and ticks default to red. Tick types and the time zone offset keep their zero
            // values, and date and week stay hidden.
            uiParam.hourColor = uiParam.minuteColor = uiParam.secondColor = Color.Red;
            uiParam.hourPointColor = uiParam.minutePointColor = uiParam.point369Color = Color.Red;
            uiParam.week = Tools.GetWeekStr(DateTime.Now.DayOfWeek);
            uiParam.displayTxt = "";
            uiParam.fontName = "宋体";
            uiParam.fontSize = 9;
            uiParam.txtFont = new Font(uiParam.fontName, uiParam.fontSize);
        }

        public override int TreeImgIndex
        {
            get { return 5; }
        }

        public override int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.Dial;
        }

        protected override string NameKey
        {
            get { return "DialStr"; }
        }

        /// <summary>
        /// 第4项属于指针钟分区
        /// </summary>
        protected override int CtrlsIndex
        {
            get { return 3; }
        }

        public override void AddToProgramCounting(LedProgram program)
        {
            program.AddDialCounting(this);
        }

        #region 显示
        /// <summary>
        /// 画出表盘（不含边框）；paintHands为真时按时差后的当前时间画出指针，颜色按显示屏的颜色类型过滤
        /// </summary>
        public Bitmap GetDialBmp(Rectangle rect, bool paintHands)
        {
            // The helper draws into a bitmap sized by rect. The date and week positions and the
            // hand lengths that getParam reads afterwards come from this drawing.
            Bitmap bmp = DialPlayDataHelper.GetDialBmp(rect, paintHands, uiParam.displayTxt, uiParam.txtFont, uiParam.showDate, uiParam.showWeek, uiParam.week,
                uiParam.minutePointSize, (DialPointType)uiParam.minutePointType, uiParam.minutePointColor,
                (DialPointType)uiParam.point369Type, uiParam.point369Color, uiParam.point369Size,
                uiParam.hourPointColor, uiParam.hourPointSize, (DialPointType)uiParam.hourPointType,
                uiParam.hourColor, uiParam.hourWidth, uiParam.minuteColor, uiParam.minuteWidth,
                uiParam.secondColor, uiParam.secondWidth, (VELREVEL.Common.JetLag)uiParam.jetLagType, uiParam.jetLagValue);
            // Filtering happens after drawing, so both the previews and the card background match
            // the screen's colour type.
            BmpTools.ColorFilter((VELREVEL.Common.ColorType)CurrentColor, bmp, 100, 100, 100);
            return bmp;
        }

        protected override void GenerateShowBmp()
        {
            // The old bitmap is released first. When the display area is empty, bmpShow stays
            // null.
            if (bmpShow != null)
            {
                bmpShow.Dispose();
            }
            bmpShow = null;
            if (DisplaySize.Width > 0 && DisplaySize.Height > 0)
            {
                // The bitmap spans the whole zone and the dial is drawn offset by BorderHeight on
                // both axes, leaving a black strip for the border. BorderHeight 3, for example,
                // puts the dial's top-left corner at (3,3).
                bmpShow = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(bmpShow))
                using (Bitmap bmp = GetDialBmp(new Rectangle(Point.Empty, DisplaySize), true))
                {
                    g.Clear(Color.Black);
                    g.DrawImage(bmp, BorderHeight, BorderHeight);
                }
            }
        }

        /// <summary>
        /// 预览时画出带指针的表盘；表盘作为播放数据的背景图交给控制卡，节目背景上不画
        /// </summary>
        protected override void PaintContent(Graphics g, bool paintNumbers)
        {
            // Without paintNumbers nothing is drawn here.
            if (paintNumbers)
            {
                using (Bitmap bmp = GetDialBmp(new Rectangle(Point.Empty, DisplaySize), true))
                {
                    g.DrawImage(bmp, 0, 0);
                }
            }
        }

        /// <summary>
        /// 节目背景上只画边框
        /// </summary>
        public override void DrawToItemBmp(Graphics g)
        {
            borderObj.DrawToItemBmp(g);
        }
        #endregion

        #region 播放数据
        /// <summary>
        /// 指针钟协议参数：背景为不画指针的表盘，日期、星期的位置和指针长度取自表盘的版面，使能0为显示、1为不显示
        /// </summary>
        public override object getParam()
        {
            // Laying out in the border-free rectangle's screen coordinates makes the helper's
            // recorded points screen positions as well.
            Rectangle rect = RectWithoutBorder;
            S_Dial param = new S_Dial();
            param.flag = 6;
            param.num = Number;
            param.x = rect.X;
            param.y = rect.Y;
            param.width = rect.Width;
            param.height = rect.Height;
            param.jetLag = BITools.GetJetLag((VELREVEL.Common.JetLag)uiParam.jetLagType, uiParam.jetLagValue);
            param.LibraryFont = uiParam.txtFont;
            // Drawing without hands both produces the background image and refreshes the helper's
            // points, so this call must come before the position and length reads below. The
            // bitmap is kept in param, not disposed here.
            param.bkBmp = GetDialBmp(rect, false);
            // Year, month and day share showDate alone; no format parts are checked.
            param.yearEnable = param.monthEnable = param.dayEnable = uiParam.showDate ? 0 : 1;
            param.yearX = DialPlayDataHelper.YearPt.X;
            param.yearY = DialPlayDataHelper.YearPt.Y;
            param.monthX = DialPlayDataHelper.MonthPt.X;
            param.monthY = DialPlayDataHelper.MonthPt.Y;
            param.dayX = DialPlayDataHelper.DayPt.X;
            param.dayY = DialPlayDataHelper.DayPt.Y;
            param.weekEnable = uiParam.showWeek ? 0 : 1;
            param.weekX = DialPlayDataHelper.WeekPt.X;
            param.weekY = DialPlayDataHelper.WeekPt.Y;
            // Date and week digits are always sent as red, whatever colours uiParam holds.
            param.yearColor = param.monthColor = param.dayColor = param.weekColor = Consts.ColorCode_Red;
            param.hourWidth = uiParam.hourWidth;
            param.minuteWidth = uiParam.minuteWidth;
            param.secondWidth = uiParam.secondWidth;
            // Hand lengths come from the layout just drawn, so they follow the current zone size.
            param.hourLength = DialPlayDataHelper.HourWheelLen;
            param.minuteLength = DialPlayDataHelper.MinuteWheelLen;
            param.secondLength = DialPlayDataHelper.SecondWheelLen;
            param.hourColor = Tools.GetColorCode(uiParam.hourColor);
            param.minuteColor = Tools.GetColorCode(uiParam.minuteColor);
            param.secondColor = Tools.GetColorCode(uiParam.secondColor);
            return param;
        }

        protected override ILedPartitionPlayData GetPlayData(CardVersion cv)
        {
            Rectangle rect = RectWithoutBorder;
            // The offset from BITools.GetJetLag is cast to a byte for the play data, while
            // getParam stores it uncast.
            byte jetLag = (byte)BITools.GetJetLag((VELREVEL.Common.JetLag)uiParam.jetLagType, uiParam.jetLagValue);
            switch (cv)
            {
                case CardVersion.V5:
                    playDataV5.Number = Number;
                    playDataV5.X = rect.X;
                    playDataV5.Y = rect.Y;
                    playDataV5.Width = rect.Width;
                    playDataV5.Height = rect.Height;
                    // The point type ints are cast to DialPointType. Sizes, colours, hand widths
                    // and texts are copied as stored.
                    playDataV5.HourPointType = (DialPointType)uiParam.hourPointType;
                    playDataV5.MinutePointType = (DialPointType)uiParam.minutePointType;
                    playDataV5.Hour369PointType = (DialPointType)uiParam.point369Type;
                    playDataV5.HourPointSize = uiParam.hourPointSize;
                    playDataV5.MinutePointSize = uiParam.minutePointSize;
                    playDataV5.Hour369PointSize = uiParam.point369Size;
                    playDataV5.HourPointColor = uiParam.hourPointColor;
                    playDataV5.MinutePointColor = uiParam.minutePointColor;
                    playDataV5.Hour369PointColor = uiParam.point369Color;
                    playDataV5.HourWheelWidth = uiParam.hourWidth;
                    playDataV5.MinuteWheelWidth = uiParam.minuteWidth;
                    playDataV5.SecondWheelWidth = uiParam.secondWidth;
                    playDataV5.HourWheelColor = uiParam.hourColor;
                    playDataV5.MinuteWheelColor = uiParam.minuteColor;
                    playDataV5.SecondWheelColor = uiParam.secondColor;
                    playDataV5.ShowDate = uiParam.showDate;
                    playDataV5.ShowWeek = uiParam.showWeek;
                    playDataV5.Week = uiParam.week;
                    playDataV5.Text = uiParam.displayTxt;
                    playDataV5.LibFont = uiParam.txtFont;
                    playDataV5.JetLag = jetLag;
                    return playDataV5;
                case CardVersion.V6:
                    playData.Number = Number;
                    playData.X = rect.X;
                    playData.Y = rect.Y;
                    playData.Width = rect.Width;
                    playData.Height = rect.Height;
                    playData.HourPointType = (DialPointType)uiParam.hourPointType;
                    playData.MinutePointType = (DialPointType)uiParam.minutePointType;
                    playData.Hour369PointType = (DialPointType)uiParam.point369Type;
                    playData.HourPointSize = uiParam.hourPointSize;
                    playData.MinutePointSize = uiParam.minutePointSize;
                    playData.Hour369PointSize = uiParam.point369Size;
                    playData.HourPointColor = uiParam.hourPointColor;
                    playData.MinutePointColor = uiParam.minutePointColor;
                    playData.Hour369PointColor = uiParam.point369Color;
                    playData.HourWheelWidth = uiParam.hourWidth;
                    playData.MinuteWheelWidth = uiParam.minuteWidth;
                    playData.SecondWheelWidth = uiParam.secondWidth;
                    playData.HourWheelColor = uiParam.hourColor;
                    playData.MinuteWheelColor = uiParam.minuteColor;
                    playData.SecondWheelColor = uiParam.secondColor;
                    playData.ShowDate = uiParam.showDate;
                    playData.ShowWeek = uiParam.showWeek;
                    playData.Week = uiParam.week;
                    playData.Text = uiParam.displayTxt;
                    playData.LibFont = uiParam.txtFont;
                    playData.JetLag = jetLag;
                    return playData;
                default:
                    // Card versions other than V5 and V6 get null.
                    return null;
            }
        }
        #endregion

        public override object Clone()
        {
            // A new zone built through the constructor gets its own play data objects. The struct
            // assignment then copies every setting, with the Font shared by reference.
            Zone_Dial clone = new Zone_Dial(null, eventFlag, posAndSizeToTextBox, borderObj.Ctrls);
            clone.uiParam = uiParam;
            CopyFrameTo(clone);
            clone.borderObj.ColorMode = borderObj.ColorMode;
            return clone;
        }

        /// <summary>
        /// 反序列化后按大小重画，并占用原编号
        /// </summary>
        protected override void RestoreAfterDeserialize(LedProgram program)
        {
            RedrawAndTakeNumber(program);
        }
    }
}
