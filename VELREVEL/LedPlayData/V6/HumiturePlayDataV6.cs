/*
 * Holds one humiture partition's settings and turns them into a V6 byte record or a preview
 * drawing. All state lives in the nested HumitureAttrV6 struct, and the public properties read and
 * write its fields directly. GenerateData first renders through HumiturePlayDataHelper to obtain
 * its Pt. It then writes a header, the partition geometry, the sensor and digit settings, two
 * colors and a length-prefixed word library. PaintOnBackGround draws the same rendering onto a
 * background bitmap.
 */
namespace VELREVEL.LedPlayData.V6
{
    using System;
    using VELREVEL.Common;
    using System.IO;
    using System.Configuration;
    using System.Drawing;

    [Serializable]
    public class HumiturePlayDataV6 : ILedPartitionPlayData
    {
        /// <summary>
        /// A struct held in a field, so the property setters change it in place, including nested
        /// fields such as info.x.
        /// </summary>
        private HumitureAttrV6 attr;

        public int X
        {
            get { return attr.info.x; }
            set { attr.info.x = value; }
        }

        public int Y
        {
            get { return attr.info.y; }
            set { attr.info.y = value; }
        }

        public int Width
        {
            get { return attr.info.width; }
            set { attr.info.width = value; }
        }

        public int Height
        {
            get { return attr.info.height; }
            set { attr.info.height = value; }
        }

        public Font Ft
        {
            get { return attr.ft; }
            set { attr.ft = value; }
        }

        public Color HumitureColor
        {
            get { return attr.humitureColor; }
            set { attr.humitureColor = value; }
        }

        public string Text
        {
            get { return attr.text; }
            set { attr.text = value; }
        }

        public Color TextColor
        {
            get { return attr.textColor; }
            set { attr.textColor = value; }
        }

        public LineMode LineMode
        {
            get { return attr.lineMode; }
            set { attr.lineMode = value; }
        }
        
        public string Unit
        {
            get { return attr.unit; }
            set { attr.unit = value; }
        }

        public int IntBit
        {
            get { return attr.intBit; }
            set { attr.intBit = value; }
        }

        public int FloatBit
        {
            get { return attr.floatBit; }
            set { attr.floatBit = value; }
        }
        public int SensorNumber
        {
            get { return attr.sensorNumber; }
            set { attr.sensorNumber = value; }
        }

        /// <summary>
        /// Shares attr.ft with Ft, so setting either one changes both.
        /// </summary>
        public Font LibFont
        {
            get { return attr.ft; }
            set { attr.ft = value; }
        }

        /// <summary>
        /// The reserved array is written whole by GenerateData, so its length of 5 fixes that part
        /// of the record's size. Both status colors start as red, and alarm stays 0.
        /// </summary>
        public HumiturePlayDataV6()
        {
            attr.info.reserved = new byte[5];
            attr.alarmColor = attr.normalColor = Color.Red;
        }

        public byte[] GenerateData(ColorType clrType, 
          int grayLevel, 
          DataPolar dataPolar, 
          RGBOrder order,
          int rThreshold,
          int gThreshold,
          int bThreshold,
          bool isDECard
          )
        {
            byte[] retData;
            using (MemoryStream ms = new MemoryStream())
            {
                // The bitmap is drawn only so that HumiturePlayDataHelper.Pt is updated; it is
                // disposed straight after Pt is copied.
                using (Bitmap bmp = HumiturePlayDataHelper.GetHumitureBmp(
                    new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height),
                    false,
                    attr.text, 
                    attr.ft, 
                    attr.intBit, 
                    attr.floatBit, 
                    attr.lineMode, 
                    attr.unit, 
                    attr.textColor,
                    attr.humitureColor))
                {
                    attr.pt = HumiturePlayDataHelper.Pt;
                }

                // The record starts with the V6 header, then the humiture flag byte and the
                // partition number.
                ms.Write(LedPlayDataContantsV6.Header, 0, LedPlayDataContantsV6.Header.Length);
                ms.WriteByte(LedPlayDataContantsV6.HumitureFlag);
                ms.WriteByte(attr.info.number);

                int num2;
                int num3;
                // Reads the library name from the HumitureLib app setting; the two out values are
                // written later as single bytes after the sensor number.
                byte[] wordLibrary = LedPlayDataHelper.GetWordLibrary(ConfigurationManager.AppSettings["HumitureLib"], LibFont, dataPolar, rThreshold, gThreshold, bThreshold, out num2, out num3);
                // Position and size are each written as LenOfXY or LenOfWH bytes in
                // DataType.UpDown order.
                byte[] buffer4 = BITools.IntToBytes(attr.info.x, PartitionPublicInfoV6.LenOfXY, DataType.UpDown);
                byte[] buffer5 = BITools.IntToBytes(attr.info.y, PartitionPublicInfoV6.LenOfXY, DataType.UpDown);
                byte[] buffer6 = BITools.IntToBytes(attr.info.width, PartitionPublicInfoV6.LenOfWH, DataType.UpDown);
                byte[] buffer7 = BITools.IntToBytes(attr.info.height, PartitionPublicInfoV6.LenOfWH, DataType.UpDown);
                ms.Write(buffer4, 0, buffer4.Length);
                ms.Write(buffer5, 0, buffer5.Length);
                ms.Write(buffer6, 0, buffer6.Length);
                ms.Write(buffer7, 0, buffer7.Length);
                ms.Write(attr.info.reserved, 0, attr.info.reserved.Length);
                // The byte casts keep only the low 8 bits, so a sensor number of 257 is written as
                // 1.
                ms.WriteByte((byte)attr.sensorNumber);
                ms.WriteByte((byte)num2);
                ms.WriteByte((byte)num3);
                // A fixed zero byte sits between the second library value and intBit.
                ms.WriteByte(0);
                ms.WriteByte((byte)attr.intBit);
                ms.WriteByte((byte)attr.floatBit);
                byte[] buffer8 = BITools.IntToBytes(attr.alarm, HumitureAttrV6.LenOfAlarm, DataType.UpDown);
                ms.Write(buffer8, 0, buffer8.Length);
                // buffer4 and buffer5 are reused to write the rendered Pt in the same two-byte
                // form as the partition position.
                buffer4 = BITools.IntToBytes(attr.pt.X, PartitionPublicInfoV6.LenOfXY, DataType.UpDown);
                buffer5 = BITools.IntToBytes(attr.pt.Y, PartitionPublicInfoV6.LenOfXY, DataType.UpDown);
                ms.Write(buffer4, 0, buffer4.Length);
                ms.Write(buffer5, 0, buffer5.Length);

                // The normal color is written first and the alarm color second, each converted
                // with grayLevel.
                byte[] buffer = LedPlayDataHelper.ColorToBts(attr.normalColor, grayLevel);
                ms.Write(buffer, 0, buffer.Length);
                buffer = LedPlayDataHelper.ColorToBts(attr.alarmColor, grayLevel);
                ms.Write(buffer, 0, buffer.Length);
                // The library's length goes first in LenOfNumberLib bytes, followed by the library
                // itself.
                byte[] buffer10 = BITools.IntToBytes(wordLibrary.Length, HumitureAttrV6.LenOfNumberLib, DataType.UpDown);
                ms.Write(buffer10, 0, buffer10.Length);
                ms.Write(wordLibrary, 0, wordLibrary.Length);

                // Rewinds the stream and copies its whole content into retData.
                ms.Seek(0, SeekOrigin.Begin);
                retData = new byte[ms.Length];
                ms.Read(retData, 0, (int)ms.Length);
            }
            return retData;
        }

        /// <summary>
        /// backgroumd is passed by ref, so a null argument is replaced with a new width-by-height
        /// bitmap that the caller receives. The rendering is drawn into the partition rectangle.
        /// </summary>
        public void PaintOnBackGround(int width, int height, ref Bitmap backgroumd)
        {
            if (backgroumd == null)
            {
                backgroumd = new Bitmap(width, height);
            }
            using (Graphics graphics = Graphics.FromImage(backgroumd))
            {
                using (Bitmap humitureBmp = HumiturePlayDataHelper.GetHumitureBmp(new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height), false, attr.text, attr.ft, attr.intBit, attr.floatBit, attr.lineMode, attr.unit, attr.textColor, attr.humitureColor))
                {
                    graphics.DrawImage(humitureBmp, new Rectangle(attr.info.x, attr.info.y, attr.info.width, attr.info.height));
                }
            }
        }

        public void CalcDataSize(ColorType clrType, bool isDECard)
        {
        }

        /// <summary>
        /// The setter keeps only the low byte, so 300 is stored as 44.
        /// </summary>
        public int Number
        {
            get { return attr.info.number; }
            set { attr.info.number = (byte)value; }
        }

        [Serializable]
        private struct HumitureAttrV6
        {
            public PartitionPublicInfoV6 info;
            public int sensorNumber;
            public int intBit;
            public int floatBit;
            public int alarm;
            public Point pt;
            public Color normalColor;
            public Color alarmColor;
            public LineMode lineMode;
            public Font ft;
            public string text;
            public Color textColor;
            public Color humitureColor;
            public string unit;
            public static readonly int LenOfAlarm = 2;
            public static readonly int LenOfNumberLib = 2;
        }

        #region ILedPartitionPlayData 成员


        public JmEndFlag GetJmEndFlag()
        {
            return JmEndFlag.DateTime;
        }

        #endregion
    }
}
