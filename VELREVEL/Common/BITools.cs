/*
 * Provides stateless helpers for preparing bitmaps, packing data packages, IPv4 subnet arithmetic
 * and byte conversions. Most bitmap helpers take a source and return a new bitmap, and some
 * dispose the source when asked, so chained calls must always continue with the returned object.
 * The trimming helpers instead return the input itself when nothing changes and null when the
 * image is entirely black. Frame cutting runs GetContentRectList to find non-black bands, packs
 * them by height and centres each frame with ShowCenterBmp, while the black-edge scans compare
 * rows or columns with RtlCompareMemory against a zeroed buffer. Outgoing package data passes
 * through GetPackageData, which returns either a slice description of the input array or a
 * run-length encoded copy built by CompressData and WriteCompressData, and the byte searches rest
 * on SequenceEqual used as a prefix test.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Xml;
using System.Configuration;
using System.Diagnostics;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VELREVEL.Common
{
    /// <summary>
    /// Holds no mutable fields; each helper works only on its arguments, on app settings or on the
    /// log4net.config file, so no call has to come before another.
    /// </summary>
    public static class BITools
    {
        /// <summary>
        /// 返回两块内存从头开始相同的字节数（同ntdll的RtlCompareMemory，在非Windows系统上也可用）
        /// </summary>
        public static int RtlCompareMemory(IntPtr Destination, IntPtr Source, int Length)
        {
            // Walks both blocks byte by byte through Marshal.ReadByte and stops at the first
            // difference, so the result lies between 0 and Length, and a Length of zero or less
            // returns 0. Callers test for full equality by comparing the result with Length, as
            // the black-row and black-column scans below do.
            int i = 0;
            while (i < Length && Marshal.ReadByte(Destination, i) == Marshal.ReadByte(Source, i)) i++;
            return i;
        }

        #region 点阵处理

        /// <summary>
        /// 获取经过微调的图片
        /// </summary>
        /// <param name="bmp">原始位图</param>
        /// <param name="bmpHeightStretch">高度缩放调整</param>
        /// <param name="bmpYOffset">水平位移调整</param>
        /// <param name="disposeSource">是否自动释放原始位图</param>
        /// <returns>经过微调的位图</returns>
        public static Bitmap GetMicroAdjustBmp(Bitmap bmp, int bmpHeightStretch, int bmpYOffset, bool disposeSource = true)
        {
            // Stretches first and offsets second. The stretched intermediate is always disposed by
            // BmpAddYOffset, while disposeSource only decides the fate of the caller's bitmap.
            // Both steps return a new bitmap even for zero adjustments, so the result is never the
            // input object.
            return BmpAddYOffset(BmpStretchByHeight(bmp, bmpHeightStretch, disposeSource), bmpYOffset, true);
        }

        /// <summary>
        /// 看色彩是否有灰度显示
        /// </summary>
        /// <param name="bitCout">显示的位数(黑白度为1，灰度2-7)</param>
        /// <returns>是否为灰度</returns>
        public static bool HasGrayLevel(int bitCout)
        {
            // Any value other than 1 counts as gray, including 0 or values above 7.
            // GetFilteredColor uses this to choose between bit masking and thresholding.
            return !(1==bitCout);
        }

        /// <summary>
        /// 过滤单色字节数据
        /// </summary>
        /// <param name="b">数据</param>
        /// <param name="bitCout">红色旁边的开关为1-7)</param>
        /// <returns>过滤后的值</returns>
        public static byte GetFilteredByte(byte b, int bitCout)
        {
            // Builds a mask with the top bitCout bits set. For 3, "111" padded to "11100000" is
            // 224, so 183 (10110111) becomes 160. bitCout must lie between 0 and 8, because
            // Substring throws for a longer length; 0 gives mask 0 and 8 keeps the byte unchanged.
            return (byte)(b & Convert.ToByte("11111111".Substring(0, bitCout).PadRight(8, '0'), 2));
        }

        /// <summary>
        /// 黑白位图灰度像素点匹配
        /// </summary>
        /// <param name="b"></param>
        /// <param name="threshold"></param>
        /// <returns></returns>
        public static byte GetFilteredByte2(byte b, int threshold)
        {
            // Hard threshold: values below threshold become 0 and all others become 255, so a
            // threshold of 0 turns every value to 255.
            if (b < threshold)
            {
                return 0;
            }
            return 255;
        }

        /// <summary>
        /// 滤除颜色
        /// </summary>
        /// <param name="orginColor">原始颜色</param>
        /// <param name="bitCount">位级</param>
        /// <returns>滤除后颜色</returns>
        public static Color GetFilteredColor(Color orginColor, int bitCount,int threshold)
        {
            // With more than one bit level each channel keeps only its top bits; with one bit each
            // channel is forced to 0 or 255 by threshold. Either way, Color.FromArgb with three
            // arguments makes the result fully opaque, so the input alpha is dropped.
            if (HasGrayLevel(bitCount))
            {
                return Color.FromArgb(GetFilteredByte(orginColor.R, bitCount),
                                            GetFilteredByte(orginColor.G, bitCount),
                                            GetFilteredByte(orginColor.B, bitCount));
            }
            return Color.FromArgb(GetFilteredByte2(orginColor.R, threshold),
                                            GetFilteredByte2(orginColor.G, threshold),
                                            GetFilteredByte2(orginColor.B, threshold));
        }

        /// <summary>
        /// 获取颜色渐变数组
        /// </summary>
        /// <param name="colorType">颜色类型</param>
        /// <returns>颜色渐变数组</returns>
        public static Color[] GetBelendColors(ColorType colorType)
        {
            // SingleColor yields red twice, so that case always has two entries. DoubleColor and
            // FullColor reuse GetColors without black, and any other ColorType value gives an
            // empty array.
            List<Color> colors = new List<Color>();

            switch (colorType)
            {
                case ColorType.SingleColor:
                    colors.Add(Color.Red);
                    colors.Add(Color.Red);
                    break;
                case ColorType.DoubleColor:
                case ColorType.FullColor:
                    colors.AddRange(BITools.GetColors(colorType, false));
                    break;
            }
            return colors.ToArray();
        }

        /// <summary>
        /// 获取颜色数组
        /// </summary>
        /// <param name="colorType">颜色类型</param>
        /// <param name="includeBlack">数组中是否包含黑色</param>
        /// <returns>颜色数组</returns>
        public static Color[] GetColors(ColorType clrType, bool includeBlack = true)
        {
            // Counts before black are SingleColor 1, DoubleColor 3 and FullColor 7. Any other
            // value adds nothing, so with includeBlack such a type returns black alone and without
            // it an empty array. Black, when requested, is always the last entry.
            List<Color> clrs = new List<Color>();

            switch (clrType)
            {
                case ColorType.SingleColor:
                    clrs.Add(Color.Red);
                    break;
                case ColorType.DoubleColor:
                    clrs.Add(Color.Red);
                    clrs.Add(Color.Lime);
                    clrs.Add(Color.Yellow);
                    break;
                case ColorType.FullColor:
                    clrs.Add(Color.Red);
                    clrs.Add(Color.Lime);
                    clrs.Add(Color.Yellow);
                    clrs.Add(Color.Aqua);
                    clrs.Add(Color.Blue);
                    clrs.Add(Color.Fuchsia);
                    clrs.Add(Color.White);
                    break;
            }
            if (includeBlack)
            {
                clrs.Add(Color.Black);
            }
            return clrs.ToArray();
        }

        /// <summary>
        /// 判断第一个颜色类型是否高于第二个颜色类型
        /// </summary>
        /// <param name="color1">颜色类型1</param>
        /// <param name="color2">颜色类型2</param>
        /// <returns>是否更高</returns>
        public static bool ColorIsHigh(ColorType color1, ColorType color2)
        {
            // Compares the underlying enum numbers, so the answer depends on the values declared
            // in ColorType rather than on how many colors each type has.
            return color1 > color2;
        }

        /// <summary>
        /// 设定日志文件路径
        /// </summary>
        /// <param name="path">日志文件路径</param>
        /// <param name="error">操作错误说明</param>
        /// <returns>处理成功，返回true,否则返回false</returns>
        public static bool SetLogFilePath(string path,out string error)
        {
            // Stays false unless at least one rolling-file appender is found and rewritten, so a
            // config without such an appender reports failure with a null error.
            bool isSetSuccessful = false;
            error = null;
            XmlDocument document = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities referenced by
            // the file.
            document.XmlResolver = null;

            // A relative name, so it is resolved against the process's current directory, and the
            // file is saved back to that same place.
            string log4netConfig = "log4net.config";
            try
            {
                // Only XmlException is turned into an error message; a missing or unreadable file
                // throws out of the method instead.
                document.Load(log4netConfig);
            }
            catch (XmlException ex)
            {
                error = ex.Message;
                return isSetSuccessful;
            }
            
            XmlNodeList nodeList = null;
            try
            {
                // The XPath picks every appender element whose type attribute names the rolling
                // file appender, so the name check in the loop below matches every returned node.
                nodeList = document.SelectNodes("/configuration/log4net/appender[@type=\"log4net.Appender.RollingFileAppender\"]");
            } 
            catch (Exception ex)
            {
                error = ex.Message;
                return isSetSuccessful;
            }
           
            foreach (var node in nodeList)
            {
                XmlNode node_ = node as XmlNode;
                // Each matching appender is expected to carry a file child element whose value
                // attribute holds the path.
                if (node_.Name == "appender" && node_.Attributes["type"].Value == "log4net.Appender.RollingFileAppender")
                {
                    node_["file"].SetAttribute("value", path);
                    isSetSuccessful = true;
                    // Saves after every rewritten appender, so with several appenders the file is
                    // written several times and the last save holds all changes.
                    document.Save(log4netConfig);
                    
                }
            }

            return isSetSuccessful;
        }

        /// <summary>
        /// 在图片上加上纵向偏移
        /// </summary>
        /// <param name="orgin">原始图片</param>
        /// <param name="yOffset">偏移量</param>
        /// <param name="disposeSource">自动释放原图</param>
        /// <returns>经过偏移的图片</returns>
        public static Bitmap BmpAddYOffset(Bitmap orgin, int yOffset, bool disposeSource = true)
        {
            Bitmap bmpTarget;
            // A zero offset only clones, which still gives the caller a separate bitmap it can
            // dispose independently.
            if (yOffset == 0)
            {
                bmpTarget = orgin.Clone() as Bitmap;
            }
            else
            {
                bmpTarget = new Bitmap(orgin.Width, orgin.Height);
                // The destination rectangle has the source's size, so nothing is scaled. A
                // positive yOffset moves the picture down and a negative one moves it up: offset 3
                // on a 16-row image shows source rows 0 to 12 at rows 3 to 15, and the uncovered
                // rows keep the fully transparent default of a new Bitmap.
                using (Graphics g = Graphics.FromImage(bmpTarget))
                {
                    //Carefully!
                    g.DrawImage(orgin, new Rectangle(0, yOffset, orgin.Width, orgin.Height));
                }
            }

            // Runs on both paths, so with disposeSource true the caller must not touch the source
            // afterwards.
            if (disposeSource)
            {
                orgin.Dispose();
            }
            return bmpTarget;
        }

        /// <summary>
        /// 高度方向缩放,缩放比例：-10到10
        /// </summary>
        /// <param name="orgin">原始图片</param>
        /// <param name="stretch">缩放比例：-10到10</param>
        /// <param name="disposeSource">自动释放原图</param>
        /// <returns>缩放后图片</returns>
        public static Bitmap BmpStretchByHeight(Bitmap orgin, int stretch, bool disposeSource = true)
        {
            Bitmap bmpDest;
            // A stretch of zero means a plain copy.
            if (stretch == 0)
            {
                bmpDest = orgin.Clone() as Bitmap;
            }
            else
            {
                bmpDest = new Bitmap(orgin.Width, orgin.Height);
                // Each step of stretch changes the height by 5 percent, so -10 to 10 spans 50 to
                // 150 percent. For example, 32 rows with stretch 2 gives 32 × 1.1 = 35.2, which is
                // truncated to 35.
                int newHeight = (int)(orgin.Height * (1 + stretch * 0.05));
                using (Graphics g = Graphics.FromImage(bmpDest))
                {
                    // The scaled picture is centred on the original height and clipped to it. For
                    // 35 rows on a 32-row canvas, (32 - 35) / 2 is -1 in integer division, so one
                    // row is cut at the top and two at the bottom. A shrink leaves transparent
                    // bands above and below.
                    g.DrawImage(orgin, new Rectangle(0, (orgin.Height - newHeight) / 2, orgin.Width, newHeight));
                }
            }
            if (disposeSource)
            {
                orgin.Dispose();
            }
            return bmpDest;
        }
        #endregion

        #region 文件操作

        /// <summary>
        /// 获取目录下的所有文件
        /// </summary>
        /// <param name="strDirectory">目录路径</param>
        /// <returns>文件列表</returns>
        public static List<FileInfo> GetAllFilesInDirectory(string strDirectory)
        {
            List<FileInfo> files = new List<FileInfo>();
            // Collects the directory's own files first and then recurses into each subdirectory,
            // giving a depth-first order. Any access or path error from DirectoryInfo propagates
            // to the caller.
            DirectoryInfo Dir = new DirectoryInfo(strDirectory);
            DirectoryInfo[] subDir = Dir.GetDirectories();
            FileInfo[] fileInfo = Dir.GetFiles();
            if (fileInfo.Length > 0) files.AddRange(fileInfo);

            foreach (DirectoryInfo d in subDir)
            {
                files.AddRange(GetAllFilesInDirectory(d.FullName));
            }
            return files;
        }

        /// <summary>
        /// 轻松获取App配置项
        /// </summary>
        /// <param name="name">配置项名</param>
        /// <returns>配置项</returns>
        public static string GetAppSetting(string name)
        {
            // Returns null when the key is absent from the application's appSettings section.
            return ConfigurationManager.AppSettings[name];
        }

        #endregion

        /// <summary>
        /// 判断操作系统是否为Vista以下
        /// </summary>
        /// <returns></returns>
        public static bool IsOSBelowVista()
        {
            OperatingSystem os = Environment.OSVersion;
            System.Version olv = os.Version;
            bool isBelowVista = false;
            // Only the NT platform with a major version under 6 counts as below Vista; any other
            // platform value yields false.
            if (os.Platform == PlatformID.Win32NT && olv.Major < 6)
            {
                isBelowVista = true;
            }
            return isBelowVista;
        }

        #region 压缩解压

        /// <summary>
        /// 压缩数据中的特殊标记字节
        /// </summary>
        private const byte SharpChar = 102;

        /// <summary>
        /// 获取包数据
        /// </summary>
        /// <param name="pkgType">包类型</param>
        /// <param name="compressFlag">压缩标志</param>
        /// <param name="playData">广告包数据</param>
        /// <param name="updateData">升级包数据</param>
        /// <param name="packageNum">当前包索引</param>
        /// <param name="PackageSize">包大小</param>
        /// <param name="index">输出数据开始位置</param>
        /// <param name="len">输出数据长度</param>
        /// <returns>数据</returns>
        public static byte[] GetPackageData(PackageType pkgType, CompressFlag compressFlag, byte[] playData, byte[] updateData, int packageNum, int PackageSize, out int index, out int len)
        {
            // packageNum is 1-based, so package 3 of size 512 starts at (3 - 1) × 512 = 1024. The
            // uncompressed cases return the whole input array and describe the slice through index
            // and len. The compressed case returns a new array whose data starts at 0.
            switch (pkgType)
            {
                case PackageType.JmPackage:
                    if (compressFlag == CompressFlag.Compress)
                    {
                        // Only this package type is ever compressed. The window length stays
                        // PackageSize, so the last package must still lie within playData.
                        var data = CompressData(playData, (packageNum - 1) * PackageSize, PackageSize);
                        index = 0;
                        len = data.Length;
                        return data;
                    }
                    else
                    {
                        var data = playData;
                        index = (packageNum - 1) * PackageSize;
                        len = PackageSize;
                        return data;
                    }
                // Update packages ignore compressFlag and are always sent as raw slices.
                case PackageType.UpdatePackage:
                    index = (packageNum - 1) * PackageSize;
                    len = PackageSize;
                    return updateData;
                default:
                    // An unknown package type yields null with index -1 and length 0.
                    index = -1;
                    len = 0;
                    return null;
            }
        }

        /// <summary>
        /// 判断多个字符是否相同
        /// </summary>
        /// <param name="dataOrg"></param>
        /// <param name="offSet"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private static byte[] CompressData(byte[] dataOrg, int offSet, int count)
        {
            // Run-length encodes count bytes starting at offSet. Runs of two or more equal bytes,
            // and any single byte equal to SharpChar, become SharpChar-count-value triples; other
            // bytes are copied as they are. current always holds the byte before i, and a run is
            // written when it ends or reaches the last byte. Example: 5,5,5,7 gives 102,3,5,7.
            int startIndex = 0, endIndex = 0;
            bool CanCop = false;
            // count must be at least 1 and offSet must be inside the array, because the first byte
            // is read before any check.
            byte current = dataOrg[offSet];

            byte[] bytes;

            using (MemoryStream ms = new MemoryStream())
            {
                // With a single byte the loop below never runs, so that byte is emitted here.
                if (1 == count) //要处理的字符只有一个
                {
                    if (dataOrg[offSet] == SharpChar)
                    {
                        WriteCompressData(ms, 1, SharpChar);
                    }
                    else
                    {
                        ms.WriteByte(dataOrg[offSet]);
                    }
                }

                //对要处理的字符串区块 比较判断处理
                for (int i = offSet + 1; i < offSet + count; ++i)
                {
                    // A byte equal to its predecessor either starts a run at i - 1 or extends the
                    // run already open.
                    if (current == dataOrg[i])
                    {
                        if (CanCop)
                        {
                            endIndex = i;
                        }
                        else
                        {
                            startIndex = i - 1;
                            endIndex = i;
                            CanCop = true;
                        }
                        // At the last byte the open run is flushed here, because no later mismatch
                        // will do it.
                        if (offSet + count - 1 == i)//是末值且重复
                        {
                            WriteCompressData(ms, endIndex - startIndex + 1, current);
                        }
                    }
                    else
                    {
                        // A change of value closes the open run, or else emits the lone previous
                        // byte. A lone SharpChar is escaped as a one-byte triple, so every
                        // SharpChar in the output starts a triple.
                        if (CanCop)
                        {
                            WriteCompressData(ms, endIndex - startIndex + 1, current);
                            CanCop = false;
                        }
                        else
                        {
                            if (SharpChar == current)//非重复且是特殊符号
                            {
                                WriteCompressData(ms, 1, current);
                            }
                            else ms.WriteByte(current);
                        }
                        // On a mismatch at the last position, that last byte stands alone and is
                        // written here.
                        if (offSet + count - 1 == i)//是末值且不重复
                        {
                            if (SharpChar == dataOrg[i])//非重复且是特殊符号
                            {
                                WriteCompressData(ms, 1, dataOrg[i]);
                            }
                            else ms.WriteByte(dataOrg[i]);
                        }
                    }
                    // Advancing current after the branches keeps it as the predecessor of the next
                    // i.
                    current = dataOrg[i];
                }
                // Copies the stream contents out before the using block disposes the stream.
                ms.Seek(0, SeekOrigin.Begin);
                bytes = new byte[ms.Length];
                ms.Read(bytes, 0, (int)ms.Length);
            }
            return bytes;
        }
        private static void WriteCompressData(MemoryStream ms, int count, byte data)
        {
            // The count travels in one byte, so a run of exactly 256 is written with count 0 and
            // longer runs are split into chunks of 256 plus a remainder. Example: 600 becomes two
            // triples with count 0 and one with count 88.
            int maxCount = 256;
            if (count > maxCount)
            {
                while (count > 0)
                {
                    if (count > maxCount)
                    {
                        WriteCompressData(ms, maxCount, data);
                        count -= maxCount;
                    }
                    else
                    {
                        WriteCompressData(ms, count, data);
                        // Setting -1 only ends the loop after the remainder has been written.
                        count = -1;
                    }
                }
                return;
            }
            if (count == maxCount)
            {
                count = 0;
            }

            ms.WriteByte(SharpChar);
            // Counts from 1 to 255 are written as they are.
            ms.WriteByte((byte)(count));
            ms.WriteByte(data);
        }
        #endregion

        /// <summary>
        /// 将位图的一侧扩充空间
        /// </summary>
        /// <param name="source">源位图</param>
        /// <param name="space">空间</param>
        /// <param name="spaceColor">空间颜色</param>
        /// <param name="spacePos">空间生成的位置</param>
        /// <param name="disposeSource">是否释放源位图</param>
        /// <returns>扩充空间后的位图</returns>
        public static Bitmap AddSpace(Bitmap source, int space, Color spaceColor, SpacePos spacePos, bool disposeSource = true)
        {
            Bitmap spaceBmp;
            // A zero space returns a clone and leaves the source undisposed even when
            // disposeSource is true; only the padded path below disposes it.
            if (space == 0)
            {
                spaceBmp = source.Clone() as Bitmap;
            }
            else
            {
                Size spaceBmpSz = source.Size;
                // Left and Right widen the canvas and Down makes it taller. Any other SpacePos
                // leaves the size unchanged, so the result is just the source on a spaceColor
                // background.
                switch (spacePos)
                {
                    case SpacePos.Left:
                    case SpacePos.Right:
                        spaceBmpSz.Width += space;
                        break;
                    case SpacePos.Down:
                        spaceBmpSz.Height += space;
                        break;
                }
                spaceBmp = new Bitmap(spaceBmpSz.Width, spaceBmpSz.Height);
                using (Graphics g = Graphics.FromImage(spaceBmp))
                {
                    // The whole canvas is filled first, so the added band shows spaceColor.
                    g.Clear(spaceColor);
                    Point p = Point.Empty;
                    // Only Left shifts the source right by space. Right and Down keep it at the
                    // origin, so the band ends up on the far side.
                    switch (spacePos)
                    {
                        case SpacePos.Left:
                            p.X = space;
                            break;
                    }
                    g.DrawImage(source, p);
                }
                if (disposeSource)
                {
                    source.Dispose();
                }
            }
            return spaceBmp;
        }

        #region 网络相关
        /// <summary>
        /// 判断设备与搜索主机是否在一个网段
        /// </summary>
        /// <param name="address1">设备地址</param>
        /// <param name="address2">搜索主机地址</param>
        /// <returns>判断结果</returns>
        public static bool IsInTheSameNetwork(IPAddress address1, IPAddress address2, string subnetMask = "255.255.255.0")
        {
            bool retVal = true;
            // The limited broadcast address on either side counts as the same network without any
            // masking. Otherwise the masked network numbers of both addresses are compared as
            // strings.
            bool isBroad = address1.ToString() == "255.255.255.255" || address2.ToString() == "255.255.255.255";
            if (!isBroad)
            {
                //得到子网地址
                retVal = BITools.GetNetworkNumber(address1, subnetMask) == BITools.GetNetworkNumber(address2, subnetMask);
            }
            return retVal;
        }

        /// <summary>
        /// 获取网络号
        /// </summary>
        /// <param name="address">ip地址</param>
        /// <param name="subnetmask">子网掩码</param>
        /// <returns>网络号</returns>
        public static string GetNetworkNumber(IPAddress address, string subnetmask)
        {
            // ANDs address and mask byte by byte. A mask byte of 0 turns the address byte into 0
            // and a mask byte of 255 keeps it, so the default mask clears only the last byte. The
            // mask has four bytes, so the address is expected to be IPv4.
            byte[] ipBts = address.GetAddressBytes();
            byte[] mask = IPAddress.Parse(subnetmask).GetAddressBytes();

            List<byte> ipAndMask = new List<byte>();
            for (int i = 0; i < ipBts.Length; i++)
            {
                ipAndMask.Add((byte)(ipBts[i] & mask[i]));
            }
            return new IPAddress(ipAndMask.ToArray()).ToString();
        }

        /// <summary>
        /// 获得字符串中开始位置之后字符串中包含的字符的个数
        /// </summary>
        /// <param name="str">原始字符串</param>
        /// <param name="substring">要检索的字符串</param>
        /// <returns></returns>
        public static int SubstringCount(string str, string substring)
        {
            // Counts non-overlapping occurrences from the drop in length after removing them all.
            // "00100" loses four characters when "0" is removed, so the result is 4 / 1 = 4.
            if (str.Contains(substring))
            {
                string strReplaced = str.Replace(substring, "");
                return (str.Length - strReplaced.Length) / substring.Length;
            }
            return 0;
        }

        /// <summary>
        /// 获取主机号
        /// </summary>
        /// <param name="subnetmask"></param>
        /// <returns></returns>
        public static int GetHostCount(string subnetmask)
        {
            // Writes the mask as 32 binary digits and counts the zeros n; the result is 2^n - 2,
            // which leaves out the network and broadcast addresses. A mask with 24 ones has 8
            // zeros, giving 254. A full mask returns 1, and a mask with a single zero gives 0.
            byte[] mask = IPAddress.Parse(subnetmask).GetAddressBytes();
            StringBuilder mask2 = new StringBuilder();
            foreach (byte b in mask)
            {
                mask2.Append(Convert.ToString(b, 2).PadLeft(8, '0'));
            }
            int numOfHost0 = SubstringCount(mask2.ToString(), "0");
            if (numOfHost0 == 0)
            {
                return 1;
            }
            return (int)(Math.Pow(2, numOfHost0) - 2);
        }

        /// <summary>
        /// 获取网络中某个位置的ip地址
        /// </summary>
        /// <param name="address"></param>
        /// <param name="subnetmask"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetAddressByIndex(IPAddress address, string subnetmask, int index)
        {
            // Adds index to the network number, treated as a 32-bit big-endian integer, so a carry
            // moves into the higher bytes. index is first cast to byte, so only its low 8 bits
            // count: 5 adds 5 and 300 adds 44.
            string netAddstr = GetNetworkNumber(address, subnetmask);
            byte[] bts = IPAddress.Parse(netAddstr).GetAddressBytes();
            int tempVal = BytesToInt(bts, 0, bts.Length, DataType.BigEndian);
            tempVal += (byte)index;
            bts = IntToBytes(tempVal, 4, DataType.BigEndian);
            return new IPAddress(bts).ToString();
        }
        /// <summary>
        /// 获取网络中最后一位ip地址
        /// </summary>
        /// <param name="address"></param>
        /// <param name="subnetmask"></param>
        /// <returns></returns>
        public static string GetBroadcastAddress(IPAddress address, string subnetmask)
        {
            // Sets every host bit to 1 by ORing each byte with the inverted mask byte. With mask
            // byte 0 an address byte of 20 becomes 255; with mask byte 255 it stays 20.
            byte[] ipBts = address.GetAddressBytes();
            byte[] mask = IPAddress.Parse(subnetmask).GetAddressBytes();

            List<byte> ipAndMask = new List<byte>();
            for (int i = 0; i < ipBts.Length; i++)
            {
                ipAndMask.Add((byte)(ipBts[i] | ~mask[i]));
            }
            return new IPAddress(ipAndMask.ToArray()).ToString();
        }

        /// <summary>
        /// 得到网络范围内的第一个和最后一个ip地址
        /// </summary>
        /// <param name="address"></param>
        /// <param name="subnetmask"></param>
        /// <param name="firstHost"></param>
        /// <param name="lastHost"></param>
        public static void GetNetAddressRange(IPAddress address, string subnetmask, out string firstHost, out string lastHost)
        {
            // The first host is the network number with its last byte plus one, and the last host
            // is the broadcast address with its last byte minus one. Only the last byte changes
            // and its arithmetic wraps. With a 24-bit mask this gives last bytes 1 and 254.
            string netAddstr = GetNetworkNumber(address, subnetmask);
            byte[] bts = IPAddress.Parse(netAddstr).GetAddressBytes();
            bts[bts.Length - 1]++;
            firstHost = new IPAddress(bts).ToString();

            string brodAddstr = GetBroadcastAddress(address, subnetmask);
            byte[] bts2 = IPAddress.Parse(brodAddstr).GetAddressBytes();
            bts2[bts2.Length - 1]--;
            lastHost = new IPAddress(bts2).ToString();
        }
        #endregion

        #region 字符串与字节流的相互转换

        /// <summary>
        /// 将字节流转换为可视字符串（从左往右以分隔符串联的字符串）
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <param name="seperator">分隔符</param>
        /// <returns>可视字符串</returns>
        public static string GetDataString(byte[] data, string seperator)
        {
            // BitConverter writes upper-case hex pairs joined by hyphens, and the hyphens are
            // swapped for the separator. {0x0A, 0xFF} with " " gives "0A FF", and an empty array
            // gives an empty string.
            return BitConverter.ToString(data).Replace("-", seperator);
        }
        #region Wifi
        public static byte[] GetWifiData(string data)
        {
            List<byte> dataList = new List<byte>();
            // Encodes with UTF-7 and pads with zero bytes to at least 8 bytes. Longer results are
            // kept whole, so the array may exceed 8 bytes.
            dataList.AddRange(System.Text.Encoding.UTF7.GetBytes(data));
            if (dataList.Count<8)
            {
                int appendCount = 8 - dataList.Count;
                for (int i = 0; i < appendCount; i++)
                {
                    dataList.Add(0);
                }
            }
            return dataList.ToArray();
        }
        public static byte[] GetWifiName(string name, string header)
        {
            // The layout is up to 3 characters of header, then 10 - 3 - 3 = 4 zero bytes, then up
            // to 3 characters of name. Truncation counts characters, not bytes, so the total is 10
            // only when each part encodes to exactly 3 bytes. Header "AB" with name "XYZ" gives 2
            // + 4 + 3 = 9.
            List<byte> dataList = new List<byte>();
            const int headerLen = 3;
            const int nameLen = 3;
            const int totalLen = 10;
            if (name.Length > nameLen)
            {
                name = name.Substring(0, nameLen);
            }
            if (header.Length > headerLen)
            {
                header = header.Substring(0, headerLen);
            }
            dataList.AddRange(WifiStrToBytes(header));
            dataList.AddRange(new byte[totalLen - headerLen - nameLen]);
            dataList.AddRange(WifiStrToBytes(name));
            return dataList.ToArray();
        }

        public static byte[] WifiStrToBytes(string data)
        {
            // UTF-7 is used here and in GetWifiStr, so bytes produced here decode back through
            // GetWifiStr.
            return System.Text.Encoding.UTF7.GetBytes(data);
        }

        public static string GetWifiStr(byte[] data)
        {
            return System.Text.Encoding.UTF7.GetString(data);
        }
        #endregion
        public static string BtsToStr(byte[] data,char seperator)
        {
            // Each byte becomes two upper-case hex digits followed by the separator, and the
            // trailing separator is trimmed: {1, 0xAB} with ',' gives "01,AB". Null input yields
            // an empty string.
            string str = "";
            if (data != null)
            {
                foreach (var item in data)
                {
                    str += item.ToString("X2")+seperator;
                }
            }
            str = str.TrimEnd(seperator);
            return str;
        }
        public static byte[] StrToBytes(string str, char seperator)
        {
            // Null or empty input gives null rather than an empty array.
            if (String.IsNullOrEmpty(str)) return null;
            // Surrounding whitespace and trailing separators are removed before splitting, so
            // "01,AB," parses the same as "01,AB". Every remaining piece must be a hex number that
            // fits in a byte, or Convert.ToByte throws.
            str = str.Trim();
            str = str.TrimEnd(seperator);
            string[] strs = str.Split(seperator);
            byte[] data = new byte[strs.Length];
            for (int i = 0; i < strs.Length; i++)
            {
                data[i] = Convert.ToByte(strs[i],16);
            }
            return data;
        }
        public static byte[] GetScanTable(string table)
        {
            // A scan table is given as comma-separated hex bytes, the format BtsToStr writes when
            // called with ','.
            return  StrToBytes(table, ',');
        }
        #endregion

        /// <summary>
        /// 获取有内容的矩形的列表
        /// </summary>
        /// <param name="bmp">内容位图</param>
        /// <returns>有内容的矩形列表</returns>
        private static IList<Rectangle> GetContentRectList(Bitmap bmp)
        {
            // nullLines collects, in increasing order, the indices of rows that are not entirely
            // black; contentRects later groups those rows into full-width bands.
            List<int> nullLines = new List<int>();
            List<Rectangle> contentRects = new List<Rectangle>();

            //图片信息锁住
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                                         ImageLockMode.ReadOnly,
                                         PixelFormat.Format24bppRgb);

            // The bitmap is locked as 24-bit, and all rows are copied including the Stride
            // padding, so row i starts at i × Stride in bmpData. Only the first Width × 3 bytes of
            // each row are compared below.
            int allBtsCount = bd.Stride * bmp.Height;
            byte[] bmpData = new byte[allBtsCount];
            Marshal.Copy(bd.Scan0, bmpData, 0, allBtsCount);
            //图片信息解锁
            bmp.UnlockBits(bd);
            int btsPerPixel = 3;
            // A zeroed buffer one row long serves as the all-black reference.
            byte[] emptyBytes = new byte[btsPerPixel * bmp.Width];
            // Both arrays are pinned so the addresses handed to RtlCompareMemory stay valid during
            // the loop; the handles are freed right after it.
            GCHandle bmpDataHandle = GCHandle.Alloc(bmpData, GCHandleType.Pinned);
            GCHandle emptyBytesHandle = GCHandle.Alloc(emptyBytes, GCHandleType.Pinned);
            for (int i = 0; i < bmp.Height; i++)
            {
                // RtlCompareMemory returns the number of matching leading bytes. It equals the row
                // length only when the row is entirely black. The addresses come from pinned
                // managed arrays.
                int res = RtlCompareMemory(Marshal.UnsafeAddrOfPinnedArrayElement(bmpData, i * bd.Stride), Marshal.UnsafeAddrOfPinnedArrayElement(emptyBytes, 0), emptyBytes.Length);

                if (res != emptyBytes.Length)
                {
                    //该行不全为empty
                    //记录
                    nullLines.Add(i);
                }
            }
            emptyBytesHandle.Free();
            bmpDataHandle.Free();
            //去掉背景黑色行的记录
            bool useInputBlack = true;
            // The UseInputBlack setting defaults to true when it is missing, and a value that is
            // not a boolean makes bool.Parse throw. When it is false, no bands are built and the
            // method returns an empty list.
            string useInputBlackStr = ConfigurationManager.AppSettings["UseInputBlack"];
            if (!String.IsNullOrEmpty(useInputBlackStr))
            {
                useInputBlack = bool.Parse(useInputBlackStr);
            }

            if (useInputBlack && nullLines.Count > 0)
            {
                // Groups consecutive indices into bands, and a jump closes the band running from
                // top2 to the previous index. Example: content rows 3, 4, 5, 9, 10 give bands at y
                // 3 with height 3 and at y 9 with height 2. The last band is closed after the
                // loop.
                int top2 = nullLines[0];
                for (int i = 1; i < nullLines.Count; i++)
                {
                    if (nullLines[i] != nullLines[i - 1] + 1)
                    {
                        contentRects.Add(new Rectangle(0, top2, bmp.Width, nullLines[i - 1] - top2 + 1));
                        top2 = nullLines[i];
                    }
                }
                contentRects.Add(new Rectangle(0, top2, bmp.Width, nullLines[nullLines.Count - 1] - top2 + 1));
            }
            if (contentRects.Count > 0)
            {
                // brief is the height of the black margin above the first band. Gaps between bands
                // that exceed twice that margin plus 10 are kept as blank bands, so the later
                // cutting keeps long black stretches.
                int brief = contentRects[0].Top;
                int space = 0;
                List<InsertedRect> insertList = new List<InsertedRect>();
                for (int i = 0; i < contentRects.Count; i++)
                {
                    // The gap band leaves two rows after the previous band and two before the
                    // next, hence the minus 4. Example: brief 3, previous bottom 20 and next top
                    // 60 give h = 36 > 16, so a band at y 22 with height 36 is inserted. For the
                    // first band space is 0 and h is brief - 4, which never passes the limit.
                    int h = contentRects[i].Top - space - 4;
                    if (h > brief * 2 + 10)
                    {
                        InsertedRect inserted;
                        inserted.insertIndex = i;
                        inserted.rect = new Rectangle(0, space + 2, contentRects[i].Width, h);
                        insertList.Add(inserted);
                    }

                    space = contentRects[i].Bottom;
                }
                // Inserting from the last entry backwards keeps the recorded indices of earlier
                // entries valid.
                for (int i = insertList.Count - 1; i >= 0; i--)
                {
                    contentRects.Insert(insertList[i].insertIndex, insertList[i].rect);
                }
            }
            return contentRects;
        }

        /// <summary>
        /// Pairs a blank band with the position in contentRects where it must be inserted.
        /// </summary>
        private struct InsertedRect
        {
            public Rectangle rect;
            public int insertIndex;
        }

        /// <summary>
        /// 新建位图（为System.Drawing.Bitmap的新建封装，与框架设计高度相关）
        /// </summary>
        /// <param name="w">宽</param>
        /// <param name="h">高</param>
        /// <returns>新的位图</returns>
        public static Bitmap NewBmp(int w, int h)
        {
            // Re-throws with the requested size in the message; the text of the caught exception
            // is not carried over.
            try
            {
                return new Bitmap(w, h);
            }
            catch (ArgumentException)
            {
                string message = string.Format("无法使用这样的参数创建图片:w={0}, h={1}", w.ToString(), h.ToString());
                throw new ArgumentException(message);
            }
        }

        /// <summary>
        /// 新建位图（为System.Drawing.Bitmap的新建封装，与框架设计高度相关）
        /// </summary>
        /// <param name="w">宽</param>
        /// <param name="h">高</param>
        /// <param name="g">参考的Graphics对象</param>
        /// <returns>新的位图</returns>
        public static Bitmap NewBmp(int w, int h, Graphics g)
        {
            try
            {
                // This overload takes its resolution from g.
                return new Bitmap(w, h, g);
            }
            catch (ArgumentException)
            {
                string message = string.Format("无法使用这样的参数创建图片:w={0}, h={1}", w.ToString(), h.ToString());
                throw new ArgumentException(message);
            }
        }

        /// <summary>
        /// 按传入的高度将位图切成矩形的列表
        /// </summary>
        /// <param name="bmp">位图</param>
        /// <param name="itemHeight">矩形的高度</param>
        /// <returns>矩形的列表</returns>
        public static IEnumerable<Bitmap> CutBmpByHeight(Bitmap bmp, int itemHeight)
        {
            if (bmp == null)
            {
                throw new ArgumentNullException("bmp is null");
            }
            // Slices the bitmap from top to bottom into strips of itemHeight, and the last strip
            // keeps whatever height remains. Example: 40 rows with itemHeight 16 give strips of
            // 16, 16 and 8.
            List<Bitmap> list = new List<Bitmap>();
            int remain = bmp.Height;
            while (remain > 0)
            {
                // y is 0, -16, -32 and so on, so drawing the whole source at y puts the current
                // strip's rows at the top of the small bitmap.
                int y = remain - bmp.Height;
                int h = remain >= itemHeight ? itemHeight : remain;
                Bitmap bitmap = new Bitmap(bmp.Width, h);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.DrawImage(bmp, new Point(0, y));
                }
                list.Add(bitmap);
                remain -= h;
            }
            return list;
        }

        /// <summary>
        /// 按传入的高度和有内容区间的高度将位图切成有内容的矩形的列表
        /// </summary>
        /// <param name="bmp">位图</param>
        /// <param name="itemHeight">矩形的高度</param>
        /// <param name="space">分割坚强格子间的空格</param>
        /// <returns>矩形的列表</returns>
        public static IEnumerable<Bitmap> CutBmpByHeight(Bitmap bmp, int itemHeight, int space)
        {
            // Packs the bands from GetContentRectList into frames. Each frame stacks whole bands
            // with space rows between them as long as they fit in itemHeight, and is then centred
            // on a black canvas of the source width by itemHeight.
            IList<Rectangle> contentRects = GetContentRectList(bmp);
            List<Bitmap> list = new List<Bitmap>();
            int contrastHeight = 0;
            // hasSpaceInFrame is true while the frame being filled holds no band yet.
            // contrastHeight is the height used so far, including a space after each band.
            bool hasSpaceInFrame = true;
            FrameInfo info;
            // info is a struct that is copied into infoList on each Add, so the list reference is
            // replaced rather than cleared after every stored frame; clearing it would empty
            // frames already recorded.
            info.rectList = new List<Rectangle>();

            List<FrameInfo> infoList = new List<FrameInfo>();
            for (int i = 0; i < contentRects.Count; i++)
            {
                // The loop repeats only when a band did not fit into a partly filled frame. That
                // frame is closed and the same band is tried again on an empty one.
                while (true)
                {
                    contrastHeight += contentRects[i].Height;
                    if (contrastHeight <= itemHeight)
                    {
                        //在高度内的自定义舞台中记下来
                        info.rectList.Add(contentRects[i]);
                        // The trailing space is added in advance; if it overflows, the frame is
                        // full and closes without it.
                        contrastHeight += space;
                        if (contrastHeight > itemHeight)
                        {
                            contrastHeight -= space;
                            info.contentHeight = contrastHeight;
                            infoList.Add(info);
                            contrastHeight = 0;
                            hasSpaceInFrame = true;
                            info.rectList = new List<Rectangle>();
                            break;
                        }
                        else
                        {
                            hasSpaceInFrame = false;
                        }
                        // The last band closes the current frame, removing the space added after
                        // it.
                        if (i + 1 == contentRects.Count)//记录最后一个画面
                        {
                            contrastHeight -= space;
                            info.contentHeight = contrastHeight;
                            infoList.Add(info);
                        }
                        break;
                    }
                    else//高度超范围
                    {
                        // A band taller than itemHeight in an empty frame becomes a frame of its
                        // own with contentHeight itemHeight, so only its top itemHeight rows are
                        // drawn.
                        if (hasSpaceInFrame)
                        {
                            //将超范围的单行画面记录在自定义舞台
                            info.rectList = new List<Rectangle>() { contentRects[i] };
                            info.contentHeight = itemHeight;
                            infoList.Add(info);
                            contrastHeight = 0;
                            hasSpaceInFrame = true;
                            info.rectList = new List<Rectangle>();
                            break;
                        }
                        else
                        {
                            // Takes back this band and the space before it, closes the frame and
                            // retries the band. Example: itemHeight 16, space 2 and bands 5, 6, 7:
                            // the first two use 15 rows, and 7 pushes the total to 22, so the
                            // frame closes at 13 and the 7-row band starts a new frame of height
                            // 7.
                            contrastHeight -= contentRects[i].Height;
                            contrastHeight -= space;
                            info.contentHeight = contrastHeight;
                            infoList.Add(info);
                            hasSpaceInFrame = true;
                            contrastHeight = 0;
                            info.rectList = new List<Rectangle>();
                        }
                    }
                }                
            }
            foreach (FrameInfo curInfo in infoList)
            {
                Bitmap bitmap = NewBmp(bmp.Width, curInfo.contentHeight);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    int cur = 0;
                    int src = 0;
                    for (int i = 0; i < curInfo.rectList.Count; i++)
                    {
                        // Each band is copied from its source position to cur, and cur then moves
                        // past it plus space, so bands are packed with fixed gaps whatever their
                        // original spacing.
                        g.DrawImage(bmp,new Rectangle(0, cur,bmp.Width,curInfo.rectList[i].Height),curInfo.rectList[i],GraphicsUnit.Pixel);
                        cur += curInfo.rectList[i].Height + space;
                        // Logs the original black gap between consecutive bands in this frame,
                        // measured from row 0 for the first band.
                        Trace.WriteLine(string.Format("black height:{0}", (curInfo.rectList[i].Top - src).ToString()));
                        src = curInfo.rectList[i].Bottom;
                    }

                }
                // The packed content is centred vertically on a black canvas of itemHeight, and
                // the intermediate bitmap is disposed right after.
                list.Add(ShowCenterBmp(bitmap, new Size(bmp.Width, itemHeight)));
                bitmap.Dispose();
            }
            return list;
        }
        /// <summary>
        /// One output frame: the source bands it stacks and the height they take together with the
        /// gaps between them.
        /// </summary>
        struct FrameInfo
        {
            public List<Rectangle> rectList;
            public int contentHeight;
        }

        /// <summary>
        /// 返回差集
        /// </summary>
        /// <typeparam name="TSource">类型</typeparam>
        /// <param name="first">被比较的集合</param>
        /// <param name="second">用于比较的集合</param>
        /// <returns>差集</returns>
        public static IEnumerable<TSource> Except<TSource>(IEnumerable<TSource> first, IEnumerable<TSource> second)
        {
            // Removes one occurrence from first for each item of second, keeping the order and any
            // leftover duplicates: {1, 2, 2, 3} minus {2} gives {1, 2, 3}. Matching uses
            // List.Remove and thus the type's default equality.
            List<TSource> firstList = new List<TSource>();
            firstList.AddRange(first);
            foreach (TSource item in second)
            {
                firstList.Remove(item);
            }
            return firstList;
        }

        /// <summary>
        /// 将整形值打包成可送出的字节数组
        /// </summary>
        /// <param name="value">整形值</param>
        /// <param name="num">数组个数</param>
        /// <param name="dataType">数据类型</param>
        /// <returns></returns>
        public static byte[] IntToBytes(this int value, int num, DataType dataType = DataType.BigEndian)
        {
            // BigEndian puts the most significant byte first: 0x1234 with num 2 gives {0x12,
            // 0x34}, while LittleEndian gives {0x34, 0x12}. Bytes above num are dropped. C# masks
            // int shift counts to five bits, so a num above 4 repeats lower bytes instead of
            // producing zeros.
            byte[] ret = new byte[num];
            if (dataType == DataType.BigEndian)
            {
                for (int i = num - 1; i >= 0; i--)
                {
                    ret[num - 1 - i] = (byte)((value >> (8 * i)));
                }
            }
            else
            {
                for (int i = 0; i < num; i++)
                {
                    ret[i] = (byte)((value >> (8 * i)));
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取一个整数中的某1个位的值
        /// </summary>
        /// <param name="value">整数值</param>
        /// <param name="mask">哪位</param>
        /// <returns></returns>
        public static int GetIntegerSomeBit(int value, int mask)
        {
            // mask is a bit position, not a bit mask: value 10 (binary 1010) gives 1 for position
            // 1 and 0 for position 2.
            return (value >> mask) & 1;
        }

        /// <summary>
        /// 设置一个整数中的某1个位的值
        /// </summary>
        /// <param name="mask">哪位</param>
        /// <param name="a">整数值</param>
        /// <param name="flag">为此位设定的值</param>
        /// <returns></returns>
        public static int SetIntegerSomeBit(int mask, int a, bool flag)
        {
            // The position comes first and the value second. Setting position 3 of 0 gives 8, and
            // clearing position 1 of 10 gives 8.
            if (flag)
            {
                a |= (1 << mask);
            }
            else
            {
                a &= ~(1 << mask);
            }

            return a;
        }

        /// <summary>
        /// 把ip地址转换成4个字节的数组
        /// </summary>
        /// <param name="ip">ip地址字符串</param>
        /// <returns>字节数组</returns>
        public static byte[] IpToBts(string ip)
        {
            // Produces one byte per dot-separated part, so the length equals the number of parts.
            // Any part that is not a number from 0 to 255 makes byte.Parse throw.
            List<byte> bts = new List<byte>();
            string[] strs = ip.Split(new char[] { '.' });
            foreach (string s in strs)
            {
                bts.Add(byte.Parse(s));
            }
            return bts.ToArray();
        }

        /// <summary>
        /// 把4个字节的数组转换成ip地址
        /// </summary>
        /// <param name="ipBts"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string BtsToIp(byte[] ipBts, int index)
        {
            // Reads exactly four bytes from index as decimal parts, so the array needs at least
            // index + 4 elements.
            string ip = "";
            for (int i = index; i < index + 4; i++)
            {
                ip += ipBts[i];
                ip += ".";
            }
            ip = ip.TrimEnd(new char[] { '.' });
            return ip;
        }

        /// <summary>
        /// 获取网络接口信息
        /// </summary>
        /// <param name="ncTypes"></param>
        /// <returns></returns>
        public static NetworkInterfaceInfo[] GetNCInterfaces(IEnumerable<NetworkInterfaceType> ncTypes)
        {
            // For each interface whose type is listed, adds one entry per IPv4 unicast address, so
            // an interface can appear several times or not at all. The order follows
            // NetworkInterface.GetAllNetworkInterfaces.
            List<NetworkInterfaceInfo> networkInfoList = new List<NetworkInterfaceInfo>();
            // info is a struct, so each Add stores a copy and the variable can be reused for the
            // next entry.
            NetworkInterfaceInfo info;

            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in interfaces)
            {
                foreach (var type in ncTypes)
                {
                    if (ni.NetworkInterfaceType == type)
                    {
                        IPInterfaceProperties ip = ni.GetIPProperties();
                        UnicastIPAddressInformationCollection ipCollection = ip.UnicastAddresses;
                        foreach (UnicastIPAddressInformation ipadd in ipCollection)
                        {
                            if (ipadd.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                info.name = ni.Name;
                                info.ip = ipadd.Address.ToString();
                                info.description = ni.Description;
                                networkInfoList.Add(info);
                            }
                        }
                        // Stops checking further types once one has matched, so a type listed
                        // twice does not duplicate entries.
                        break;
                    }
                }
            }
            return networkInfoList.ToArray();
        }

        /// <summary>
        /// 刷新当前wifi信息,无可用网络时返回null
        /// </summary>
        public static NetworkInterfaceInfo? RefreshWifiInfo(NetworkInterfaceInfo? info)
        {
            // Both wireless and Ethernet interfaces are candidates. The previous selection is kept
            // by matching its description, and the first entry with that description wins.
            // Otherwise the first candidate is returned, and null comes back only when no
            // candidate has an IPv4 address.
            NetworkInterfaceInfo[] wInfos = GetNCInterfaces(new NetworkInterfaceType[] { NetworkInterfaceType.Wireless80211, NetworkInterfaceType.Ethernet });
            if (wInfos.Length > 0)
            {
                if (info != null)
                {
                    bool hasMatch = false;
                    foreach (var item in wInfos)
                    {
                        if (info.Value.description == item.description)
                        {
                            hasMatch = true;
                            return item;
                        }
                    }
                    if (!hasMatch)
                    {
                        return wInfos[0];
                    }
                }
                else
                {
                    return wInfos[0];
                }
            }
            return null;
        }

        public static ushort? GetNetConnectionStatus(string ncDescription)
        {
            return null;
        }

        /// <summary>
        /// 字节流把b 数组的从startIndex位置开始的所有字节，在source中查找取第一个匹配的位置
        /// </summary>
        /// <param name="source">源</param>
        /// <param name="key"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static int IndexOf(byte[] source, byte[] key, int startIndex = 0)
        {
            // Searches linearly from startIndex. A match needs key to equal source from i onward,
            // and the scan stops once fewer than key.Length bytes remain. SequenceEqual enumerates
            // source from its start for every i, so the cost grows with i as well as with key
            // length. An empty key matches at startIndex when that index is inside the array.
            int loc = -1;
            for (int i = startIndex; i < source.Length; i++)
            {
                int len = source.Length - i;
                if (len < key.Length)
                {
                    break;
                }
                if (SequenceEqual(source, i, key, null))
                {
                    loc = i;
                    break;
                }
            }
            return loc;
        }

        /// <summary>
        /// 在一个数组中查找另一个数组
        /// </summary>
        /// <param name="source">源</param>
        /// <param name="key">要查找的</param>
        /// <returns></returns>
        public static int LastIndexOf(byte[] source, byte[] key)
        {
            int loc = -1;

            // Starts at the last position where key still fits and moves left; a key longer than
            // source skips the loop and returns -1.
            for (int i = (source.Length - key.Length); i >= 0; i--)
            {
                if (SequenceEqual(source, i, key, null))
                {
                    loc = i;
                    break;
                }
            }
            return loc;
        }

        /// <summary>
        /// 比较两个字节数组相应位置是否全部相等
        /// </summary>
        /// <param name="array1"></param>
        /// <param name="index1"></param>
        /// <param name="array2"></param>
        /// <param name="index2"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool BytesEquals(byte[] array1, int index1, byte[] array2, int index2, int length)
        {
            // Compares length bytes from index1 in array1 with the same count from index2 in
            // array2. A length of 0 returns true, and a range past the end of either array throws.
            for (int i = index1; i < index1 + length; ++i)
                if (array1[i] != array2[index2 + i - index1]) return false;
            return true;
        }

        /// <summary>
        /// 获取连续亮灯图片
        /// </summary>
        /// <param name="bmp">原图</param>
        /// <param name="clearType">退出方式</param>
        /// <param name="partitionHeight">连续亮灯页面高度</param>
        /// <param name="effectCode">连续亮灯模式</param>
        /// <returns>连续亮灯图片</returns>
        public static Bitmap GetContinuousUpDownBmp(Bitmap bmp, int clearType, int partitionHeight, int effectCode)
        {
            if (bmp == null) return null;

            int offSet = 0;
            // clearType 0 to 4 adds a black tail of 1, 3/4, 1/2, 1/4 or none of partitionHeight;
            // any other value adds none.
            switch (clearType)
            {
                case 0:
                    offSet = partitionHeight;
                    break;
                case 1:
                    offSet = (partitionHeight * 3) / 4;
                    break;
                case 2:
                    offSet = (partitionHeight) / 2;
                    break;
                case 3:
                    offSet = (partitionHeight) / 4;
                    break;
                case 4:
                    offSet = 0;
                    break;
            }
            // needAdd is 1 when the padded height modulo partitionHeight is odd and 0 when it is
            // even, so the last partial page has an even height. Example: 49 rows, partitionHeight
            // 16 and clearType 2 give 49 + 8 = 57 and 57 % 16 = 9. Then needAdd = (10 / 2) × 2 - 9
            // = 1, for a height of 58.
            int heightAdd = (bmp.Height + offSet) % partitionHeight;
            int needAdd = ((heightAdd + 1) / 2) * 2 - heightAdd;
            // The source is drawn at the top and the added rows stay black; the source bitmap is
            // left for the caller to dispose.
            Bitmap bmp2 = new Bitmap(bmp.Width, bmp.Height + offSet + needAdd);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp2))
            {
                g.Clear(Color.Black);
                g.DrawImage(bmp, 0, 0);
            }
            return bmp2;
        }

        /// <summary>
        /// 取得连续亮灯每页内容
        /// </summary>
        /// <param name="bmp">原始位图</param>
        /// <param name="partitionHeight">分割长度</param>
        /// <param name="effectCode">页效果码</param>
        /// <param name="speed">显示速度</param>
        /// <param name="stayTime">滞留时间</param>
        /// <param name="clearType">退出方式</param>
        /// <returns>分割后的所有页</returns>
        public static IEnumerable<Frame> CutContinuousUpDownBmp(Bitmap bmp, int partitionHeight, int effectCode, int speed, int stayTime, int clearType)
        {
            // Cuts the bitmap from the top into pages. Every page bitmap is a full partitionHeight
            // tall even when the last slice is shorter, which leaves its lower part blank. frame's
            // fields are overwritten for every page before it is added.
            List<Frame> frames = new List<Frame>();
            Frame frame = default(Frame);
            if (bmp != null)
            {
                int remainCutHeight = bmp.Height;
                while (remainCutHeight > 0)
                {
                    Bitmap bitmap = null;
                    Graphics g = null;
                    int cutHeight = 0;
                    // readY is the remaining height before this cut, so bmp.Height - readY is the
                    // top of the slice. Example: 40 rows with partitionHeight 16 give slices at y
                    // 0, 16 and 32 with heights 16, 16 and 8.
                    int readY = remainCutHeight;
                    if (remainCutHeight > partitionHeight)
                    {
                        cutHeight = partitionHeight;
                        remainCutHeight -= partitionHeight;
                        // Full pages carry reserved 0, and the final slice carries half its
                        // height, 4 for an 8-row slice. A final slice of exactly partitionHeight
                        // also takes the else branch, giving 8 for 16.
                        frame.attr.reserved = 0;
                    }
                    else
                    {
                        cutHeight = remainCutHeight;
                        remainCutHeight = 0;
                        frame.attr.reserved = (byte)(cutHeight / 2);
                    }
                    bitmap = new Bitmap(bmp.Width, partitionHeight);
                    g = Graphics.FromImage(bitmap);
                    Rectangle rectDest = new Rectangle(0, 0, bitmap.Width, cutHeight);
                    Rectangle rectSrc = new Rectangle(0, bmp.Height - readY, bmp.Width, cutHeight);
                    g.DrawImage(bmp, rectDest, rectSrc, GraphicsUnit.Pixel);

                    frame.bmp = bitmap;
                    // The byte casts keep only the low 8 bits of each setting.
                    frame.attr.effect = (byte)effectCode;
                    frame.attr.speed = (byte)speed;
                    frame.attr.stayTime = (byte)stayTime;
                    frame.attr.exitType = (byte)clearType;

                    frames.Add(frame);
                }
            }
            return frames;
        }

        /// <summary>
        /// 获取枚举的描述
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        public static string GetEnumDescription(this Enum en)
        {
            // Returns the text of a DescriptionAttribute on the enum member, or the member name
            // when there is none. A value with no matching member, such as an undefined number,
            // falls back to its ToString text.
            Type type = en.GetType();
            MemberInfo[] memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0) return ((DescriptionAttribute)attrs[0]).Description;
            }
            return en.ToString();
        }
        /// <summary>
        /// 判断当前用户是否是管理员
        /// </summary>
        /// <returns></returns>
        public static bool IsAdministrator()
        { 
            // Checks the current Windows identity against the built-in Administrators role, using
            // Windows-only APIs.
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
             return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// 判断两个字节序列是否相同的标准
        /// </summary>
        /// <typeparam name="TSource">元素类型</typeparam>
        /// <param name="first">与存在的做比较的第一个序列</param>
        /// <param name="firstIndex">与存在的做比较的第一个序列起始位置</param>
        /// <param name="second">与第一个序列进行比较的第二个序列</param>
        /// <param name="comparer">用于比较元素的相等比较</param>
        /// <returns>True 表示相同 false表示否</returns>
        public static bool SequenceEqual<TSource>(IEnumerable<TSource> first, int firstIndex, IEnumerable<TSource> second, IEqualityComparer<TSource> comparer)
        {
            // Returns true when second matches first from firstIndex on. Extra elements left in
            // first are ignored, so this is a prefix test, which is what IndexOf and LastIndexOf
            // rely on. A null sequence gives false.
            if (comparer == null)
            {
                comparer = EqualityComparer<TSource>.Default;
            }

            if (first == null)
            {
                return false;
            }
            if (second == null)
            {
                return false;
            }
            using (IEnumerator<TSource> enumerator = first.GetEnumerator())
            using (IEnumerator<TSource> enumerator2 = second.GetEnumerator())
            {
                // Skips firstIndex elements. If first is shorter than that, it ends up exhausted
                // and only an empty second can match.
                while (firstIndex > 0 && enumerator.MoveNext())
                {
                    firstIndex--;
                }
                while (enumerator.MoveNext() && enumerator2.MoveNext())
                {
                    if (!comparer.Equals(enumerator.Current, enumerator2.Current))
                    {
                        return false;
                    }
                }
                // If second still has elements, first ran out early, and that counts as a
                // mismatch.
                if (enumerator2.MoveNext())
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 将字节数组转换为整数
        /// </summary>
        /// <param name="bts">字节数组</param>
        /// <param name="begin">开始索引</param>
        /// <param name="length">转换长度</param>
        /// <param name="dataType">数据类型，大/小端</param>
        /// <returns></returns>
        public static int BytesToInt(byte[] bts, int begin, int length, DataType dataType = DataType.BigEndian)
        {
            // BigEndian weights the first byte highest, so {0x12, 0x34} gives 0x1234, while
            // LittleEndian gives 0x3412. Four bytes with the top bit set in the most significant
            // byte give a negative int, and lengths above 4 wrap shift counts as in IntToBytes.
            int ret = 0;
            if (dataType == DataType.BigEndian)
            {
                int end = begin + length - 1;
                for (int i = begin; i < (begin + length); i++)
                {
                    ret += (bts[i] << (8 * (end - i)));
                }
            }
            else
            {
                for (int i = begin; i < (begin + length); i++)
                {
                    ret += (bts[i] << (8 * (i - begin)));
                }
            }
            return ret;
        }

        /// <summary>
        /// 将图片的中部图像以不改变大小的情况下以黑色的图像的形式呈现
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="sz">将要显示的区域的大小</param>
        /// <returns></returns>
        public static Bitmap ShowCenterBmp(Bitmap bmp, Size sz)
        {
            // Starts from a black canvas of size sz, and a null bmp returns it blank.
            Bitmap ret = new Bitmap(sz.Width, sz.Height);
            int offsetx = 0, offsety = 0;

            using (Graphics g = Graphics.FromImage(ret))
            {
                g.Clear(Color.Black);
                if (bmp == null)
                {
                    return ret;
                }
                // Each axis is centred only when the image fits on it. Otherwise the image is
                // drawn from 0 on that axis and the excess is clipped at the right or bottom.
                // Example: 20 rows on a 32-row canvas give a vertical offset of 6.
                if (bmp.Width <= sz.Width)
                {
                    offsetx = (sz.Width - bmp.Width) / 2;
                }
                if (bmp.Height <= sz.Height)
                {
                    offsety = (sz.Height - bmp.Height) / 2;
                }
                g.DrawImage(bmp, offsetx, offsety);
            }
            return ret;
        }

        /// <summary>
        /// 将整数按16位对齐
        /// </summary>
        /// <param name="value">整数</param>
        /// <returns></returns>
        public static int Full16OfInt(int value)
        {
            // Rounds up to a multiple of 16: 17 gives 32, 16 gives 16 and 0 gives 0.
            return (value + 16 - 1) / 16 * 16;
        }

        /// <summary>
        /// 获取图片数据的字节长度
        /// </summary>
        /// <param name="color"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        public static int GetImageDataLength(ColorType color, Size sz)
        {
            // One-bit types store each row in whole bytes, (width + 7) / 8, times one plane per
            // base color. A 20 × 16 image needs 3 × 16 = 48 bytes for single, 96 for double and
            // 144 for full. Gray256 uses 3 bytes per pixel, 960 here, and other types give 0.
            switch (color)
            {
                case ColorType.SingleColor:
                    return (sz.Width + 7) / 8 * sz.Height;
                case ColorType.DoubleColor:
                    return (sz.Width + 7) / 8 * sz.Height * 2;
                case ColorType.FullColor:
                    return (sz.Width + 7) / 8 * sz.Height * 3;
                case ColorType.Gray256:
                    return (sz.Width * sz.Height * 3);
            }
            return 0;
        }

        /// <summary>
        /// 计算某个值除以16向上的整数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int DevideBy16(int value)
        {
            // Divides by 16 and rounds up: 17 gives 2 and 16 gives 1.
            return (value + 16 - 1) / 16;
        }

        /// <summary>
        /// 将空间大小显示成较大的众人所接受的可读单位
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string GetSpaceSize(long size)
        {
            // Below 1024 the raw byte count is shown. Below 1024 × 1024 the value is shown in KB
            // with two decimals, so 1536 gives "1.50KB"; anything larger stays in MB. The decimal
            // separator follows the current culture.
            if (size < 1024) return String.Format("{0}B", size.ToString());

            else if (size < 1024 * 1024)
            {
                return String.Format("{0}KB", (size * 1.0d / 1024).ToString("F2"));
            }
            else
                return String.Format("{0}MB", (((size * 1.0d) / 1024) / 1024).ToString("F2"));
        }

        /// <summary>
        /// 显示文字框的其中之一的边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rc"></param>
        /// <param name="angle">角度，表示显示文字框的边框那一边</param>
        public static void ShowSingleBorder(Graphics g, Rectangle rc, int angle,Bitmap borderBmp)
        {
                // The brush fills a temporary bitmap of the rectangle's size, and that bitmap is
                // drawn at rc, so the tiling starts at the rectangle's corner rather than at the
                // origin of g.
                using (TextureBrush textureBrush = GetBorderTextureBrush(borderBmp, angle))
            {
                using (Bitmap temp = new Bitmap(rc.Width, rc.Height))
                {
                    using (Graphics g2 = Graphics.FromImage(temp))
                    {
                        g2.FillRectangle(textureBrush, new Rectangle(0, 0, temp.Width, temp.Height));
                        g.DrawImage(temp, rc.Left, rc.Top);
                    }
                }
            }
        }
        /// <summary>
        /// 获取当前时间加减校准值
        /// </summary>
        /// <param name="jetLagType">加减类型</param>
        /// <param name="jetLagValue">需要矫正的值</param>
        /// <returns></returns>
        public static DateTime GetDatetime(JetLag jetLagType, int jetLagValue)
        {
            // Takes local time and shifts it by whole hours; any JetLag value other than Positive
            // or Negative leaves it unchanged.
            DateTime dt = DateTime.Now;
            switch (jetLagType)
            {
                case JetLag.Positive:
                    dt = dt.AddHours(jetLagValue);
                    break;
                case JetLag.Negative:
                    dt = dt.AddHours(-jetLagValue);
                    break;
            }
            return dt;
        }

        /// <summary>
        /// 获取文字框边框的画刷
        /// </summary>
        /// <param name="border"></param>
        /// <param name="angle">角度，表示要显示边框的哪边</param>
        /// <returns></returns>
        public static TextureBrush GetBorderTextureBrush(this Bitmap border, int angle)
        {
            Bitmap bmp = null;//避免出现GDI out of memory错误
            TextureBrush ret;

            // Locks on the shared border bitmap so concurrent callers do not clone it at the same
            // time. 90, 180 and 270 rotate the clone, and any other angle keeps it as it is. The
            // clone is disposed once the brush exists, and the returned brush belongs to the
            // caller.
            lock (border)
            {
                bmp = (Bitmap)border.Clone();
                if (90 == angle) bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);//上边
                else if (180 == angle) bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);//右边
                else if (270 == angle) bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);//下平
                ret = new TextureBrush(bmp)
                {
                    WrapMode = WrapMode.Tile
                };
                bmp.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// 获取时差值，用于通信协议传输的时差值
        /// </summary>
        /// <param name="jetLag">时差类型</param>
        /// <param name="jetLagValue">时差值</param>
        /// <returns></returns>
        public static int GetJetLag(JetLag jetLag, int jetLagValue)
        {
            // Encodes the offset for transfer: positive offsets stay as they are and negative ones
            // get 128 added, so 8 hours behind becomes 136. Zero is always 0, and values must stay
            // below 128 for FromJetLag to recover them.
            if (0 == jetLagValue)
            {
                return 0;
            }
            switch (jetLag)
            {
                case JetLag.Positive:
                    return jetLagValue;
                case JetLag.Negative:
                    return jetLagValue + 128;
            }
            return 0;
        }

        /// <summary>
        /// 将通信协议传输的时差值进行值分离
        /// </summary>
        /// <param name="jetLag">时差值</param>
        /// <param name="jetLagType">时差的类型</param>
        /// <param name="jetLagValue">出具的时差值</param>
        public static void FromJetLag(int jetLag, out JetLag jetLagType, out int jetLagValue)
        {
            // Reverses GetJetLag: 136 becomes Negative 8 and 8 becomes Positive 8, while 0 comes
            // back as Negative with value 0.
            if (jetLag == 0)
            {
                jetLagType = JetLag.Negative;
                jetLagValue = 0;
            }
            else if (jetLag < 128)
            {
                jetLagType = JetLag.Positive;
                jetLagValue = jetLag;
            }
            else
            {
                jetLagType = JetLag.Negative;
                jetLagValue = jetLag - 128;
            }
        }

        /// <summary>
        /// 根据颜色取的颜色的枚举码
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static byte GetColorCode(Color color)
        {
            byte ret;
            try
            {
                // Matches the color's Name against ColorCode member names, so only colors whose
                // names appear in ColorCode map to a code. Any name that Enum.Parse cannot match
                // yields 0.
                ret = (byte)(ColorCode)Enum.Parse(typeof(ColorCode), color.Name);
            }
            catch
            {
                ret = (byte)0;
            }
            return ret;
        }

        /// <summary>
        /// 根据颜色码换取颜色值
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static Color FromColorCode(int code)
        {
            Color ret;
            ColorCode colorCode;
            try
            {
                // Reduces the code to its low byte and looks up the enum member's name as a color
                // name. A value without a ColorCode member turns into its number, which is not a
                // known color name.
                colorCode = (ColorCode)(byte)code;
            }
            catch
            {
                colorCode = ColorCode.Red;
            }
            ret = Color.FromName(colorCode.ToString());
            return ret;
        }

        /// <summary>
        /// 改变文本颜色,包括描边的颜色
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="color"></param>
        public static unsafe void ChangeBmpColor(Bitmap bmp, Color color)
        {
            const int BitsPerPixel = 24;
            // Locks the bitmap as 24-bit RGB, where each pixel is stored as blue, green, red.
            // Every pixel that is not pure black is replaced by color, which recolours text and
            // outline alike while the black background stays.
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                                                    ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* bytes = (byte*)bmpData.Scan0;
            for (int i = 0; i < bmp.Height; i++)
            {
                for (int j = 0; j < bmp.Width * (BitsPerPixel / 8); j += (BitsPerPixel / 8))
                {
                    // Rows start at multiples of Stride, so the padding bytes at row ends are
                    // never touched.
                    int start = i * bmpData.Stride + j;
                    if (bytes[start] != 0 || bytes[start + 1] != 0 || bytes[start + 2] != 0)
                    {
                        bytes[start] = color.B;
                        bytes[start + 1] = color.G;
                        bytes[start + 2] = color.R;
                    }
                }
            }
            // Unlocking writes the edited pixels back into the bitmap.
            bmp.UnlockBits(bmpData);
        }

        /// <summary>
        /// 清除黑边
        /// </summary>
        /// <param name="bmp">包含黑边的位图</param>
        /// <returns>清除了黑边的位图</returns>
        public static Bitmap ClearBlackBlockHorizontally(Bitmap bmp, bool clearLeft = true, bool clearRight=true)
        {
            if (bmp == null) return null;
            
            int width = bmp.Width;
            int height = bmp.Height;
            int btsPerPixel = 3;
            BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, height),
                                                        ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            
            // Takes a managed copy of the locked pixels so that columns can be gathered with
            // Buffer.BlockCopy.
            int bmpDataCount = height * bmpData.Stride;
            byte[] bmpBytes = new byte[bmpDataCount];
            IntPtr ptr = bmpData.Scan0;
            Marshal.Copy(ptr, bmpBytes, 0, bmpDataCount);

            int retLeft = 0;
            int retRight = 0;
            int i = 0, j = 0;

            // column receives one pixel column from top to bottom, 3 bytes per row, and emptyBytes
            // is the all-black reference of the same length.
            byte[] column = new byte[height * btsPerPixel];
            byte[] emptyBytes = new byte[height * btsPerPixel];

            GCHandle emptyHandle = GCHandle.Alloc(emptyBytes, GCHandleType.Pinned);
            GCHandle columnHandle = GCHandle.Alloc(column, GCHandleType.Pinned);
            IntPtr emptyPtr = emptyHandle.AddrOfPinnedObject();
            IntPtr columnPtr = columnHandle.AddrOfPinnedObject();
            // Op reads the method's loop variable i, so it always gathers the column that the
            // current loop has reached.
            Action Op = () =>
                {
                    //把i列为的像素复制到column中
                    for (j = 0; j < height; j++)
                    {
                        //i列,j行的像素转成column中的j列
                        Buffer.BlockCopy(bmpBytes, j * bmpData.Stride + i * btsPerPixel, column, j * btsPerPixel, btsPerPixel);
                    }
                };
            //计算左边有多少列为黑色，那么说明有多少个像素

            for (i = 0; i < bmp.Width; i++)
            {
                // Counts leading black columns from the left and stops at the first column with
                // any non-zero byte.
                Op.Invoke();
                if (RtlCompareMemory(columnPtr, emptyPtr, emptyBytes.Length) == emptyBytes.Length)
                {
                    retLeft++;
                }
                else
                {
                    break;
                }
            }
            //计算右边有多少列为黑色，那么说明有多少个像素
            for (i = bmp.Width - 1; i >= 0; i--)
            {
                // Makes the same count from the right edge; for an all-black image both counts
                // reach the width.
                Op.Invoke();
                if (RtlCompareMemory(columnPtr, emptyPtr, emptyBytes.Length) == emptyBytes.Length)
                {
                    retRight++;
                }
                else
                {
                    break;
                }
            }

            emptyHandle.Free();
            columnHandle.Free();
            bmp.UnlockBits(bmpData);

            // When there is no black edge, the input object itself is returned, not a copy, so
            // callers compare references to tell whether a new bitmap was made.
            if (retLeft == 0 && retRight == 0)
            {
                return bmp;//没有黑边
            }
            // An entirely black image gives null, and this check runs before the clearLeft and
            // clearRight flags are applied.
            if (retLeft + retRight >= bmp.Width)
            {
                return null;//如果去除黑边比图片还大，则返回null
            }
            if (!clearLeft)
            {
                retLeft = 0;
            }
            if (!clearRight)
            {
                retRight = 0;
            }

            // Example: width 100 with 10 black columns on the left and 5 on the right gives an
            // 85-wide bitmap copied from x 10.
            Bitmap temp = new Bitmap(bmp.Width - retLeft - retRight, bmp.Height);

            using (Graphics g = Graphics.FromImage(temp))
            {
                g.DrawImage(bmp, new Rectangle(0, 0, temp.Width, temp.Height),
                                                new Rectangle(retLeft, 0, temp.Width, temp.Height), GraphicsUnit.Pixel);
            }
            return temp;
        }

        /// <summary>
        /// 清除黑边
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static Bitmap GetHorizontallyNoBlackBmp(Bitmap source, bool disposSource = true)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source is null");
            }
            // A null result from an all-black source falls back to the source itself. The source
            // is disposed only when a separate trimmed bitmap was produced.
            Bitmap bmpNoBlack = ClearBlackBlockHorizontally(source,true,true) ?? source;
            if (disposSource && (bmpNoBlack != source))
            {
                source.Dispose();
            }
            return bmpNoBlack;
        }

        /// <summary>
        /// 在将要显示的区域竖直居中显示位图
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destSize"></param>
        /// <returns></returns>
        public static Bitmap GetVerticalCenterBmp(Bitmap source, Size destSize, bool disposSource = true)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source is null");
            }
            // Trims black rows first, then centres what is left in destSize on black, while an
            // all-black source gives a fresh bitmap of destSize from NewBmp. With disposSource
            // set, the trimmed intermediate and the source both end up disposed.
            Bitmap noBlackBmp = ClearBlackBlockVertically(source);
            Bitmap destBmp;
            if (noBlackBmp == null)
            {
                destBmp = NewBmp(destSize.Width, destSize.Height);
            }
            else
            {
                destBmp = ShowCenterBmp(noBlackBmp, destSize);
            }
            if (disposSource)
            {
                if (noBlackBmp != null)
                {
                    noBlackBmp.Dispose();
                }
                if (noBlackBmp != source)
                {
                    source.Dispose();
                }
            }
            return destBmp;
        }

        /// <summary>
        /// 清除位图竖直方向上的黑色
        /// </summary>
        /// <param name="bmp">位图</param>
        /// <returns>去掉黑色后的位图</returns>
        public static Bitmap ClearBlackBlockVertically(Bitmap bmp)
        {
            if (bmp == null) return null;
            const int BitsPerPixel = 24;
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                                                        ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int retTop = 0;
            int retBottom = 0;
            const int btsPerPixel = BitsPerPixel / 8;
            // emptyLands is one all-black row of Width × 3 bytes. It is compared against the start
            // of each row in the locked memory at Scan0 + row × Stride, so the row padding is
            // never compared.
            byte[] emptyLands = new byte[btsPerPixel * bmp.Width];

            IntPtr emptyPtr = Marshal.UnsafeAddrOfPinnedArrayElement(emptyLands, 0);
            // Counts black rows from the top, then from the bottom; for an all-black image both
            // counts reach the height.
            for (int j = 0; j < bmp.Height; j++)
            {
                //用RtlCompareMemory提高比较效率
                if (RtlCompareMemory(new IntPtr(bd.Scan0.ToInt64() + j * bd.Stride), emptyPtr, emptyLands.Length) == emptyLands.Length)
                {
                    retTop++;
                }
                else
                {
                    break;
                }
            }
            for (int i = bmp.Height - 1; i >= 0; i--)
            {
                //用RtlCompareMemory提高比较效率
                if (RtlCompareMemory(new IntPtr(bd.Scan0.ToInt64() + i * bd.Stride), emptyPtr, emptyLands.Length) == emptyLands.Length)
                {
                    retBottom++;
                }
                else
                {
                    break;
                }
            }

            bmp.UnlockBits(bd);

            // Follows the same return conventions as the horizontal version: the input itself when
            // nothing is trimmed and null when everything is black.
            if (retTop == 0 && retBottom == 0)
            {
                return bmp;
            }
            if (retTop + retBottom >= bmp.Height)
            {
                return null;
            }

            Bitmap temp = new Bitmap(bmp.Width, bmp.Height - retTop - retBottom);

            using (Graphics g = Graphics.FromImage(temp))
            {
                // Drawing at -retTop moves the kept rows to the top, and rows beyond the smaller
                // height are clipped.
                g.DrawImage(bmp, 0, -retTop);
            }
            return temp;
        }

        /// <summary>
        /// RichEdit的EM_FORMATRANGE消息
        /// </summary>
        private const int EM_FORMATRANGE = 0x439;

        /// <summary>
        /// RTF转成位图
        /// </summary>
        /// <param name="box">rtf对应的控件</param>
        /// <param name="bmp">要生成的位图</param>
        /// <param name="cpMin">绘制的起始字符位置</param>
        /// <param name="cpMax">绘制的终点字符位置</param>
        /// <returns>绘制的字符的个数</returns>
        public static int RtfToBmp(RichTextBox box,Bitmap bmp, int cpMin, int cpMax)
        {
            IntPtr hdc;
            GdiStruct.FORMATRANGE fr = new GdiStruct.FORMATRANGE();
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The bitmap's device context serves as both render and target device, so the text
                // is drawn directly into the bitmap.
                hdc = g.GetHdc();
                GdiStruct.RECT rect = new GdiStruct.RECT();
                rect.Top = 0;
                rect.Left = 0;
                // The rectangle is the bitmap size enlarged by its resolution times a fixed
                // factor, and the same rectangle is used as page and render area.
                rect.Bottom = (int)(bmp.Height + bmp.Height * (bmp.VerticalResolution / 100f) * 14.4);
                rect.Right = (int)(bmp.Width + bmp.Width * (bmp.HorizontalResolution / 100f) * 14.4);
                fr.chrg.cpMin = cpMin;  
                fr.chrg.cpMax = cpMax;
                fr.hdc = hdc;
                fr.hdcTarget = hdc;
                fr.rc = rect;
                fr.rcPage = rect;
                // wParam 1 asks the control to render, not only to measure.
                int fc, wParam = 1;
                // FORMATRANGE is marshalled into unmanaged memory for SendMessage and freed right
                // after the call.
                IntPtr lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fr));
                Marshal.StructureToPtr(fr, lParam, false);
                // The return value is the index of the first character that did not fit, so a
                // caller can pass it as the next cpMin.
                fc = GdiStruct.SendMessage(box.Handle, EM_FORMATRANGE, wParam, lParam);
                Marshal.FreeCoTaskMem(lParam);
                // A second EM_FORMATRANGE with a null lParam tells the control to drop its cached
                // formatting information.
                GdiStruct.SendMessage(box.Handle, EM_FORMATRANGE, wParam, new IntPtr(0));
                // The device context must be released before the Graphics is disposed or used
                // again.
                g.ReleaseHdc(hdc);
                return fc;
            }
        }

        /// <summary>
        /// 改变文本的单双行模式
        /// </summary>
        /// <param name="box"></param>
        /// <param name="effect"></param>
        public static void RtfBoxChangeLineMode(RichTextBox box, Effect effect, int rightMargin)
        {
            // The continuous left and right effects need a single line, so line breaks are
            // stripped and wrapping is turned off. Every other effect wraps at rightMargin.
            switch (effect)
            {
                case Effect.ContinuousRight:
                case Effect.ContinuousLeft:
                    RtfBoxClearNewLineChar(box);
                    box.RightMargin = 0;
                    box.WordWrap = false;
                    break;
                default:
                    box.RightMargin = rightMargin;
                    box.WordWrap = true;
                    break;
            }
        }

        /// <summary>
        /// 获取下雪的位图
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static unsafe Bitmap GetSnowingBmp(Bitmap bmp)
        {
            // The output is twice as tall and starts black. Each output row j takes pixels from
            // source row j / 2, so every source row feeds two output rows.
            Bitmap bmp2 = new Bitmap(bmp.Width, bmp.Height * 2);
            using (Graphics g = Graphics.FromImage(bmp2))
            {
                g.Clear(Color.Black);
            }
            BitmapData bmp2Data = bmp2.LockBits(new Rectangle(0, 0, bmp2.Width, bmp2.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData bmp1Data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

            byte* ptrBmp2 = (byte*)bmp2Data.Scan0;
            byte* ptrBmp1 = (byte*)bmp1Data.Scan0;
            int stride2 = bmp2Data.Stride;
            int stride1 = bmp1Data.Stride;
            // The start column steps down from 8 to 0 as rows advance and then repeats, and only
            // every ninth pixel is copied from there, which gives sparse diagonal dots. Example:
            // row 0 copies columns 8, 17 and 26, row 1 copies columns 7, 16 and 25, and row 9
            // starts again at 8.
            byte[] startWhiteY = { 8, 7, 6, 5, 4, 3, 2, 1, 0 };
            int oft;
            for (int j = 0; j < bmp2.Height; j++)
            {
                oft = startWhiteY[j % startWhiteY.Length];
                for (int i = oft; i < bmp2.Width; i += startWhiteY.Length)
                {
                    // Both bitmaps are locked as 24-bit, so a pixel is 3 bytes at row × Stride +
                    // column × 3. The widths are equal, so the same column index is valid in both.
                    ptrBmp2[j * stride2 + (i) * 3] = ptrBmp1[((j / 2) * stride1) + (i) * 3];
                    ptrBmp2[j * stride2 + (i) * 3 + 1] = ptrBmp1[((j / 2) * stride1) + (i) * 3 + 1];
                    ptrBmp2[j * stride2 + (i) * 3 + 2] = ptrBmp1[((j / 2) * stride1) + (i) * 3 + 2];
                }
            }
            // Unlocking copies the written pixels back into bmp2, and the source is left
            // unchanged.
            bmp2.UnlockBits(bmp2Data);
            bmp.UnlockBits(bmp1Data);
            return bmp2;
        }

        /// <summary>
        /// 清空文本中的换行符，把连续显示的字符串处理成一行
        /// </summary>
        /// <param name="box"></param>
        private static void RtfBoxClearNewLineChar(RichTextBox box)
        {
            // Text is reassigned only when it holds a line break. Environment.NewLine is removed
            // first, then CRLF, lone CR and lone LF, so no break character remains afterwards.
            if (box.Text.Contains(Environment.NewLine)
                || box.Text.Contains("\r")
                || box.Text.Contains("\n")
                || box.Text.Contains("\r\n"))
            {
                box.Text = box.Text.Replace(System.Environment.NewLine, "");
                box.Text = box.Text.Replace("\r\n", "");
                box.Text = box.Text.Replace("\r", "");
                box.Text = box.Text.Replace("\n", "");
            }
        }
        private static bool NotZero(byte d)
        {
            if (d != 0) return true;
            return false;
        }
    }
}
