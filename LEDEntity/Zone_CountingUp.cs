/*
 * Models a count-up timer zone on an LED program. The settings live in a CountingPartition, which
 * lays out and paints the day, hour, minute and second fields inside the zone's display area.
 * Painting, size checks and position lookups each trigger a layout first, because the field
 * positions only exist after one. getParam turns the settings and the laid-out positions into an
 * S_Counting record in screen coordinates. GetPlayData builds a new V5 or V6 timing object on each
 * call. A subclass changes the direction by overriding Flag, which also decides how the
 * CountingPartition is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using VELREVEL.LedPlayData;
using VELREVEL.LedPlayData.V5;
using VELREVEL.LedPlayData.V6;

namespace LEDEntity
{
    /// <summary>
    /// 正计时分区：从设定的开始时间起计时，按格式显示天、时、分、秒及附加内容
    /// </summary>
    [Serializable]
    public class Zone_CountingUp : Zone_Bordered
    {
        /// <summary>
        /// Holds both the user settings (uiParam) and the layout results (DisplayRect and the day,
        /// hour, minute and second positions). A clone gets its own instance instead of sharing
        /// this one.
        /// </summary>
        protected CountingPartition counting;

        public Zone_CountingUp(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            // Flag is virtual, so a subclass's override already decides here whether the partition
            // is built as positive.
            counting = new CountingPartition(Flag == TimingFlag.Positive);
        }

        /// <summary>
        /// 计时参数，属性页整体读写
        /// </summary>
        public CountingPartition.UIParam UIPm
        {
            get { return counting.uiParam; }
            set { counting.uiParam = value; }
        }

        /// <summary>
        /// 计时方向：正计时
        /// </summary>
        protected virtual TimingFlag Flag
        {
            get { return TimingFlag.Positive; }
        }

        public override int TreeImgIndex
        {
            get { return 9; }
        }

        public override int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.CountingUp;
        }

        protected override string NameKey
        {
            get { return "CountingUpStr"; }
        }

        protected override int CtrlsIndex
        {
            get { return 7; }
        }

        /// <summary>
        /// 计时的显示矩形随分区的显示尺寸
        /// </summary>
        public void UpdateDisplayRect()
        {
            // The rectangle starts at (0,0) because the partition paints into the zone's own
            // content surface. Screen offsets are added later in GetItemPositions.
            counting.DisplayRect = new Rectangle(Point.Empty, DisplaySize);
        }

        protected override void PaintContent(Graphics g, bool paintNumbers)
        {
            // Refreshing the rectangle before each paint keeps the layout in step with any resize
            // since the last paint.
            UpdateDisplayRect();
            counting.DisplayImageBasePaint(g, paintNumbers);
        }

        /// <summary>
        /// 天时分秒的位置要排版后才有，先排版一次再检查是否都在显示区域内
        /// </summary>
        public override bool SizeValid()
        {
            if (!base.SizeValid())
            {
                return false;
            }
            ContentBmp(false).Dispose();
            return counting.SizeValid();
        }

        /// <summary>
        /// 排版一次，取得天时分秒在显示屏上的位置
        /// </summary>
        protected Point[] GetItemPositions()
        {
            // The bitmap is thrown away at once. Drawing it only serves to refresh the partition's
            // item positions, which are relative to the display area.
            ContentBmp(false).Dispose();
            // Each position is shifted by the origin of the border-free rectangle to get screen
            // coordinates; for example, origin (10,20) and DayPos (3,0) give (13,20). getParam
            // reads the array by index 0 to 3 in the order day, hour, minute, second.
            Point o = RectWithoutBorder.Location;
            return new Point[]
            {
                new Point(o.X + counting.DayPos.X, o.Y + counting.DayPos.Y),
                new Point(o.X + counting.HourPos.X, o.Y + counting.HourPos.Y),
                new Point(o.X + counting.MinutePos.X, o.Y + counting.MinutePos.Y),
                new Point(o.X + counting.SecondPos.X, o.Y + counting.SecondPos.Y)
            };
        }

        public override object getParam()
        {
            CountingPartition.UIParam p = counting.uiParam;
            Point[] pos = GetItemPositions();
            S_Counting param = new S_Counting();
            param.flag = 1;
            param.num = Number;
            param.x = RectWithoutBorder.X;
            param.y = RectWithoutBorder.Y;
            param.width = RectWithoutBorder.Width;
            param.height = RectWithoutBorder.Height;
            // Only whole seconds of the base time are sent, so any fractional part of p.time is
            // dropped.
            param.yearStart = p.time.Year;
            param.monthStart = p.time.Month;
            param.dayStart = p.time.Day;
            param.hourStart = p.time.Hour;
            param.minuteStart = p.time.Minute;
            param.secondStart = p.time.Second;
            // Every item's position is sent even when the item is hidden. The enable value tells
            // the receiver whether to use it.
            param.dayEnable = EnableFlag(p.showDay);
            param.dayX = pos[0].X;
            param.dayY = pos[0].Y;
            param.dayColor = Tools.GetColorCode(p.dayColor);
            param.hourEnable = EnableFlag(p.showHour);
            param.hourX = pos[1].X;
            param.hourY = pos[1].Y;
            param.hourColor = Tools.GetColorCode(p.hourColor);
            param.minuteEnable = EnableFlag(p.showMinute);
            param.minuteX = pos[2].X;
            param.minuteY = pos[2].Y;
            param.minuteColor = Tools.GetColorCode(p.minuteColor);
            param.secondEnable = EnableFlag(p.showSecond);
            param.secondX = pos[3].X;
            param.secondY = pos[3].Y;
            param.secondColor = Tools.GetColorCode(p.secondColor);
            param.libraryFont = p.font;
            return param;
        }

        /// <summary>
        /// 计时设置交给 V5/V6 的计时播放数据：基准时间正计时为开始时间，倒计时为结束时间
        /// </summary>
        protected override ILedPartitionPlayData GetPlayData(VELREVEL.Common.CardVersion cv)
        {
            CountingPartition.UIParam p = counting.uiParam;
            Rectangle r = RectWithoutBorder;
            // The stored line mode is cast straight to the library's LineMode, so its numeric
            // values must match that enum.
            VELREVEL.Common.LineMode lineMode = (VELREVEL.Common.LineMode)p.lineMode;
            switch (cv)
            {
                case VELREVEL.Common.CardVersion.V5:
                    // The V5 branch picks the class by direction and holds the down-counting
                    // object through the up-counting type. V6 uses one class for both directions
                    // and relies on the Flag property alone.
                    TimingUpPlayDataV5 v5 = Flag == TimingFlag.Positive ? new TimingUpPlayDataV5() : new TimingDownPlayDataV5();
                    v5.Number = Number;
                    v5.X = r.X; v5.Y = r.Y; v5.Width = r.Width; v5.Height = r.Height;
                    v5.Flag = Flag; v5.Dt = p.time; v5.LineMode = lineMode; v5.Format = p.strFormat;
                    v5.Text = p.content; v5.TextColor = p.contentColor; v5.LibFont = p.font;
                    v5.ShowDay = p.showDay; v5.ShowHour = p.showHour; v5.ShowMinute = p.showMinute; v5.ShowSecond = p.showSecond;
                    v5.DayColor = p.dayColor; v5.HourColor = p.hourColor; v5.MinuteColor = p.minuteColor; v5.SecondColor = p.secondColor;
                    return v5;
                case VELREVEL.Common.CardVersion.V6:
                    TimingPlayDataV6 v6 = new TimingPlayDataV6();
                    v6.Number = Number;
                    v6.X = r.X; v6.Y = r.Y; v6.Width = r.Width; v6.Height = r.Height;
                    v6.Flag = Flag; v6.Dt = p.time; v6.LineMode = lineMode; v6.Format = p.strFormat;
                    v6.Text = p.content; v6.TextColor = p.contentColor; v6.LibFont = p.font;
                    v6.ShowDay = p.showDay; v6.ShowHour = p.showHour; v6.ShowMinute = p.showMinute; v6.ShowSecond = p.showSecond;
                    v6.DayColor = p.dayColor; v6.HourColor = p.hourColor; v6.MinuteColor = p.minuteColor; v6.SecondColor = p.secondColor;
                    return v6;
                // Card versions other than V5 and V6 get null, so callers must handle a missing
                // play data object.
                default:
                    return null;
            }
        }

        public override object Clone()
        {
            Zone_CountingUp clone = (Zone_CountingUp)base.Clone();
            // The clone gets its own CountingPartition, built from this zone's Flag, so layout
            // results such as item positions are not shared. Only uiParam is carried over.
            clone.counting = new CountingPartition(Flag == TimingFlag.Positive);
            clone.counting.uiParam = counting.uiParam;
            return clone;
        }
    }
}
