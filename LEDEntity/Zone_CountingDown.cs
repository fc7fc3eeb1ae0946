/*
 * Countdown partition that reuses the counting-up drawing and layout but counts toward an end
 * time. It overrides the timing direction, tree icon, property page, name key and control slot,
 * and builds an S_CoutingDown struct for the card.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using VELREVEL.LedPlayData;

namespace LEDEntity
{
    /// <summary>
    /// 倒计时分区：计算到设定的结束时间还剩的天、时、分、秒；除计时方向外与正计时相同
    /// </summary>
    [Serializable]
    public class Zone_CountingDown : Zone_CountingUp
    {
        public Zone_CountingDown(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
        }

        protected override TimingFlag Flag
        {
            get { return TimingFlag.Negative; }
        }

        public override int TreeImgIndex
        {
            get { return 10; }
        }

        public override int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.CountingDown;
        }

        protected override string NameKey
        {
            get { return "CountingDownStr"; }
        }

        /// <summary>
        /// Slot 8 in the arrays passed to AfterDeserialize.
        /// </summary>
        protected override int CtrlsIndex
        {
            get { return 8; }
        }

        public override object getParam()
        {
            // The end time is split into fields, and the item positions come in order: day, hour,
            // minute, second.
            CountingPartition.UIParam p = counting.uiParam;
            Point[] pos = GetItemPositions();
            S_CoutingDown param = new S_CoutingDown();
            param.flag = 1;
            param.num = Number;
            param.x = RectWithoutBorder.X;
            param.y = RectWithoutBorder.Y;
            param.width = RectWithoutBorder.Width;
            param.height = RectWithoutBorder.Height;
            param.yearEnd = p.time.Year;
            param.monthEnd = p.time.Month;
            param.dayEnd = p.time.Day;
            param.hourEnd = p.time.Hour;
            param.minuteEnd = p.time.Minute;
            param.secondEnd = p.time.Second;
            // Inverted flag: showDay true gives dayEnable 0.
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
    }
}
