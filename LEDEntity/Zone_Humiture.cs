/*
 * Models a temperature and humidity zone on the LED screen. It keeps the sensor number, caption,
 * colour, digit counts, unit, font and line layout in one serialisable UIParam struct, and turns
 * them into either the editor preview bitmap or the data sent to the card. All layout goes through
 * HumiturePlayDataHelper.GetHumitureBmp, which also leaves the reading's position in
 * HumiturePlayDataHelper.Pt. getParam therefore lays out once before it copies Pt, so the order of
 * calls there matters. GetPlayData copies the same settings into a V5 or V6 play-data object.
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
    /// 温湿度分区：显示传感器读数，整数位、小数位和单位可设，前面可加说明文字
    /// </summary>
    [Serializable]
    public class Zone_Humiture : Zone_Bordered
    {
        /// <summary>
        /// 说明文字与读数：同一行或上下两行
        /// </summary>
        public enum LineMode
        {
            Single_Line,
            Double_Line
        }

        /// <summary>
        /// uiParam is a struct field, so settings are changed in place through uiParam; a copy
        /// taken into a local variable would not write back.
        /// </summary>
        [Serializable]
        public struct UIParam
        {
            /// <summary>
            /// Zero-based: getParam and GetPlayData send sensorNumIndex + 1, so index 0 is sensor
            /// 1.
            /// </summary>
            public int sensorNumIndex;      //传感器号 - 1
            public string displayTxt;       //说明文字
            public Color txtColor;          //文字及读数颜色
            public int intBit;              //整数位数
            public int intBitIndex;
            public int floatBit;            //小数位数
            public int floatBitIndex;
            public string unit;             //单位
            public int unitIndex;
            public string fontName;
            public int fontSize;
            /// <summary>
            /// Built from fontName and fontSize in the constructor; layout and card data both use
            /// this Font object rather than those two fields.
            /// </summary>
            public Font font;
            public LineMode lineMode;
        }

        public UIParam uiParam;

        public Zone_Humiture(DragInfo dragLimitInfo, EventEnabledFlag flag, UpdatePartitionPosAndSizeToTextBoxDelegate posAndSizeProc, Control[] borderCtrls)
            : base(dragLimitInfo, flag, posAndSizeProc, borderCtrls)
        {
            // 缺省：1号传感器，温度，两位整数一位小数，单位℃
            uiParam.displayTxt = "温度";
            uiParam.txtColor = Color.Red;
            uiParam.intBit = 2;
            uiParam.intBitIndex = 1;
            uiParam.floatBit = 1;
            uiParam.floatBitIndex = 1;
            uiParam.unit = "℃";
            uiParam.unitIndex = 1;
            uiParam.fontName = "宋体";
            uiParam.fontSize = 9;
            uiParam.font = new Font(uiParam.fontName, uiParam.fontSize);
            uiParam.lineMode = LineMode.Single_Line;
        }

        public override int TreeImgIndex
        {
            get { return 12; }
        }

        public override int GetPropertyPageIndex()
        {
            return (int)PropertyPageIndex.Humiture;
        }

        protected override string NameKey
        {
            get { return "HumitureStr"; }
        }

        protected override int CtrlsIndex
        {
            get { return 9; }
        }

        /// <summary>
        /// 排版温湿度，同时更新 HumiturePlayDataHelper.Pt（读数位置）
        /// </summary>
        private Bitmap GetHumitureBmp(Rectangle rect, bool paintNumbers)
        {
            // The cast to VELREVEL.Common.LineMode maps by underlying value (Single_Line is 0,
            // Double_Line is 1). txtColor is passed for both the caption and the reading, so the
            // two always share one colour.
            return HumiturePlayDataHelper.GetHumitureBmp(rect, paintNumbers, uiParam.displayTxt, uiParam.font, uiParam.intBit, uiParam.floatBit,
                (VELREVEL.Common.LineMode)uiParam.lineMode, uiParam.unit, uiParam.txtColor, uiParam.txtColor);
        }

        protected override void PaintContent(Graphics g, bool paintNumbers)
        {
            // Lays out at the control's display size from the origin, whereas getParam uses the
            // screen rectangle inside the border; the bitmap is disposed once it has been drawn.
            using (Bitmap bmp = GetHumitureBmp(new Rectangle(Point.Empty, DisplaySize), paintNumbers))
            {
                g.DrawImage(bmp, 0, 0);
            }
        }

        public override object getParam()
        {
            Rectangle r = RectWithoutBorder;
            S_Humiture param = new S_Humiture();
            // 排版一次，取得读数在显示屏上的位置
            GetHumitureBmp(r, false).Dispose();
            param.flag = 1;
            param.num = Number;
            param.sensorNum = uiParam.sensorNumIndex + 1;
            param.x = r.X;
            param.y = r.Y;
            param.width = r.Width;
            param.height = r.Height;
            // The temperature item is always sent enabled.
            param.temperatureEnable = EnableFlag(true);
            param.intDigits = uiParam.intBit;
            param.decimalDigits = uiParam.floatBit;
            param.temperatureX = HumiturePlayDataHelper.Pt.X;
            param.temperatureY = HumiturePlayDataHelper.Pt.Y;
            // Normal and alarm colours are both the text colour, converted to the card's colour
            // code.
            param.normalColor = param.alarmColor = Tools.GetColorCode(uiParam.txtColor);
            param.libraryFont = uiParam.font;
            return param;
        }

        /// <summary>
        /// 温湿度设置交给 V5/V6 的温湿度播放数据
        /// </summary>
        protected override ILedPartitionPlayData GetPlayData(VELREVEL.Common.CardVersion cv)
        {
            Rectangle r = RectWithoutBorder;
            // Converted once and reused by both card versions.
            VELREVEL.Common.LineMode lineMode = (VELREVEL.Common.LineMode)uiParam.lineMode;
            switch (cv)
            {
                case VELREVEL.Common.CardVersion.V5:
                    HumiturePlayDataV5 v5 = new HumiturePlayDataV5();
                    v5.Number = Number; v5.SensorNumber = uiParam.sensorNumIndex + 1;
                    v5.X = r.X; v5.Y = r.Y; v5.Width = r.Width; v5.Height = r.Height;
                    // TextColor and HumitureColor both take txtColor, as in getParam.
                    v5.Text = uiParam.displayTxt; v5.TextColor = v5.HumitureColor = uiParam.txtColor; v5.LineMode = lineMode;
                    v5.IntBit = uiParam.intBit; v5.FloatBit = uiParam.floatBit; v5.Unit = uiParam.unit; v5.LibFont = uiParam.font;
                    return v5;
                case VELREVEL.Common.CardVersion.V6:
                    HumiturePlayDataV6 v6 = new HumiturePlayDataV6();
                    v6.Number = Number; v6.SensorNumber = uiParam.sensorNumIndex + 1;
                    v6.X = r.X; v6.Y = r.Y; v6.Width = r.Width; v6.Height = r.Height;
                    v6.Text = uiParam.displayTxt; v6.TextColor = v6.HumitureColor = uiParam.txtColor; v6.LineMode = lineMode;
                    v6.IntBit = uiParam.intBit; v6.FloatBit = uiParam.floatBit; v6.Unit = uiParam.unit; v6.LibFont = uiParam.font;
                    return v6;
                // Any card version other than V5 or V6 gets no play data.
                default:
                    return null;
            }
        }
    }
}
