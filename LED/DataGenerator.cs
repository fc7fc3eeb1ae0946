/*
 * Turns LED program settings and bitmaps into the byte packets sent to a display controller. Each
 * protocol_ method fills a MemoryStream with the same three-byte header, a one-byte packet type,
 * layout fields (16-bit values low byte first) and then pixel or font data, and returns the bytes.
 * Pixel data comes from bmp2Point_leftRight (thresholded bits packed eight per byte),
 * Gray256Bmp2Point (one byte per channel per pixel) or GetRGBdata_Border, and MergeData joins the
 * colour planes in the screen's rgbOrder. Font cells come from getWordLibrarySize, which renders
 * each character and reuses bmp2Point_leftRight. ledScreen and setScreenParam must be set before
 * any packet is built, and the colour thresholds are shared state that each caller sets before
 * converting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LEDTools;
using LEDTypes;
using LEDEntity;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LED
{
    /// <summary>
    /// Keeps the screen object, the screen parameters and three per-channel thresholds as instance
    /// state. Every conversion reads colorType, dataPolar and rgbOrder from that state, so all
    /// packets built by one instance follow whichever screen was set last.
    /// </summary>
    public class DataGenerator : Interface_Protocol
    {
        /// <summary>
        /// These values match the rgbOrder numbers that MergeData and getBmpPoint test as literals:
        /// 0 and 1 are the two-plane orders red-green and green-red, and 2 to 7 are the three-plane
        /// orders.
        /// </summary>
        private const int RGBOrder_RG = 0;
        private const int RGBOrder_GR = 1;
        private const int RGBOrder_RGB = 2;
        private const int RGBOrder_RBG = 3;
        private const int RGBOrder_GRB = 4;
        private const int RGBOrder_GBR = 5;
        private const int RGBOrder_BRG = 6;
        private const int RGBOrder_BGR = 7;

        /// <summary>
        /// Set through the ledScreen property. Every protocol method dereferences it for colorType
        /// or IsDCardOrECard, so it must be assigned before the first call.
        /// </summary>
        private LedScreen _ledScreen = null;
        /// <summary>
        /// Set by setScreenParam. dataPolar is used as 0 or 1 and decides which bit value a dark
        /// pixel gets; rgbOrder decides the order of the colour planes.
        /// </summary>
        private S_Screen _screen;
                /// <summary>
                /// Thresholds that bmp2Point_leftRight compares against raw channel values with a
                /// strict less-than; a channel below its threshold counts as dark. They start at 0,
                /// where no byte value is below, so a caller must set them before converting.
                /// </summary>
                private int rThreshold = 0;
        private int gThreshold = 0;
        private int bThreshold = 0;


        /// <summary>
        /// Write-only: the screen can be replaced from outside but not read back through this
        /// class.
        /// </summary>
        public LedScreen ledScreen
        {
            set { this._ledScreen = value; }
        }

        /// <summary>
        /// Stores the parameters read during every conversion; call it before any protocol method,
        /// because dataPolar and rgbOrder are read while pixels are packed and planes are joined.
        /// </summary>
        public void setScreenParam(S_Screen screenParam)
        {
            _screen = screenParam;
        }

        /// <summary>
        /// Returns a new array with a followed by b; neither may be null. Example: {1, 2} and {3}
        /// give {1, 2, 3}.
        /// </summary>
        private byte[] arrayCombine(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            a.CopyTo(c, 0);
            b.CopyTo(c, a.Length);
            return c;
        }

        #region 节目协议

        /// <summary>
        /// Builds packet type 0 with the program-level settings: play mode, play count, loop mode,
        /// a start and an end time, the disabled weekdays and an optional background image whose
        /// two-byte length goes before its pixel data.
        /// </summary>
        public byte[] protocol_ItemData(S_Program param)
        {
            // The packet is built in a MemoryStream because the length of the image data is only
            // known after conversion; the stream grows as bytes are written.
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(0);
            //播放方式
            stream.WriteByte(param.jmPlayMode);
            //播放次数
            stream.WriteByte(param.jmPlayCount);
            //循环方式
            stream.WriteByte(param.jmEnd);
            //播放起始日期
            stream.WriteByte((byte)(param.startYear / 100));
            // The year is split into two bytes, first the quotient by 100 and then the remainder.
            // A year only survives this while the quotient fits in a byte.
            stream.WriteByte((byte)(param.startYear % 100));
            // Month, day, hour and minute take one byte each with no range check; the cast keeps
            // only the low eight bits.
            stream.WriteByte((byte)param.startMonth);
            stream.WriteByte((byte)param.startDay);
            stream.WriteByte((byte)param.startHour);
            stream.WriteByte((byte)param.startMinute);
            //播放终止日期
            stream.WriteByte((byte)(param.endYear / 100));
            stream.WriteByte((byte)(param.endYear % 100));
            stream.WriteByte((byte)param.endMonth);
            stream.WriteByte((byte)param.endDay);
            stream.WriteByte((byte)param.endHour);
            stream.WriteByte((byte)param.endMinute);
            //播放星期
            stream.WriteByte((byte)param.disableWeek);
            //背景图片数据长度
            if (param.bkBmp == null)
            {
                // Without a background image the length field is two zero bytes and no pixel data
                // follows, so the packet ends right after this field.
                stream.WriteByte((byte)0);
                stream.WriteByte((byte)0);
            }
            else
            {
                // The length written comes from Tools.GetDataLength for the screen's colour type
                // and the image size. It is computed apart from the converted buffer written
                // below.
                int numByte = Tools.GetDataLength((VELREVEL.Common.ColorType)_ledScreen.uiParam.colorType, param.bkBmp.Size);
                // When IsDCardOrECard is true, the length is passed through Tools.GetQuotientOf16
                // before it is written.
                if (_ledScreen.IsDCardOrECard())
                {
                    numByte = Tools.GetQuotientOf16(numByte);
                }
                // Low byte first: a length of 1536 is written as 0 then 6.
                stream.WriteByte((byte)(numByte % 256));
                stream.WriteByte((byte)(numByte / 256));
                //背景图片数据
                byte[] redBuffer = null;
                byte[] greenBuffer = null;
                byte[] blueBuffer = null;
                if (_ledScreen.uiParam.colorType == ColorType.Gray256)
                {
                    // Gray256 screens get the full channel byte for every pixel. Every other
                    // colour type gets one bit per pixel per plane from the threshold converter
                    // below.
                    Gray256Bmp2Point(param.bkBmp, 0, out redBuffer, out greenBuffer, out blueBuffer);
                }
                else
                {
                    // Threshold 100 per channel: a value of 99 or less counts as dark. It is set
                    // here because getWordLibrarySize leaves the shared thresholds at 1.
                    SetRGBThreshold(100, 100, 100);
                    // x is 0, so the image starts at bit 7 of its first byte. DECardSpecialProc is
                    // true, so when IsDCardOrECard holds the buffers are padded with 0xFF up to
                    // the size from Tools.GetMultiplesOf16.
                    bmp2Point_leftRight(param.bkBmp, 0, out redBuffer, out greenBuffer, out blueBuffer, true);
                }
                // Planes are joined in rgbOrder; for Mono only the red plane is written.
                byte[] pointData = MergeData(redBuffer, greenBuffer, blueBuffer);
                stream.Write(pointData, 0, pointData.Length);
            }

            // Copies the stream out into an array of exactly its length. Position goes back to 0
            // because writing left it at the end, where Read would return no bytes and leave the
            // array all zero.
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, data.Length);
            // The stream is disposed only after its bytes have been copied; the returned array
            // does not depend on it.
            stream.Dispose();

            return data;
        }

        /// <summary>
        /// 节目边框协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_MainBorderData(S_ProgramBorder param)
        {
            //获取显示数据
            byte[] topRed = null;
            byte[] topGreen = null;
            byte[] topBlue = null;

            byte[] bottomRed = null;
            byte[] bottomGreen = null;
            byte[] bottomBlue = null;

            byte[] leftRed = null;
            byte[] leftGreen = null;
            byte[] leftBlue = null;

            byte[] rightRed = null;
            byte[] rightGreen = null;
            byte[] rightBlue = null;
            // The images are used by index: bmps[0] and bmps[1] go through GetRGBdata_Border, and
            // bmps[2] and bmps[3] through bmp2Point_leftRight, so bmps needs at least four
            // bitmaps. GetRGBdata_Border reads exactly the first 32 columns with its own fixed
            // threshold of 100, so those two images must be at least 32 pixels wide.
            GetRGBdata_Border(param.bmps[0], 0, out topRed, out topGreen, out topBlue);
            GetRGBdata_Border(param.bmps[1], 0, out bottomRed, out bottomGreen, out bottomBlue);
            // The shared thresholds only affect the two bmp2Point_leftRight calls below;
            // GetRGBdata_Border compares against a literal 100.
            SetRGBThreshold(100, 100, 100);
            // These strips skip the 16-byte padding (DECardSpecialProc false) and use dataAdd0, so
            // the columns added to reach a multiple of 8 always come out as bit 0, whatever
            // dataPolar is.
            bmp2Point_leftRight(param.bmps[2], 0, out leftRed, out leftGreen, out leftBlue, false, true);
            bmp2Point_leftRight(param.bmps[3], 0, out rightRed, out rightGreen, out rightBlue, false, true);

            // In this packet the area width, height, picture count, effect, speed and step are
            // single bytes, so only their low eight bits are sent.
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(1);
            //区域宽度
            stream.WriteByte((byte)param.width);
            //区域高度
            stream.WriteByte((byte)param.height);
            //分屏图片个数
            stream.WriteByte((byte)param.count);
            //图片播放效果
            stream.WriteByte((byte)param.effect);
            //图片播放速度
            stream.WriteByte((byte)param.speed);
            //帧步长
            stream.WriteByte((byte)param.step);

            //显示数据
            byte[] topData = MergeData(topRed, topGreen, topBlue);
            // The data goes out in bmps order 0, 1, 2, 3, each block with its planes joined in
            // rgbOrder and with no length field between blocks.
            byte[] bottomData = MergeData(bottomRed, bottomGreen, bottomBlue);
            byte[] leftData = MergeData(leftRed, leftGreen, leftBlue);
            byte[] rightData = MergeData(rightRed, rightGreen, rightBlue);

            stream.Write(topData, 0, topData.Length);
            stream.Write(bottomData, 0, bottomData.Length);
            stream.Write(leftData, 0, leftData.Length);
            stream.Write(rightData, 0, rightData.Length);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 节目分区边框协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_ZoneBorderData(S_PartitionBorder param)
        {
            // Packet type 11 has only layout fields and no image data. The area position and size
            // are 16-bit values, while the single-picture size, count, effect and speed are one
            // byte each.
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(11);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            // Low byte first: x = 300 is written as 44 then 1.
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //单张图片宽度
            stream.WriteByte((byte)param.picItemWidth);
            //单张图片高度
            stream.WriteByte((byte)param.picItemHeight);
            //图片总个数
            stream.WriteByte((byte)param.picItemCount);
            //图片显示效果
            stream.WriteByte((byte)param.effect);
            //图片显示速度
            stream.WriteByte((byte)param.speed);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 图文信息协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_RichviewData(S_ImgTxt param)
        {
            //协议转换
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(2);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            // Same 16-bit low-byte-first layout as the zone border packet for x, y, width and
            // height.
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //每帧数据大小
            stream.WriteByte((byte)(param.dataSizePerFrame % 256));
            // dataSizePerFrame and frameCount come from the caller and are written as given. The
            // loop below writes every entry of frameList.
            stream.WriteByte((byte)(param.dataSizePerFrame / 256));
            //总帧数
            stream.WriteByte((byte)param.frameCount);
            //每帧内容
            for (int j = 0; j < param.frameList.Count; j++)
            {
                //特技方式编码
                stream.WriteByte((byte)param.frameList[j].attribute.effectCode);
                //特技速度
                stream.WriteByte((byte)(param.frameList[j].attribute.effectSpeedIndex + 1));
                //停留时间
                stream.WriteByte((byte)param.frameList[j].attribute.stayTime);
                //清屏类型
                stream.WriteByte((byte)param.frameList[j].attribute.clearTypeIndex);
                //保留
                stream.WriteByte((byte)param.frameList[j].attribute.reserved);

                // Each frame is five attribute bytes (effect code, speed, stay time, clear type,
                // reserved) and then its merged pixel planes. The speed byte is the zero-based
                // speed index plus one, so index 0 goes out as 1.
                byte[] redBuffer = null;
                byte[] greenBuffer = null;
                byte[] blueBuffer = null;
                // Gray256 frames carry one byte per pixel per plane.
                if (_ledScreen.uiParam.colorType == ColorType.Gray256)
                {
                    Gray256Bmp2Point(param.frameList[j].bmp, param.x, out redBuffer, out greenBuffer, out blueBuffer);
                }
                else
                {
                    // Set again on every frame; each call writes the same value, so only the first
                    // call in the loop changes state.
                    SetRGBThreshold(100, 100, 100);
                    //特技效果为叠加（覆盖）时，点阵数据特殊处理
                    if (param.frameList[j].attribute.effectCode == 0xFF || param.frameList[j].attribute.effectCode == 252)
                    {
                        // Effect codes 0xFF and 252 force x to 0 and skip the 16-byte padding. The
                        // frame is packed from bit 7 with no shift, giving exactly ceil(width / 8)
                        // × height bytes per plane.
                        bmp2Point_leftRight(param.frameList[j].bmp, 0, out redBuffer, out greenBuffer, out blueBuffer, false);
                    }
                    else
                    {
                        // Other effects pass param.x, so the image is shifted right by x % 8
                        // inside a buffer aligned to the screen's 8-column grid. Example: x = 13
                        // and width 20 give a 32-column buffer with the image in columns 5 to 24.
                        bmp2Point_leftRight(param.frameList[j].bmp, param.x, out redBuffer, out greenBuffer, out blueBuffer);
                    }
                }
                //生成最终数据
                byte[] pointData = MergeData(redBuffer, greenBuffer, blueBuffer);
                // Frame data follows its attribute bytes directly, with no length prefix; the
                // controller has to rely on dataSizePerFrame.
                stream.Write(pointData, 0, pointData.Length);
            }

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, data.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 动画协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_AnimationData(S_Animation param)
        {
            //转换动画
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(4);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //每帧数据大小
            stream.WriteByte((byte)(param.dataLengthPerFrame % 256));
            // The per-frame size, frame count and speed come from the caller. Count and speed are
            // single bytes.
            stream.WriteByte((byte)(param.dataLengthPerFrame / 256));
            //总帧数
            stream.WriteByte((byte)param.frameCount);
            //播放速度
            stream.WriteByte((byte)param.Speed);
            //每帧内容
            for (int j = 0; j < param.bmps.Length; j++)
            {
                // One frame per element of bmps, each converted like a normal image frame with
                // param.x alignment. There are no per-frame attribute bytes, and the loop does not
                // read frameCount.
                byte[] redBuffer = null;
                byte[] greenBuffer = null;
                byte[] blueBuffer = null;
                if (_ledScreen.uiParam.colorType == ColorType.Gray256)
                {
                    Gray256Bmp2Point(param.bmps[j], param.x, out redBuffer, out greenBuffer, out blueBuffer);
                }
                else
                {
                    SetRGBThreshold(100, 100, 100);
                    bmp2Point_leftRight(param.bmps[j], param.x, out redBuffer, out greenBuffer, out blueBuffer);
                }

                //生成最终数据
                byte[] pointData = MergeData(redBuffer, greenBuffer, blueBuffer);
                // Frames are written back to back in bmps order.
                stream.Write(pointData, 0, pointData.Length);
            }

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, data.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 日期时间协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_DateTimeData(S_Time param)
        {
            // The font libraries are rendered before the header is written because their cell
            // sizes and byte counts are header fields. The out arguments store glyph width and
            // height straight into param.
            byte[] wordBuffer = null;
            byte[] numBuffer = null;
            // The word library is the seven weekday characters in string order, so it holds seven
            // cells. Cell size is measured from the second character of the string.
            param.wordLibSize_protocol = getWordLibrarySize(out wordBuffer, out param.wordLibWidth_protocol, out param.wordLibHeight_protocol, param.LibraryFont, "日一二三四五六");
            // Digits 0 to 9 give ten cells, so digit d is at cell index d.
            param.numLibSize_protocol = getWordLibrarySize(out numBuffer, out param.numLibWidth_protocol, out param.numLibHeight_protocol, param.LibraryFont, "0123456789");
            //转换协议
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(5);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //时差
            stream.WriteByte((byte)param.jetLag);
            //汉字宽度
            stream.WriteByte((byte)param.wordLibWidth_protocol);
            //汉字高度
            stream.WriteByte((byte)param.wordLibHeight_protocol);
            //数字宽度
            stream.WriteByte((byte)param.numLibWidth_protocol);
            //数字高度
            stream.WriteByte((byte)param.numLibHeight_protocol);
            //年使能
            stream.WriteByte((byte)param.yearEnable);
            //年起始坐标
            stream.WriteByte((byte)(param.yearX % 256));
            // Year, month, day, week, hour, minute and second each use the same seven bytes: an
            // enable flag, x and y low byte first, and a colour.
            stream.WriteByte((byte)(param.yearX / 256));
            stream.WriteByte((byte)(param.yearY % 256));
            stream.WriteByte((byte)(param.yearY / 256));
            //年颜色
            stream.WriteByte((byte)param.yearColor);
            //月使能
            stream.WriteByte((byte)param.monthEnable);
            //月起始坐标
            stream.WriteByte((byte)(param.monthX % 256));
            stream.WriteByte((byte)(param.monthX / 256));
            stream.WriteByte((byte)(param.monthY % 256));
            stream.WriteByte((byte)(param.monthY / 256));
            //月颜色
            stream.WriteByte((byte)param.monthColor);
            //日使能
            stream.WriteByte((byte)param.dayEnable);
            //日起始坐标
            stream.WriteByte((byte)(param.dayX % 256));
            stream.WriteByte((byte)(param.dayX / 256));
            stream.WriteByte((byte)(param.dayY % 256));
            stream.WriteByte((byte)(param.dayY / 256));
            //日颜色
            stream.WriteByte((byte)param.dayColor);
            //周使能
            stream.WriteByte((byte)param.weekEnable);
            //周起始坐标
            stream.WriteByte((byte)(param.weekX % 256));
            stream.WriteByte((byte)(param.weekX / 256));
            stream.WriteByte((byte)(param.weekY % 256));
            stream.WriteByte((byte)(param.weekY / 256));
            //周颜色
            stream.WriteByte((byte)param.weekColor);
            //时使能
            stream.WriteByte((byte)param.hourEnable);
            //时起始坐标
            stream.WriteByte((byte)(param.hourX % 256));
            stream.WriteByte((byte)(param.hourX / 256));
            stream.WriteByte((byte)(param.hourY % 256));
            stream.WriteByte((byte)(param.hourY / 256));
            //时颜色
            stream.WriteByte((byte)param.hourColor);
            //分使能
            stream.WriteByte((byte)param.minuteEnable);
            //分起始坐标
            stream.WriteByte((byte)(param.minuteX % 256));
            stream.WriteByte((byte)(param.minuteX / 256));
            stream.WriteByte((byte)(param.minuteY % 256));
            stream.WriteByte((byte)(param.minuteY / 256));
            //分颜色
            stream.WriteByte((byte)param.minuteColor);
            //秒使能
            stream.WriteByte((byte)param.secondEnable);
            //秒起始坐标
            stream.WriteByte((byte)(param.secondX % 256));
            stream.WriteByte((byte)(param.secondX / 256));
            stream.WriteByte((byte)(param.secondY % 256));
            stream.WriteByte((byte)(param.secondY / 256));
            //秒颜色
            stream.WriteByte((byte)param.secondColor);
            //字库大小
            stream.WriteByte((byte)(param.wordLibSize_protocol % 256));
            // Library sizes are byte counts. With glyphs 12 wide and 16 high each cell is 2 × 16 =
            // 32 bytes, so the word library is 224 bytes and the digit library 320.
            stream.WriteByte((byte)(param.wordLibSize_protocol / 256));
            //数字库大小
            stream.WriteByte((byte)(param.numLibSize_protocol % 256));
            stream.WriteByte((byte)(param.numLibSize_protocol / 256));
            //字库数据
            stream.Write(wordBuffer, 0, wordBuffer.Length);
            //数字库数据
            stream.Write(numBuffer, 0, numBuffer.Length);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 模拟时钟协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_DialData(S_Dial param)
        {
            // The background is converted first with threshold 100, x 0 and no 16-byte padding.
            // Its merged length becomes bkBmpSize_protocol, so that size field matches the data
            // written later.
            byte[] bkRed = null;
            byte[] bkGreen = null;
            byte[] bkBlue = null;
            // This runs before the library calls, which change the thresholds to 1. No image is
            // converted here after them.
            SetRGBThreshold(100, 100, 100);
            bmp2Point_leftRight(param.bkBmp, 0, out bkRed, out bkGreen, out bkBlue, false);
            byte[] bkBuffer = MergeData(bkRed, bkGreen, bkBlue);
            param.bkBmpSize_protocol = bkBuffer.Length;
            byte[] wordBuffer = null;
            byte[] numBuffer = null;
            // Both calls write into the same wordLibWidth_protocol and wordLibHeight_protocol, so
            // the header gets the size measured for the weekday library, which runs second. The
            // digit cells are still rendered at their own measured size.
            param.numLibSize_protocol = getWordLibrarySize(out numBuffer, out param.wordLibWidth_protocol, out param.wordLibHeight_protocol, param.LibraryFont, "0123456789");
            param.wordLibSize_protocol = getWordLibrarySize(out wordBuffer, out param.wordLibWidth_protocol, out param.wordLibHeight_protocol, param.LibraryFont, "日一二三四五六");
            //转换协议
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(6);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //时差
            stream.WriteByte((byte)param.jetLag);
            //汉字、数字宽度
            stream.WriteByte((byte)param.wordLibWidth_protocol);
            //汉字、数字高度
            stream.WriteByte((byte)param.wordLibHeight_protocol);

            //年使能
            stream.WriteByte((byte)param.yearEnable);
            //年起始坐标
            stream.WriteByte((byte)(param.yearX % 256));
            stream.WriteByte((byte)(param.yearX / 256));
            stream.WriteByte((byte)(param.yearY % 256));
            stream.WriteByte((byte)(param.yearY / 256));
            //年颜色
            stream.WriteByte((byte)param.yearColor);

            //月使能
            stream.WriteByte((byte)param.monthEnable);
            //月起始坐标
            stream.WriteByte((byte)(param.monthX % 256));
            stream.WriteByte((byte)(param.monthX / 256));
            stream.WriteByte((byte)(param.monthY % 256));
            stream.WriteByte((byte)(param.monthY / 256));
            //月颜色
            stream.WriteByte((byte)param.monthColor);

            //日使能
            stream.WriteByte((byte)param.dayEnable);
            //日起始坐标
            stream.WriteByte((byte)(param.dayX % 256));
            stream.WriteByte((byte)(param.dayX / 256));
            stream.WriteByte((byte)(param.dayY % 256));
            stream.WriteByte((byte)(param.dayY / 256));
            //日颜色
            stream.WriteByte((byte)param.dayColor);

            //周使能
            stream.WriteByte((byte)param.weekEnable);
            //周起始坐标
            stream.WriteByte((byte)(param.weekX % 256));
            stream.WriteByte((byte)(param.weekX / 256));
            stream.WriteByte((byte)(param.weekY % 256));
            stream.WriteByte((byte)(param.weekY / 256));
            //周颜色
            stream.WriteByte((byte)param.weekColor);

            //时针宽度
            stream.WriteByte((byte)param.hourWidth);
            //分针宽度
            stream.WriteByte((byte)param.minuteWidth);
            //秒针宽度
            stream.WriteByte((byte)param.secondWidth);
            //时针长度
            stream.WriteByte((byte)param.hourLength);
            //分针长度
            stream.WriteByte((byte)param.minuteLength);
            //秒针长度
            stream.WriteByte((byte)param.secondLength);
            //时针颜色
            stream.WriteByte((byte)param.hourColor);
            //分针颜色
            stream.WriteByte((byte)param.minuteColor);
            //秒针颜色
            stream.WriteByte((byte)param.secondColor);
            //背景图片大小（密度型数据大小）
            stream.WriteByte((byte)(param.bkBmpSize_protocol % 256));
            // The three 16-bit sizes go in the same order as the three data blocks written after
            // them: background, word library, digit library.
            stream.WriteByte((byte)(param.bkBmpSize_protocol / 256));
            //字库大小
            stream.WriteByte((byte)(param.wordLibSize_protocol % 256));
            stream.WriteByte((byte)(param.wordLibSize_protocol / 256));
            //数字库大小
            stream.WriteByte((byte)(param.numLibSize_protocol % 256));
            stream.WriteByte((byte)(param.numLibSize_protocol / 256));
            //密度型数据
            stream.Write(bkBuffer, 0, bkBuffer.Length);
            //字库数据
            stream.Write(wordBuffer, 0, wordBuffer.Length);
            //数字库数据
            stream.Write(numBuffer, 0, numBuffer.Length);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 万年历协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_CanlenderData(S_Lunar param)
        {
            byte[] wordBuffer = null;
            // The character string gives 86 cells in string order with duplicates kept. For
            // example, 寒 occurs three times and each occurrence gets its own cell, so cells must
            // be found by position. With 16×16 glyphs this is 86 × 32 = 2752 bytes, which still
            // fits the two-byte size field.
            param.wordLibrarySize_protocol = getWordLibrarySize(out wordBuffer, out param.wordLibWidth_protocol, out param.wordLibHeight_protocol, param.libraryFont, "年月庚辛壬癸甲乙丙丁戊己申酉戌亥子丑寅卯辰巳午未初一二三四五六七八九十廿小寒大寒立春雨水惊蛰春分清明谷雨立夏小满芒种夏至小暑大暑立秋处暑白露秋分寒露霜降立冬小雪大雪冬至今天");
            //转换协议
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(7);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //汉字、数字宽度
            stream.WriteByte((byte)param.wordLibWidth_protocol);
            //汉字、数字高度
            stream.WriteByte((byte)param.wordLibHeight_protocol);

            //天干地支使能
            stream.WriteByte((byte)param.heavenlyStemsEnable);
            //天干地支起始坐标
            stream.WriteByte((byte)(param.heavenlyStemsX % 256));
            stream.WriteByte((byte)(param.heavenlyStemsX / 256));
            stream.WriteByte((byte)(param.heavenlyStemsY % 256));
            stream.WriteByte((byte)(param.heavenlyStemsY / 256));
            //天干地支颜色
            stream.WriteByte((byte)param.heavenlyStemsColor);

            //农历日期使能
            stream.WriteByte((byte)param.lunarEnable);
            //农历日期
            stream.WriteByte((byte)(param.lunarX % 256));
            stream.WriteByte((byte)(param.lunarX / 256));
            stream.WriteByte((byte)(param.lunarY % 256));
            stream.WriteByte((byte)(param.lunarY / 256));
            //农历日期颜色
            stream.WriteByte((byte)param.lunarColor);

            //节气使能
            stream.WriteByte((byte)param.solarTermsEnable);
            //节气起始坐标
            stream.WriteByte((byte)(param.solarTermsX % 256));
            stream.WriteByte((byte)(param.solarTermsX / 256));
            stream.WriteByte((byte)(param.solarTermsY % 256));
            stream.WriteByte((byte)(param.solarTermsY / 256));
            //节气颜色
            stream.WriteByte((byte)param.solarTermsColor);

            //字库大小
            stream.WriteByte((byte)(param.wordLibrarySize_protocol % 256));
            // Only one library is sent; the width and height bytes above describe every cell in
            // it.
            stream.WriteByte((byte)(param.wordLibrarySize_protocol / 256));

            //字库数据
            stream.Write(wordBuffer, 0, wordBuffer.Length);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 正计时协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_CountUpTimeData(S_Counting param)
        {
            byte[] numLibBuffer = null;

            // Only a digit library is built. The width written below is doubled, so a measured
            // width of 12 goes out as 24.
            param.numLibrarySize_protocol = getWordLibrarySize(out numLibBuffer, out param.wordLibWidth_protocol, out param.wordLibHeight_protocol, param.libraryFont, "0123456789");
            //转换协议
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(8);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //数字宽度
            stream.WriteByte((byte)(param.wordLibWidth_protocol * 2));//在发送给控制卡时倍宽，控制卡再将宽度减半
            //数字高度
            stream.WriteByte((byte)param.wordLibHeight_protocol);

            //起始年
            stream.WriteByte((byte)(param.yearStart % 256));
            // The start year takes two bytes, low first; the other start fields take one byte
            // each.
            stream.WriteByte((byte)(param.yearStart / 256));
            //起始月
            stream.WriteByte((byte)param.monthStart);
            //起始日
            stream.WriteByte((byte)param.dayStart);
            //起始时
            stream.WriteByte((byte)param.hourStart);
            //起始分
            stream.WriteByte((byte)param.minuteStart);
            //起始秒
            stream.WriteByte((byte)param.secondStart);

            //日使能
            stream.WriteByte((byte)param.dayEnable);
            //日起始坐标
            stream.WriteByte((byte)(param.dayX % 256));
            // Day, hour, minute and second each get an enable flag, x, y and a colour. This packet
            // has no year, month or week elements.
            stream.WriteByte((byte)(param.dayX / 256));
            stream.WriteByte((byte)(param.dayY % 256));
            stream.WriteByte((byte)(param.dayY / 256));
            //日颜色
            stream.WriteByte((byte)param.dayColor);

            //时使能
            stream.WriteByte((byte)param.hourEnable);
            //时起始坐标
            stream.WriteByte((byte)(param.hourX % 256));
            stream.WriteByte((byte)(param.hourX / 256));
            stream.WriteByte((byte)(param.hourY % 256));
            stream.WriteByte((byte)(param.hourY / 256));
            //时颜色
            stream.WriteByte((byte)param.hourColor);

            //分使能
            stream.WriteByte((byte)param.minuteEnable);
            //分起始坐标
            stream.WriteByte((byte)(param.minuteX % 256));
            stream.WriteByte((byte)(param.minuteX / 256));
            stream.WriteByte((byte)(param.minuteY % 256));
            stream.WriteByte((byte)(param.minuteY / 256));
            //分颜色
            stream.WriteByte((byte)param.minuteColor);

            //秒使能
            stream.WriteByte((byte)param.secondEnable);
            //秒起始坐标
            stream.WriteByte((byte)(param.secondX % 256));
            stream.WriteByte((byte)(param.secondX / 256));
            stream.WriteByte((byte)(param.secondY % 256));
            stream.WriteByte((byte)(param.secondY / 256));
            //秒颜色
            stream.WriteByte((byte)param.secondColor);
            
            //字库数据大小
            stream.WriteByte((byte)(param.numLibrarySize_protocol % 256));
            // The size is the byte length of numLibBuffer: ten cells, one per digit.
            stream.WriteByte((byte)(param.numLibrarySize_protocol / 256));
            
            //字库数据
            stream.Write(numLibBuffer, 0, numLibBuffer.Length);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 倒计时协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_CountDownTimeData(S_CoutingDown param)
        {
            byte[] numLibBuffer = null;
            // Same layout as the count-up packet, with packet type 9 and an end time in place of
            // the start time.
            param.numLibrarySize_protocol = getWordLibrarySize(out numLibBuffer, out param.wordLibWidth_protocol, out param.wordLibHeight_protocol, param.libraryFont, "0123456789");
            //转换协议
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(9);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //数字宽度
            stream.WriteByte((byte)(param.wordLibWidth_protocol * 2));//在发送给控制卡时倍宽，控制卡再将宽度减半
            //数字高度
            stream.WriteByte((byte)param.wordLibHeight_protocol);

            //截止年
            stream.WriteByte((byte)(param.yearEnd % 256));
            // The end year is split low byte first, the same way as the count-up start year.
            stream.WriteByte((byte)(param.yearEnd / 256));
            //截止月
            stream.WriteByte((byte)param.monthEnd);
            //截止日
            stream.WriteByte((byte)param.dayEnd);
            //截止时
            stream.WriteByte((byte)param.hourEnd);
            //截止分
            stream.WriteByte((byte)param.minuteEnd);
            //截止秒
            stream.WriteByte((byte)param.secondEnd);

            //日使能
            stream.WriteByte((byte)param.dayEnable);
            //日起始坐标
            stream.WriteByte((byte)(param.dayX % 256));
            stream.WriteByte((byte)(param.dayX / 256));
            stream.WriteByte((byte)(param.dayY % 256));
            stream.WriteByte((byte)(param.dayY / 256));
            //日颜色
            stream.WriteByte((byte)param.dayColor);

            //时使能
            stream.WriteByte((byte)param.hourEnable);
            //时起始坐标
            stream.WriteByte((byte)(param.hourX % 256));
            stream.WriteByte((byte)(param.hourX / 256));
            stream.WriteByte((byte)(param.hourY % 256));
            stream.WriteByte((byte)(param.hourY / 256));
            //时颜色
            stream.WriteByte((byte)param.hourColor);

            //分使能
            stream.WriteByte((byte)param.minuteEnable);
            //分起始坐标
            stream.WriteByte((byte)(param.minuteX % 256));
            stream.WriteByte((byte)(param.minuteX / 256));
            stream.WriteByte((byte)(param.minuteY % 256));
            stream.WriteByte((byte)(param.minuteY / 256));
            //分颜色
            stream.WriteByte((byte)param.minuteColor);

            //秒使能
            stream.WriteByte((byte)param.secondEnable);
            //秒起始坐标
            stream.WriteByte((byte)(param.secondX % 256));
            stream.WriteByte((byte)(param.secondX / 256));
            stream.WriteByte((byte)(param.secondY % 256));
            stream.WriteByte((byte)(param.secondY / 256));
            //秒颜色
            stream.WriteByte((byte)param.secondColor);

            //数字库数据大小
            stream.WriteByte((byte)(param.numLibrarySize_protocol % 256));
            stream.WriteByte((byte)(param.numLibrarySize_protocol / 256));

            //字库数据
            stream.Write(numLibBuffer, 0, numLibBuffer.Length);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 温湿度协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_HumitureData(S_Humiture param)
        {
            byte[] numLibBuffer = null;
            // Twelve cells: the ten digits, then the decimal point at index 10 and the minus sign
            // at index 11.
            param.numLibrarySize_protocol = getWordLibrarySize(out numLibBuffer, out param.wordLibWidth_protocol, out param.wordLibHeight_protocol, param.libraryFont, "0123456789.-");
            //转换协议
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(10);
            //分区编号
            stream.WriteByte((byte)param.num);
            //传感器序号
            stream.WriteByte((byte)param.sensorNum);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            // In this packet the sensor number byte sits between the zone number and x; in the
            // other zone packets x follows the zone number directly.
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //汉字、数字宽度
            stream.WriteByte((byte)param.wordLibWidth_protocol);
            //汉字、数字高度
            stream.WriteByte((byte)param.wordLibHeight_protocol);

            //温度属性使能
            stream.WriteByte((byte)param.temperatureEnable);
            //整数位数
            stream.WriteByte((byte)param.intDigits);
            //小数位数
            stream.WriteByte((byte)param.decimalDigits);
            //报警值
            stream.WriteByte((byte)(param.alarmValue % 256));
            // The alarm value takes two bytes, low first. The digit counts and colours are single
            // bytes.
            stream.WriteByte((byte)(param.alarmValue / 256));
            //显示坐标
            stream.WriteByte((byte)(param.temperatureX % 256));
            stream.WriteByte((byte)(param.temperatureX / 256));
            stream.WriteByte((byte)(param.temperatureY % 256));
            stream.WriteByte((byte)(param.temperatureY / 256));
            //正常时显示颜色
            stream.WriteByte((byte)param.normalColor);
            //报警时显示颜色
            stream.WriteByte((byte)param.alarmColor);

            //字库数据大小
            stream.WriteByte((byte)(param.numLibrarySize_protocol % 256));
            stream.WriteByte((byte)(param.numLibrarySize_protocol / 256));

            //字库数据
            stream.Write(numLibBuffer, 0, numLibBuffer.Length);

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        /// <summary>
        /// 背景图文信息协议
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] protocol_BackRichviewData(S_BackRichview param)
        {
            //协议转换
            MemoryStream stream = new MemoryStream();
            //协议头
            stream.WriteByte(187);
            stream.WriteByte(204);
            stream.WriteByte(221);
            //协议类型
            stream.WriteByte(12);
            //分区编号
            stream.WriteByte((byte)param.num);
            //显示区域左起始坐标
            stream.WriteByte((byte)(param.x % 256));
            stream.WriteByte((byte)(param.x / 256));
            //显示区域顶端起始坐标
            stream.WriteByte((byte)(param.y % 256));
            stream.WriteByte((byte)(param.y / 256));
            //显示区域宽度
            stream.WriteByte((byte)(param.width % 256));
            stream.WriteByte((byte)(param.width / 256));
            //显示区域高度
            stream.WriteByte((byte)(param.height % 256));
            stream.WriteByte((byte)(param.height / 256));
            //每帧数据大小
            stream.WriteByte((byte)(param.dataSizePerFrame % 256));
            stream.WriteByte((byte)(param.dataSizePerFrame / 256));
            //总帧数
            stream.WriteByte((byte)param.frameCount);
            //每帧内容
            for (int j = 0; j < param.frameList.Count; j++)
            {
                //特技方式编码
                stream.WriteByte((byte)param.frameList[j].attribute.effectCode);
                //特技速度
                stream.WriteByte((byte)(param.frameList[j].attribute.effectSpeedIndex + 1));
                //停留时间
                stream.WriteByte((byte)param.frameList[j].attribute.stayTime);
                //清屏类型
                stream.WriteByte((byte)param.frameList[j].attribute.clearTypeIndex);
                //保留
                stream.WriteByte((byte)0);

                // Same frame layout as the image-text packet, except that the reserved byte is
                // always 0. There is no special path for overlay effect codes: every frame uses
                // param.x alignment and, when IsDCardOrECard holds, 16-byte padding.
                byte[] redBuffer = null;
                byte[] greenBuffer = null;
                byte[] blueBuffer = null;
                if (_ledScreen.uiParam.colorType == ColorType.Gray256)
                {
                    Gray256Bmp2Point(param.frameList[j].bmp, param.x, out redBuffer, out greenBuffer, out blueBuffer);
                }
                else
                {
                    SetRGBThreshold(100, 100, 100);
                    bmp2Point_leftRight(param.frameList[j].bmp, param.x, out redBuffer, out greenBuffer, out blueBuffer);
                }
                //生成最终数据
                byte[] pointData = MergeData(redBuffer, greenBuffer, blueBuffer);
                stream.Write(pointData, 0, pointData.Length);
            }

            //返回流数据
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            return data;
        }

        #endregion

        /// <summary>
        /// Converts a border strip 32 columns wide, taken as four 8-column blocks. In Gray256 each
        /// pixel keeps its channel values; otherwise each pixel becomes one bit per plane at a
        /// fixed threshold of 100, with eight bits packed per byte. The output is block-major:
        /// every row of block 0, then every row of block 1, and so on.
        /// </summary>
        public void GetRGBdata_Border(Bitmap bmp, int zoneRim_height, out byte[] red, out byte[] green, out byte[] blue)
        {
            byte Rbyte = 0;
            byte Gbyte = 0;
            byte Bbyte = 0;

            byte Rbit = 0;
            byte Gbit = 0;
            byte Bbit = 0;
            if (_ledScreen.uiParam.colorType == ColorType.Gray256)
            {
                // Gray256 buffers hold one byte per pixel: 32 × height.
                red = new byte[32 * bmp.Height];
                green = new byte[32 * bmp.Height];
                blue = new byte[32 * bmp.Height];
            }
            else
            {
                // Bit buffers hold one byte per block per row: 32 × height / 8, which is 4 ×
                // height.
                red = new byte[32 * bmp.Height / 8];
                green = new byte[32 * bmp.Height / 8];
                blue = new byte[32 * bmp.Height / 8];
            }
            int step = 0;
            // i steps through the block starts 0, 8, 16 and 24. For each block every row is read,
            // and n walks the block's eight columns from left to right.
            for (int i = 0; i < 32; i += 8)
            {
                for (int j = 0; j < bmp.Height; j++)
                {
                    for (int n = i; (n - i) < 8; n++)
                    {
                        // step is the block number, 0 to 3.
                        step = n / 8;
                        // GetPixel is called once per channel. Columns 0 to 31 must exist, or
                        // GetPixel throws.
                        Rbit = bmp.GetPixel(n, j).R;
                        Gbit = bmp.GetPixel(n, j).G;
                        Bbit = bmp.GetPixel(n, j).B;
                        if (_ledScreen.uiParam.colorType == ColorType.Gray256)
                        {
                            // With dataPolar 1 the gray values are inverted as 255 - v, so 30
                            // becomes 225.
                            if (_screen.dataPolar == 1)//此处的判断在非帧内容数据的时候是没问题的，因为协议要求发送的数据并不是根据驱动芯片实际要求来的。但是帧内容需求要取反。
                            {
                                Rbit = (byte)(255 - Rbit);
                                Gbit = (byte)(255 - Gbit);
                                Bbit = (byte)(255 - Bbit);
                            }
                            // Index = block × 8 × height + row × 8 + column within the block. With
                            // height 4, block 1, row 2, column 3 gives 32 + 16 + 3 = 51.
                            red[step * 8 * bmp.Height + j * 8 + n % 8] = Rbit;
                            green[step * 8 * bmp.Height + j * 8 + n % 8] = Gbit;
                            blue[step * 8 * bmp.Height + j * 8 + n % 8] = Bbit;
                        }
                        else
                        {
                            // A value below 100 gives 1 - dataPolar and anything else gives
                            // dataPolar. With dataPolar 0 a dark channel becomes 1 and a bright
                            // one 0.
                            if (Rbit < 100)
                            {
                                Rbit = (byte)(1 - _screen.dataPolar);
                            }
                            else
                            {
                                Rbit = (byte)(_screen.dataPolar);
                            }

                            if (Gbit < 100)
                            {
                                Gbit = (byte)(1 - _screen.dataPolar);
                            }
                            else
                            {
                                Gbit = (byte)(_screen.dataPolar);
                            }

                            if (Bbit < 100)
                            {
                                Bbit = (byte)(1 - _screen.dataPolar);
                            }
                            else
                            {
                                Bbit = (byte)(_screen.dataPolar);
                            }

                            // Bits are packed most significant first: the block's first column
                            // goes into bit 7 and its eighth into bit 0. Case 1 starts each byte
                            // by assignment, so nothing has to be reset between rows.
                            switch ((n + 1) % 8)
                            {
                                case 1:
                                    Rbyte = (byte)(Rbit << 7);
                                    Gbyte = (byte)(Gbit << 7);
                                    Bbyte = (byte)(Bbit << 7);
                                    break;
                                case 2:
                                    Rbyte += (byte)(Rbit << 6);
                                    Gbyte += (byte)(Gbit << 6);
                                    Bbyte += (byte)(Bbit << 6);
                                    break;
                                case 3:
                                    Rbyte += (byte)(Rbit << 5);
                                    Gbyte += (byte)(Gbit << 5);
                                    Bbyte += (byte)(Bbit << 5);
                                    break;
                                case 4:
                                    Rbyte += (byte)(Rbit << 4);
                                    Gbyte += (byte)(Gbit << 4);
                                    Bbyte += (byte)(Bbit << 4);
                                    break;
                                case 5:
                                    Rbyte += (byte)(Rbit << 3);
                                    Gbyte += (byte)(Gbit << 3);
                                    Bbyte += (byte)(Bbit << 3);
                                    break;
                                case 6:
                                    Rbyte += (byte)(Rbit << 2);
                                    Gbyte += (byte)(Gbit << 2);
                                    Bbyte += (byte)(Bbit << 2);
                                    break;
                                case 7:
                                    Rbyte += (byte)(Rbit << 1);
                                    Gbyte += (byte)(Gbit << 1);
                                    Bbyte += (byte)(Bbit << 1);
                                    break;
                                case 0:
                                    Rbyte += Rbit;
                                    Gbyte += Gbit;
                                    Bbyte += Bbit;
                                    // The finished byte is stored at block × height + row; with
                                    // height 4, block 2 row 3 is index 11.
                                    red[step * bmp.Height + j] = Rbyte;
                                    green[step * bmp.Height + j] = Gbyte;
                                    blue[step * bmp.Height + j] = Bbyte;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Builds the three planes as strings with one char per packed byte, from the inner area
        /// that leaves zoneRim_height pixels off every side. Rows are read top to bottom and
        /// columns left to right, and each row's last partial byte is padded with zero bits.
        /// Results are appended to the ref strings, so callers pass them in empty to get only this
        /// image. The method always returns true.
        /// </summary>
        public bool GetRGBdata(Bitmap bmp, int zoneRim_height, ref string Rstr, ref string Gstr, ref string Bstr)
        {
            byte Rbyte, Gbyte, Bbyte;
            string Code_Rtemp = "";
            string Code_Gtemp = "";
            string Code_Btemp = "";
            int Code_R;
            int Code_G;
            int Code_B;
            int aa;

            // Rows and columns run from zoneRim_height up to the size minus zoneRim_height, so a
            // rim of 2 on a 20-wide image reads columns 2 to 17.
            for (int i = zoneRim_height; i < bmp.Height - zoneRim_height; i++)
            {
                for (int j = zoneRim_height; j < bmp.Width - zoneRim_height; j++)
                {
                    Rbyte = bmp.GetPixel(j, i).R;
                    Gbyte = bmp.GetPixel(j, i).G;
                    Bbyte = bmp.GetPixel(j, i).B;

                    // dataPolar 0 maps dark (below 100) to 1 and bright to 0; any other value
                    // reverses that.
                    if (_screen.dataPolar == 0)
                    {
                        if (Rbyte < 100)
                        {
                            Rbyte = 1;
                        }
                        else
                        {
                            Rbyte = 0;
                        }

                        if (Gbyte < 100)
                        {
                            Gbyte = 1;
                        }
                        else
                        {
                            Gbyte = 0;
                        }

                        if (Bbyte < 100)
                        {
                            Bbyte = 1;
                        }
                        else
                        {
                            Bbyte = 0;
                        }
                    }
                    else
                    {
                        if (Rbyte < 100)
                        {
                            Rbyte = 0;
                        }
                        else
                        {
                            Rbyte = 1;
                        }

                        if (Gbyte < 100)
                        {
                            Gbyte = 0;
                        }
                        else
                        {
                            Gbyte = 1;
                        }

                        if (Bbyte < 100)
                        {
                            Bbyte = 0;
                        }
                        else
                        {
                            Bbyte = 1;
                        }
                    }

                    // On the last inner column of a row whose inner width isn't a multiple of 8,
                    // the pending bits plus this one are topped up with zeros. Example inner width
                    // 17: this column makes a 1-bit group and 8 - 1 = 7 zeros follow.
                    if ((bmp.Width - zoneRim_height * 2) % 8 != 0 && j == bmp.Width - zoneRim_height - 1)//如果不到8位数处理，以“0”补齐    
                    {
                        {
                            Code_Rtemp += Convert.ToString(Rbyte);
                            Code_Gtemp += Convert.ToString(Gbyte);
                            Code_Btemp += Convert.ToString(Bbyte);
                            for (aa = 1; aa <= 8 - ((bmp.Width - zoneRim_height * 2) % 8); aa++)
                            {
                                Code_Rtemp += "0";
                                Code_Gtemp += "0";
                                Code_Btemp += "0";
                            }

                            // The 8-character binary string is parsed in base 2 and stored as a
                            // char with that code, so each char holds a value from 0 to 255.
                            Code_R = Convert.ToInt32(Code_Rtemp, 2);
                            Rstr += System.Convert.ToChar(Code_R);
                            Code_Rtemp = "";
                            Code_G = Convert.ToInt32(Code_Gtemp, 2);
                            Gstr += System.Convert.ToChar(Code_G);
                            Code_Gtemp = "";
                            Code_B = Convert.ToInt32(Code_Btemp, 2);
                            Bstr += System.Convert.ToChar(Code_B);
                            Code_Btemp = "";
                        }
                    }
                    else
                    {
                        // Otherwise bits build up until eight are pending. The three temp strings
                        // always grow together, so checking the red length covers all three.
                        Code_Rtemp += Convert.ToString(Rbyte);
                        Code_Gtemp += Convert.ToString(Gbyte);
                        Code_Btemp += Convert.ToString(Bbyte);
                        if (Code_Rtemp.Length == 8)
                        {
                            Code_R = Convert.ToInt32(Code_Rtemp, 2);
                            Rstr += System.Convert.ToChar(Code_R);
                            Code_Rtemp = "";
                            Code_G = Convert.ToInt32(Code_Gtemp, 2);
                            Gstr += System.Convert.ToChar(Code_G);
                            Code_Gtemp = "";
                            Code_B = Convert.ToInt32(Code_Btemp, 2);
                            Bstr += System.Convert.ToChar(Code_B);
                            Code_Btemp = "";
                        }
                    }
                }

            }
            return true;
        }

        #region 字库相关
        /// <summary>
        /// 获取字库数据
        /// </summary>
        /// <param name="wordLibrary">字库数据</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <param name="font">字库和字模</param>
        /// <param name="Library">字库</param>
        /// <returns></returns>
        public int getWordLibrarySize(out byte[] wordLibrary, out int width, out int height, Font font, string Library)
        {
            // Renders every character of Library into its own fixed-size cell and joins their red
            // bit planes. The cell size is measured once, from Library's second character, so
            // Library needs at least two characters and any wider character is clipped to the
            // cell.
            Size windowssize;
            Bitmap Image = new Bitmap(100, 100);
            Graphics _graphics = Graphics.FromImage(Image);
            // The scratch 100×100 bitmap only supplies a Graphics for measuring. NoPadding drops
            // TextRenderer's side padding so the width and height fit the glyph closely.
            windowssize = TextRenderer.MeasureText(_graphics, Library.Substring(1, 1), font, new Size(0, 0), TextFormatFlags.NoPadding);
            width = windowssize.Width;
            height = windowssize.Height;
            Image.Dispose();

            // The real cell bitmap is width × height and is reused for every character.
            Image = new Bitmap(width, height);
            _graphics = Graphics.FromImage(Image);

            MemoryStream stream = new MemoryStream();

            int r;
            int b = Library.Length;
            string aa;
            byte[] redBuffer = null;
            byte[] greenBuffer = null;
            byte[] blueBuffer = null;
            // Characters are rendered one at a time in string order, so cell k of the library
            // holds Library[k].
            for (r = 0; r <= b - 1; r++)
            {
                aa = Library.Substring(r, 1);
                // Clearing to black before each draw keeps pixels of the previous glyph out of the
                // next cell.
                _graphics.FillRectangle(new SolidBrush(Color.Black), 0, 0, width, height);
                // Glyphs are drawn in red, so only the red channel carries them and only the red
                // plane is kept.
                TextRenderer.DrawText(_graphics, aa, font, new Point(0, 0), Color.Red, TextFormatFlags.NoPadding);
                // Threshold 1: any red value of 1 or more counts as lit, which keeps antialiased
                // edge pixels. This overwrites the shared thresholds, so callers set them again
                // before their next image conversion.
                SetRGBThreshold(1, 1, 1);
                // x 0, no 16-byte padding and dataAdd0 true make each cell ceil(width / 8) ×
                // height bytes, and the columns added to reach a multiple of 8 come out as bit 0.
                // Example width 12, height 16: 16 columns × 16 rows / 8 = 32 bytes.
                bmp2Point_leftRight(Image, 0, out redBuffer, out greenBuffer, out blueBuffer, false, true);
                stream.Write(redBuffer, 0, redBuffer.Length);

            }
            wordLibrary = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(wordLibrary, 0, wordLibrary.Length);
            stream.Dispose();
            // The returned count is the number of characters times the cell size in bytes.
            return wordLibrary.Length;
        }

        /// <summary>
        /// Turns a font bitmap into packed bits from its red channel only, row by row. Each row is
        /// padded with zero bits to a whole byte, and each byte is returned as one char. Polarity
        /// follows dataPolar with the fixed threshold of 100.
        /// </summary>
        public string getLibrary(Bitmap bitmap)
        {
            //将字库图片转为点阵格式
            int i;
            int j;
            string Meke_Rstr = "";
            string Code_Rtemp = "";
            byte Rbyte;
            int Code_R;
            for (j = 0; j <= bitmap.Height - 1; j++)
            {
                for (i = 0; i <= bitmap.Width - 1; i++)
                {
                    Rbyte = bitmap.GetPixel(i, j).R;
                    if (_screen.dataPolar == 0)
                    {
                        if (Rbyte < 100)
                        {
                            Rbyte = 1;
                        }
                        else
                        {
                            Rbyte = 0;
                        }
                    }
                    else
                    {
                        if (Rbyte < 100)
                        {
                            Rbyte = 0;
                        }
                        else
                        {
                            Rbyte = 1;
                        }
                    }

                    Code_Rtemp += Convert.ToString(Rbyte);

                    // On a row's last column the pending bits are topped up with zeros. Example
                    // width 10: the last column completes a 2-bit group and 6 zeros follow, so the
                    // row ends on a byte boundary.
                    if (i == bitmap.Width - 1 && bitmap.Width % 8 != 0)//如果不到8位数处理，以“0”补齐   
                    {
                        for (int a = 1; a <= 8 - bitmap.Width % 8; a++)
                        {
                            Code_Rtemp += "0";
                        }
                    }

                    // After a flush the next row starts with an empty bit group, so rows never
                    // share a byte.
                    if (Code_Rtemp.Length == 8)
                    {
                        Code_R = Convert.ToInt32(Code_Rtemp, 2);
                        Meke_Rstr = Meke_Rstr + System.Convert.ToChar(Code_R);
                        Code_Rtemp = "";
                    }
                }
            }
            return Meke_Rstr;
        }
        #endregion

        /// <summary>
        /// Packs an image with bmp2Point and joins the plane strings in the order given by
        /// rgbOrder, in the same way MergeData joins byte arrays. Mono returns only red. An
        /// unlisted order falls back to red-green or red-green-blue, and an unlisted colour type
        /// returns an empty string.
        /// </summary>
        private string getBmpPoint(Bitmap bmp)
        {
            string r = "";
            string g = "";
            string b = "";
            string rgbData = "";
            bmp2Point(bmp, ref r, ref g, ref b);
            switch (_ledScreen.uiParam.colorType)
            {
                case ColorType.Mono:
                    rgbData = r;
                    break;
                // RGB2 uses two planes: order 1 is green then red, and any other value is red then
                // green.
                case ColorType.RGB2:
                    if (_screen.rgbOrder == 0)
                    {
                        rgbData = r + g;
                    }
                    else if (_screen.rgbOrder == 1)
                    {
                        rgbData = g + r;
                    }
                    else
                    {
                        rgbData = r + g;
                    }
                    break;
                // RGB3 and Gray256 use orders 2 to 7, one per permutation of the three planes.
                case ColorType.RGB3:
                case ColorType.Gray256:
                    if (_screen.rgbOrder == 2)
                    {
                        rgbData = r + g + b;
                    }
                    else if (_screen.rgbOrder == 3)
                    {
                        rgbData = r + b + g;
                    }
                    else if (_screen.rgbOrder == 4)
                    {
                        rgbData = g + r + b;
                    }
                    else if (_screen.rgbOrder == 5)
                    {
                        rgbData = g + b + r;
                    }
                    else if (_screen.rgbOrder == 6)
                    {
                        rgbData = b + r + g;
                    }
                    else if (_screen.rgbOrder == 7)
                    {
                        rgbData = b + g + r;
                    }
                    else
                    {
                        rgbData = r + g + b;
                    }
                    break;
            }
            return rgbData;
        }

        /// <summary>
        /// Packs the whole image row-major into string planes with no per-row padding. When the
        /// width isn't a multiple of 8, one byte spans the end of a row and the start of the next.
        /// </summary>
        private void bmp2Point(Bitmap Bmp, ref string Rstr, ref string Gstr, ref string Bstr)
        {
            //位图转化为点阵
            byte Rbit, Gbit, Bbit;
            string Rtemp = "";
            string Gtemp = "";
            string Btemp = "";

            for (int k = 0; k < Bmp.Height; k++)
            {
                for (int j = 0; j < Bmp.Width; j++)
                {
                    Rbit = Bmp.GetPixel(j, k).R;
                    Gbit = Bmp.GetPixel(j, k).G;
                    Bbit = Bmp.GetPixel(j, k).B;

                    // Only non-Gray256 screens are thresholded, at 100, with polarity from
                    // dataPolar. For Gray256 the raw channel value is kept.
                    if (_ledScreen.uiParam.colorType != ColorType.Gray256)
                    {
                        if (_screen.dataPolar == 0)
                        {
                            if (Rbit < 100)
                            {
                                Rbit = 1;
                            }
                            else
                            {
                                Rbit = 0;
                            }

                            if (Gbit < 100)
                            {
                                Gbit = 1;
                            }
                            else
                            {
                                Gbit = 0;
                            }

                            if (Bbit < 100)
                            {
                                Bbit = 1;
                            }
                            else
                            {
                                Bbit = 0;
                            }
                        }
                        else
                        {
                            if (Rbit < 100)
                            {
                                Rbit = 0;
                            }
                            else
                            {
                                Rbit = 1;
                            }

                            if (Gbit < 100)
                            {
                                Gbit = 0;
                            }
                            else
                            {
                                Gbit = 1;
                            }

                            if (Bbit < 100)
                            {
                                Bbit = 0;
                            }
                            else
                            {
                                Bbit = 1;
                            }
                        }
                    }

                    Rtemp += Convert.ToString(Rbit);
                    Gtemp += Convert.ToString(Gbit);
                    Btemp += Convert.ToString(Bbit);
                    // Gray256 flushes after every pixel; the other colour types flush once eight
                    // bits are pending.
                    if (_ledScreen.uiParam.colorType == ColorType.Gray256 || Rtemp.Length == 8)
                    {
                        Rstr += System.Convert.ToChar(Convert.ToInt32(Rtemp, 2));
                        Rtemp = "";
                        Gstr += System.Convert.ToChar(Convert.ToInt32(Gtemp, 2));
                        Gtemp = "";
                        Bstr += System.Convert.ToChar(Convert.ToInt32(Btemp, 2));
                        Btemp = "";
                    }
                }
            }
        }

        /// <summary>
        /// 小3色256级灰度图片转点阵数据
        /// </summary>
        /// <param name="Bmp"></param>
        /// <param name="x_Location"></param>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        unsafe private void Gray256Bmp2Point(Bitmap Bmp, int x_Location, out byte[] red, out byte[] green, out byte[] blue)
        {
            //协议要求字节对齐
            red = new byte[Bmp.Width * Bmp.Height];
            // Three planes of width × height bytes, one raw channel value per pixel, row-major.
            green = new byte[Bmp.Width * Bmp.Height];
            blue = new byte[Bmp.Width * Bmp.Height];

            // LockBits with Format24bppRgb gives three bytes per pixel whatever the source format.
            // In memory they are blue, green, red, which is why red is read at offset 2 and blue
            // at offset 0.
            BitmapData BmpData = Bmp.LockBits(new Rectangle(0, 0, Bmp.Width, Bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            //指向图像的指针
            byte* pIn = (byte*)BmpData.Scan0;
            //剩余的填充字节
            int stride = BmpData.Stride - Bmp.Width * 3;
            // Each row in memory is Stride bytes, a multiple of four, so the pointer skips the
            // extra bytes after each row. Example width 10: 30 data bytes, stride 32, 2 bytes
            // skipped.
            for (int i = 0; i < Bmp.Height; i++)
            {
                for (int a = 0; a < Bmp.Width; a++)
                {
                    red[i * Bmp.Width + a] = *(pIn + 2);
                    green[i * Bmp.Width + a] = *(pIn + 1);
                    blue[i * Bmp.Width + a] = *(pIn + 0);
                    pIn += 3;
                }
                pIn += stride;
            }
            // Releases the lock; pIn must not be used after this.
            Bmp.UnlockBits(BmpData);
        }

        /// <summary>
        /// 多色LED图片转点阵数据
        /// </summary>
        /// <param name="Bmp"></param>
        /// <param name="x_Location"></param>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <param name="DECardSpecialProc"></param>
        /// <param name="dataAdd0">补齐部分按无显示处理</param>
        unsafe private void bmp2Point_leftRight(Bitmap Bmp, int x_Location, out byte[] red, out byte[] green, out byte[] blue, bool DECardSpecialProc = true, bool dataAdd0 = false)
        {
            //x_Location为显示数据需向左或者右删减的列数
            //生成符合当前屏体像素颜色类型的图片数据
            int nWidthLeft = x_Location - x_Location % 8;
            // The buffer covers whole bytes of the screen's column grid: the left edge is x
            // rounded down to a multiple of 8, and the right edge is x + width rounded up. Example
            // x = 13, width 20: left 8, right (13 + 20 + 7) / 8 × 8 = 40, so the buffer is 32
            // columns.
            int nWidthRight = (x_Location + Bmp.Width + 7) / 8 * 8;
            // Same height as the source; only the width is widened.
            Bitmap BmpNew = new Bitmap(nWidthRight - nWidthLeft, Bmp.Height);
            using (Graphics g = Graphics.FromImage(BmpNew))
            {
                // With dataAdd0 the background makes unused columns come out as bit 0. White is
                // bright and gives dataPolar, which is 0 when dataPolar is 0; black is dark and
                // gives 1 - dataPolar, which is 0 when dataPolar is 1. Without dataAdd0, unused
                // columns are black and give 1 - dataPolar.
                if (dataAdd0)
                {
                    if (_screen.dataPolar == 0)
                    {
                        g.Clear(Color.White);
                    }
                    else
                    {
                        g.Clear(Color.Black);
                    }
                }
                else
                {
                    g.Clear(Color.Black);
                }
                // The source is drawn at x % 8, so in the example it fills columns 5 to 24 of the
                // 32.
                g.DrawImage(Bmp, x_Location % 8, 0);
            }
            // Bytes per plane are width × height / 8, exact because the width is a multiple of 8.
            // Example: 32 × 16 / 8 = 64.
            int MSumCount = BmpNew.Width * BmpNew.Height / 8;
            // The size goes through Tools.GetMultiplesOf16 only when DECardSpecialProc is true and
            // IsDCardOrECard holds. Bytes past the image are set to 0xFF after the loop.
            if (DECardSpecialProc && _ledScreen.IsDCardOrECard())
            {
                MSumCount = Tools.GetMultiplesOf16(MSumCount);
            }
            red = new byte[MSumCount]; //协议规范要求，双色位数据
            green = new byte[MSumCount];
            blue = new byte[MSumCount];
            // Locks the widened copy as 24-bit RGB, with each pixel's bytes in blue, green, red
            // order.
            BitmapData BmpData = BmpNew.LockBits(new Rectangle(0, 0, BmpNew.Width, BmpNew.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            //指向图像的指针
            byte* pIn = (byte*)BmpData.Scan0;
            //剩余的填充字节
            int stride = BmpData.Stride - BmpNew.Width * 3;
            byte Rbit = 0;
            byte Gbit = 0;
            byte Bbit = 0;
            byte Rbyte = 0;
            byte Gbyte = 0;
            byte Bbyte = 0;
            for (int i = 0; i < BmpNew.Height; i++)
            {
                for (int a = 0; a < BmpNew.Width; ++a)
                {
                    // Strict comparison with the shared thresholds: a value equal to the threshold
                    // counts as bright.
                    if (*(pIn + 2) < rThreshold)
                    {
                        Rbit = (byte)(1 - _screen.dataPolar);
                    }
                    else
                    {
                        Rbit = (byte)(_screen.dataPolar);
                    }
                    if (*(pIn + 1) < gThreshold)
                    {
                        Gbit = (byte)(1 - _screen.dataPolar);
                    }
                    else
                    {
                        Gbit = (byte)(_screen.dataPolar);
                    }
                    if (*(pIn + 0) < bThreshold)
                    {
                        Bbit = (byte)(1 - _screen.dataPolar);
                    }
                    else
                    {
                        Bbit = (byte)(_screen.dataPolar);
                    }
                    //复合屏数据处理
                    switch ((a + 1) % 8)
                    {
                        // (a + 1) % 8 is the column's position within its byte, 1 for the first
                        // column. The first column is shifted into bit 7, and the eighth is added
                        // unshifted into bit 0.
                        case 1:
                            Rbyte = (byte)(Rbit << 7);
                            Gbyte = (byte)(Gbit << 7);
                            Bbyte = (byte)(Bbit << 7);
                            break;
                        case 2:
                            Rbyte += (byte)(Rbit << 6);
                            Gbyte += (byte)(Gbit << 6);
                            Bbyte += (byte)(Bbit << 6);
                            break;
                        case 3:
                            Rbyte += (byte)(Rbit << 5);
                            Gbyte += (byte)(Gbit << 5);
                            Bbyte += (byte)(Bbit << 5);
                            break;
                        case 4:
                            Rbyte += (byte)(Rbit << 4);
                            Gbyte += (byte)(Gbit << 4);
                            Bbyte += (byte)(Bbit << 4);
                            break;
                        case 5:
                            Rbyte += (byte)(Rbit << 3);
                            Gbyte += (byte)(Gbit << 3);
                            Bbyte += (byte)(Bbit << 3);
                            break;
                        case 6:
                            Rbyte += (byte)(Rbit << 2);
                            Gbyte += (byte)(Gbit << 2);
                            Bbyte += (byte)(Bbit << 2);
                            break;
                        case 7:
                            Rbyte += (byte)(Rbit << 1);
                            Gbyte += (byte)(Gbit << 1);
                            Bbyte += (byte)(Bbit << 1);
                            break;
                        case 0:
                            Rbyte += Rbit;
                            Gbyte += Gbit;
                            Bbyte += Bbit;
                            // Byte index = (row × width + column + 1) / 8 - 1, the byte just
                            // completed. Example width 32: row 1, column 7 gives (32 + 8) / 8 - 1
                            // = 4, the first byte of row 1.
                            red[(i * BmpNew.Width + a + 1) / 8-1] = Rbyte;
                            green[(i * BmpNew.Width + a + 1) / 8 - 1] = Gbyte;
                            blue[(i * BmpNew.Width + a + 1) / 8 - 1] = Bbyte;
                            break;
                        default:
                            break;
                    }
                    // Moves to the next pixel. After each row the stride padding is skipped.
                    pIn += 3;
                }
                pIn += stride;
            }
            BmpNew.UnlockBits(BmpData);
            if (_ledScreen.IsDCardOrECard())
            {
                if (DECardSpecialProc)
                {
                    // Number of bytes filled by the loop. Any bytes between this and the padded
                    // size get 0xFF in all three planes.
                    int MCurrentSum = BmpNew.Width * BmpNew.Height / 8;
                    if (MCurrentSum != MSumCount)
                    {
                        for (int i = MCurrentSum; i < MSumCount; i++)
                        {
                            red[i] = 0xFF;
                            green[i] = 0xFF;
                            blue[i] = 0xFF;
                        }
                    }
                }
            }
            // Only the widened copy is disposed; the caller's bitmap is left as it was.
            BmpNew.Dispose();
        }

        /// <summary>
        /// 单色LED图片转点阵数据
        /// </summary>
        /// <param name="Bmp"></param>
        /// <param name="Rstr"></param>
        /// <param name="Gstr"></param>
        /// <param name="Bstr"></param>
        private void bmp2Point_Right(Bitmap Bmp, ref string Rstr, ref string Gstr, ref string Bstr)
        {
            // Row-major string packing like bmp2Point. On the last column of a row whose width
            // minus one isn't a multiple of 8, the pending bits are topped up with zeros. Example
            // width 12: the last column completes a 4-bit group (columns 8 to 11) and 4 zeros
            // follow.
            int YNum, XNum, Next;

            byte Rbit, Gbit, Bbit;

            string Rtemp = "";
            string Gtemp = "";
            string Btemp = "";
            for (YNum = 0; YNum < Bmp.Height; YNum++)
            {

                for (XNum = 0; XNum < Bmp.Width; XNum++)
                {
                    Rbit = Bmp.GetPixel(XNum, YNum).R;
                    Gbit = Bmp.GetPixel(XNum, YNum).G;
                    Bbit = Bmp.GetPixel(XNum, YNum).B;
                    // Fixed threshold 100. dataPolar 0 maps dark to 1, and any other value maps
                    // dark to 0.
                    if (_screen.dataPolar == 0)
                    {
                        if (Rbit < 100)
                        {
                            Rbit = 1;
                        }
                        else
                        {
                            Rbit = 0;
                        }

                        if (Gbit < 100)
                        {
                            Gbit = 1;
                        }
                        else
                        {
                            Gbit = 0;
                        }

                        if (Bbit < 100)
                        {
                            Bbit = 1;
                        }
                        else
                        {
                            Bbit = 0;
                        }
                    }
                    else
                    {
                        if (Rbit < 100)
                        {
                            Rbit = 0;
                        }
                        else
                        {
                            Rbit = 1;
                        }

                        if (Gbit < 100)
                        {
                            Gbit = 0;
                        }
                        else
                        {
                            Gbit = 1;
                        }

                        if (Bbit < 100)
                        {
                            Bbit = 0;
                        }
                        else
                        {
                            Bbit = 1;
                        }
                    }


                    if (XNum == Bmp.Width - 1 && ((Bmp.Width - 1) % 8 != 0))
                    {
                        Rtemp += Convert.ToString(Rbit);
                        Gtemp += Convert.ToString(Gbit);
                        Btemp += Convert.ToString(Bbit);
                        Next = Rtemp.Length;
                        for (int a = Next + 1; a <= 8; a++)
                        {
                            Rtemp += "0";
                            Gtemp += "0";
                            Btemp += "0";
                        }

                        Rstr = Rstr + System.Convert.ToChar(Convert.ToInt32(Rtemp, 2));
                        Rtemp = "";
                        Gstr = Gstr + System.Convert.ToChar(Convert.ToInt32(Gtemp, 2));
                        Gtemp = "";
                        Bstr = Bstr + System.Convert.ToChar(Convert.ToInt32(Btemp, 2));
                        Btemp = "";
                    }
                    else
                    {
                        Rtemp += Convert.ToString(Rbit);
                        Gtemp += Convert.ToString(Gbit);
                        Btemp += Convert.ToString(Bbit);
                        if (Rtemp.Length == 8)
                        {
                            Rstr = Rstr + System.Convert.ToChar(Convert.ToInt32(Rtemp, 2));
                            Rtemp = "";
                            Gstr = Gstr + System.Convert.ToChar(Convert.ToInt32(Gtemp, 2));
                            Gtemp = "";
                            Bstr = Bstr + System.Convert.ToChar(Convert.ToInt32(Btemp, 2));
                            Btemp = "";
                        }
                    }
                }
            }
            // When IsDCardOrECard holds and length / 2 isn't a multiple of 16, 16 - (length / 2 %
            // 16) chars of 0xFF are appended to each plane. For a 40-char red plane, 40 / 2 % 16 =
            // 4, so 12 are appended.
            if (_ledScreen.IsDCardOrECard())
            {
                if (Rstr.Length / 2 % 16 != 0)
                {
                    for (int i = 1; i <= 16 - (Rstr.Length / 2 % 16); i++)//需要特别注意一下这个补的字节数目是和数字字符的类型有关的，如果是ASCII字符则除以16应该等于0；
                    {
                        Rstr = Rstr + System.Convert.ToChar(0xFF);
                        Gstr = Gstr + System.Convert.ToChar(0xFF);
                        Bstr = Bstr + System.Convert.ToChar(0xFF);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the shared thresholds read by bmp2Point_leftRight. The protocol methods use 100 and
        /// getWordLibrarySize uses 1, so whichever ran last decides the next conversion.
        /// </summary>
        private void SetRGBThreshold(int r, int g, int b)
        {
            rThreshold = r;
            gThreshold = g;
            bThreshold = b;
        }

        /// <summary>
        /// Joins the colour planes into one array in the order chosen by rgbOrder. For Mono the red
        /// array itself is returned, not a new array.
        /// </summary>
        private byte[] MergeData(byte[] r, byte[] g, byte[] b)
        {
            byte[] pointData = null;
            switch (_ledScreen.uiParam.colorType)
            {
                case ColorType.Mono:
                    pointData = r;
                    break;
                // RGB2 uses two planes: order 1 is green then red, and any other value is red then
                // green.
                case ColorType.RGB2:
                    if (_screen.rgbOrder == 1)
                    {
                        pointData = new byte[g.Length + r.Length];
                        System.Buffer.BlockCopy(g, 0, pointData, 0, g.Length);
                        System.Buffer.BlockCopy(r, 0, pointData, g.Length, r.Length);
                    }
                    else
                    {
                        pointData = new byte[g.Length + r.Length];
                        System.Buffer.BlockCopy(r, 0, pointData, 0, r.Length);
                        System.Buffer.BlockCopy(g, 0, pointData, r.Length, g.Length);
                    }
                    break;
                // RGB3 and Gray256: 3 is red-blue-green, 4 green-red-blue, 5 green-blue-red, 6
                // blue-red-green and 7 blue-green-red. Any other value, 2 included, is
                // red-green-blue.
                case ColorType.RGB3:
                case ColorType.Gray256:
                    if (_screen.rgbOrder == 3)
                    {
                        pointData = new byte[r.Length + g.Length + b.Length];
                        System.Buffer.BlockCopy(r, 0, pointData, 0, r.Length);
                        System.Buffer.BlockCopy(b, 0, pointData, r.Length, b.Length);
                        System.Buffer.BlockCopy(g, 0, pointData, r.Length + b.Length, b.Length);
                    }
                    else if (_screen.rgbOrder == 4)
                    {
                        pointData = new byte[r.Length + g.Length + b.Length];
                        System.Buffer.BlockCopy(g, 0, pointData, 0, g.Length);
                        System.Buffer.BlockCopy(r, 0, pointData, g.Length, r.Length);
                        System.Buffer.BlockCopy(b, 0, pointData, g.Length + r.Length, b.Length);
                    }
                    else if (_screen.rgbOrder == 5)
                    {
                        pointData = new byte[r.Length + g.Length + b.Length];
                        System.Buffer.BlockCopy(g, 0, pointData, 0, g.Length);
                        System.Buffer.BlockCopy(b, 0, pointData, g.Length, b.Length);
                        System.Buffer.BlockCopy(r, 0, pointData, g.Length + b.Length, r.Length);
                    }

                    else if (_screen.rgbOrder == 6)
                    {
                        pointData = new byte[r.Length + g.Length + b.Length];
                        System.Buffer.BlockCopy(b, 0, pointData, 0, b.Length);
                        System.Buffer.BlockCopy(r, 0, pointData, b.Length, r.Length);
                        System.Buffer.BlockCopy(g, 0, pointData, b.Length + r.Length, g.Length);
                    }
                    else if (_screen.rgbOrder == 7)
                    {
                        pointData = new byte[r.Length + g.Length + b.Length];
                        System.Buffer.BlockCopy(b, 0, pointData, 0, b.Length);
                        System.Buffer.BlockCopy(g, 0, pointData, b.Length, g.Length);
                        System.Buffer.BlockCopy(r, 0, pointData, b.Length + g.Length, r.Length);
                    }
                    else
                    {
                        pointData = new byte[r.Length + g.Length + b.Length];
                        System.Buffer.BlockCopy(r, 0, pointData, 0, r.Length);
                        System.Buffer.BlockCopy(g, 0, pointData, r.Length, g.Length);
                        System.Buffer.BlockCopy(b, 0, pointData, r.Length + g.Length, b.Length);
                    }
                    break;
            }
            // Null for any colour type not listed above.
            return pointData;
        }
    }
}
