/*
 * Serializes a screen's tree of programs and their zones into one byte image for the LED
 * controller, padded to whole 1024-byte blocks. Both generate_ methods first call
 * getCurrProtocolVersionIndex, which sets the shared _currTypeIndex and hands the screen to the
 * chosen Interface_Protocol. Every later protocol call reads that index, so this step must come
 * first. The screen image is a marker byte, a program count, an address table, then the program
 * blocks. Each program block from generate_getJmData holds its header, a zone count, a zone
 * address table, then the zone, main-border and partition-border data. All addresses are absolute
 * positions in the final image, written by AddressToBytes, so each block is built knowing the
 * offset where it will land.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using LED;
using LEDEntity;
using LEDTypes;
using System.IO;
using LEDTools;

namespace LED
{
    public class CreateSingleData_50 : Interface_CreateShowInfo
    {
        /// <summary>
        /// Used only as an indexed list of protocol objects; the item index is the integer value of
        /// the screen's color type.
        /// </summary>
        ListBox protocolList;
        public CreateSingleData_50()
        {
            protocolList = new ListBox();
            // All four slots hold the same DataGenerator instance, so color types 0 to 3 all
            // resolve to one shared protocol object. That object's screen parameters are
            // overwritten each time getCurrProtocolVersionIndex runs.
            DataGenerator RG = new DataGenerator();
            protocolList.Items.Add(RG); // =>  0
            protocolList.Items.Add(RG); // =>  1
            protocolList.Items.Add(RG); // =>  2
            protocolList.Items.Add(RG); // =>  3
        }

        /// <summary>
        /// Set by getCurrProtocolVersionIndex and read by getJmHead, getZone and both border
        /// writers to pick the protocol; it keeps whatever value the last screen set.
        /// </summary>
        int _currTypeIndex = 0; // 和 ProtocolList 的序号一样
        /// <summary>
        /// Casts the screen's colorType to int and uses it as the item index, so a value outside 0
        /// to 3 makes the ListBox indexer throw. Both the screen Param and the LedScreen itself are
        /// pushed into the protocol before any data is generated.
        /// </summary>
        int getCurrProtocolVersionIndex(TreeNode screenNode)
        {
            // 根据当前屏的颜色类型（单色、双基色或全彩）选择生成数据所用的协议
            _currTypeIndex = (int)(screenNode.Tag as LedScreen).uiParam.colorType;

            ((Interface_Protocol)protocolList.Items[_currTypeIndex]).setScreenParam((screenNode.Tag as LedScreen).Param); // 传递屏参数给该协议
            ((Interface_Protocol)protocolList.Items[_currTypeIndex]).ledScreen = screenNode.Tag as LedScreen;

            return _currTypeIndex;
        }


        //当前所有待生产的分区数据
        //3Bytes;3Bytes;...;3Bytes;分区数据…
        //3BYTES：数据地址
        public byte[] generate_CreateScreenDataToString(TreeNode screenNode)
        {
            // Selects the protocol and loads this screen's parameters into it; every protocol call
            // made inside generate_getJmData depends on this.
            _currTypeIndex = getCurrProtocolVersionIndex(screenNode);

            LedScreen screen = screenNode.Tag as LedScreen;
            int byteCount;
            // Full-colour screens use 5-byte entries in the program address table and other types
            // use 3 bytes; generate_getJmData picks its own width of 4 or 3 bytes for zone tables.
            if (screen.uiParam.colorType == ColorType.FullColor)
            {
                byteCount = 5;
            }
            else
            {
                byteCount = 3;
            }
            // The first program starts after the marker byte, the count byte and the address
            // table; for example, 2 programs on a monochrome screen give 2 + 2*3 = 8.
            int currentAddress = 2 + screenNode.Nodes.Count * byteCount;
            MemoryStream fileData = new MemoryStream();

            // The address table is filled in the loop but written after it, ahead of the program
            // data gathered separately in jmDataStream.
            byte[] addressData = new byte[screenNode.Nodes.Count * byteCount];
            MemoryStream jmDataStream = new MemoryStream();
            fileData.WriteByte(85);
            // The count is stored in one byte, so only the low eight bits of a count above 255 are
            // kept.
            fileData.WriteByte((byte)(screenNode.Nodes.Count));

            byte[] jmData;


            for (int i = 0; i < screenNode.Nodes.Count; i++)
            {
                // Each program's address is recorded before its data is generated, and the same
                // address goes to generate_getJmData so that zone addresses inside the program are
                // absolute. Continuing the example, a 100-byte first program at 8 puts the second
                // at 108.
                Buffer.BlockCopy(AddressToBytes(currentAddress, byteCount), 0, addressData, i * byteCount, byteCount);
                // getJM(节目，在文件里的地址)
                jmData = generate_getJmData(screenNode.Nodes[i], currentAddress);

                jmDataStream.Write(jmData, 0, jmData.Length);
                currentAddress = currentAddress + jmData.Length;
            }
            fileData.Write(addressData, 0, addressData.Length);
            // WriteTo copies the whole program buffer whatever its position, placing it directly
            // after the address table.
            jmDataStream.WriteTo(fileData);
            // Pads with 0xFF up to the next multiple of 1024; for example, 1500 bytes get 524
            // filler bytes to reach 2048, and an exact multiple gets none.
            if (fileData.Length % 1024 != 0)
            {
                int temp = (int)(1024 - fileData.Length % 1024);
                for (int i = 1; i <= temp; i++)
                {
                    fileData.WriteByte(255);
                }
            }
            // Rewinds and copies the whole stream into the returned array before both streams are
            // disposed.
            fileData.Position = 0;
            byte[] byteArray = new byte[fileData.Length];
            fileData.Read(byteArray, 0, byteArray.Length);
            fileData.Dispose();
            jmDataStream.Dispose();
            return byteArray;
        }


        /// <summary>
        /// Builds the same layout as generate_CreateScreenDataToString but always with 3-byte
        /// address entries. It assembles the image as a string with one char per byte and converts
        /// it back at the end.
        /// </summary>
        public byte[] generate_CreateScreenDataTobyte(TreeNode screenNode)
        {
            _currTypeIndex = getCurrProtocolVersionIndex(screenNode);

            int currentAddress = 2 + screenNode.Nodes.Count * 3;
            string G_Head = "";
            string G_Addr = "";
            string G_ScreenInfo = "";
            G_Head = G_Head + Convert.ToChar(85);
            // Convert.ToChar keeps the full count, so a count above 255 yields a char that
            // Convert.ToByte rejects with an OverflowException in the final loop.
            G_Head = G_Head + Convert.ToChar(screenNode.Nodes.Count);

            foreach (TreeNode itemNode in screenNode.Nodes)
            {
                // Each byte maps to the char with the same code (0 to 255), so the string carries
                // the bytes unchanged.
                G_Addr = G_Addr + new string(AddressToBytes(currentAddress, 3).Select(b => (char)b).ToArray());
                byte[] jmBytes = generate_getJmData(itemNode, currentAddress);
                G_ScreenInfo = G_ScreenInfo + new string(jmBytes.Select(b => (char)b).ToArray());
                currentAddress = currentAddress + jmBytes.Length;
            }
            G_Head = G_Head + G_Addr + G_ScreenInfo;
            // Padding counts chars, which equal bytes here because every char comes from a byte
            // value or the count.
            if (G_Head.Length % 1024 != 0)
            {
                int temp = 1024 - G_Head.Length % 1024;
                for (int i = 1; i <= temp; i++)
                {
                    G_Head = G_Head + Convert.ToChar(255);
                }
            }
            char[] charArray = G_Head.ToCharArray();
            byte[] byteArray = new byte[charArray.Length];
            for (int i = 0; i < charArray.Length; i++)
            {
                byteArray[i] = Convert.ToByte(charArray[i]); //charArray 就是字符数组c 中文就有问题了
            }
            return byteArray;
        }


        /// <summary>
        /// Byte i is address / Tools.Pow(256, i) cast to byte. With divisors 1, 256 and 65536,
        /// address 70000 becomes 112, 17, 1, least significant byte first.
        /// </summary>
        public byte[] AddressToBytes(int address, int addrLengthInBytes)
        {
            //address       char[6] to char[5] ;6(byte)
            //address       char[4] to char[3] ;4(4MB)
            byte[] bitAddr = new byte[addrLengthInBytes];
            for (int i = 0; i < addrLengthInBytes; i++)
            {
                bitAddr[i] = (byte)(address / Tools.Pow(256, i));
            }
            return bitAddr;
        }

        //获取一个item的区域数量
        public int getZoneCount(TreeNode ItemNode)
        {
            // Counts the program's own border, one for each real partition, and each child's
            // border count; generate_getJmData sizes the zone address table from this total. That
            // table gets one entry per real partition, one for an enabled main border and one per
            // child whose zoneBorder() is positive. The sizes agree only when zoneBorder() returns
            // 0 or 1 in step with those checks; entries that are never filled stay zero.
            int zoneCount = 0;
            int border = (ItemNode.Tag as Interface_GenerateZoneData).zoneBorder();
            zoneCount += border;
            foreach (TreeNode zoneNode in ItemNode.Nodes)
            {
                if ((zoneNode.Tag as Partition).RealPartition)
                {
                    zoneCount++; //内部分区数量
                }
                border = (zoneNode.Tag as Interface_GenerateZoneData).zoneBorder();// 外部边框数量
                zoneCount += border;
            }
            return zoneCount;
        }


        //读取节目头，
        public byte[] getJmHead(TreeNode itemNode)
        {
            // pastImage runs before the header is serialized, so the zones have been painted onto
            // the background bitmap by the time protocol_ItemData is called.
            S_Program param = (S_Program)(itemNode.Tag as LedProgram).getParam();
            pastImage(itemNode);
            return ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_ItemData(param);
        }

        //粘贴背景图到节目上
        public void pastImage(TreeNode ItemNode)
        {
            // Works on the program's bitmap in place: it clears it to black, then lets each zone
            // draw itself in tree order, so later zones paint over earlier ones. Nothing happens
            // when the program has no background bitmap.
            LedProgram program = (LedProgram)ItemNode.Tag;
            if (program.param.bkBmp != null)
            {
                using (Graphics g = Graphics.FromImage(program.param.bkBmp))
                {
                    g.FillRectangle(new SolidBrush(Color.Black), 0, 0, program.param.bkBmp.Width, program.param.bkBmp.Height);
                    foreach (TreeNode zoneNode in ItemNode.Nodes)
                    {
                        (zoneNode.Tag as Interface_GenerateZoneData).DrawToItemBmp(g);
                    }
                }
            }
        }


        //读取区域数据
        public byte[] getZone(TreeNode zoneNode)
        {
            byte[] zoneData = null;
            // Chooses the protocol call by the short runtime type name of the zone's parameter
            // object, so matching ignores namespaces. Returns null when the parameter is null or
            // its type name matches no case.
            if ((zoneNode.Tag as Interface_GenerateZoneData).getParam() != null)
            {
                string paramTypeStr = (zoneNode.Tag as Interface_GenerateZoneData).getParam().GetType().Name;
                switch (paramTypeStr)
                {
                    // A nested program parameter is serialized with the same protocol call as a
                    // program header.
                    case "S_Program": //普通节目
                        {
                            S_Program p = (S_Program)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_ItemData(p);
                            break;
                        }
                    case "S_ImgTxt":
                        {
                            S_ImgTxt rv = (S_ImgTxt)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_RichviewData(rv);
                            break;
                        }
                    case "S_Animation":
                        {
                            S_Animation a = (S_Animation)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_AnimationData(a);
                            break;
                        }
                    case "S_Time":
                        {
                            S_Time dt = (S_Time)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_DateTimeData(dt);
                            break;
                        }
                    case "S_Dial":
                        {
                            S_Dial dial = (S_Dial)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_DialData(dial);
                            break;
                        }
                    case "S_Lunar":
                        {
                            S_Lunar lu = (S_Lunar)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_CanlenderData(lu);
                            break;
                        }
                    case "S_Counting":
                        {
                            S_Counting c = (S_Counting)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_CountUpTimeData(c);
                            break;
                        }
                    case "S_CoutingDown":
                        {
                            S_CoutingDown a = (S_CoutingDown)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_CountDownTimeData(a);
                            break;
                        }
                    case "S_Humiture":
                        {
                            S_Humiture hu = (S_Humiture)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_HumitureData(hu);
                            break;
                        }
                    case "S_BackRichview":
                        {
                            S_BackRichview br = (S_BackRichview)(zoneNode.Tag as Interface_GenerateZoneData).getParam();
                            zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_BackRichviewData(br);
                            break;
                        }
                }
            }
            return zoneData;
        }

        public void WriteMainBorderData(TreeNode ItemNode, MemoryStream jmDataStream, ref int zoneAddressOffset)
        {
            // Appends the main border only when it is enabled, and advances the running absolute
            // address by its length; the caller records this border's table entry beforehand.
            byte[] zoneData = null;
            if (((Border)(ItemNode.Tag as LedProgram).BorderObj).Enabled)
            {
                S_ProgramBorder pb = (S_ProgramBorder)(ItemNode.Tag as LedProgram).BorderObj.getParam();
                zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_MainBorderData(pb);
                jmDataStream.Write(zoneData, 0, zoneData.Length);
                zoneAddressOffset = zoneAddressOffset + zoneData.Length;
            }
        }

        /// <summary>
        /// 写入分区边框数据 此时还不知道分区的数量， MemoryStream没有办法插入数据，只能传递一个stream指针进来
        /// </summary>
        /// <param name="ItemNode"></param>
        /// <param name="zoneAddress"></param>
        /// <param name="currentZoneIndex"></param>
        /// <param name="jmDataStream"></param>
        /// <param name="zoneAddressOffset"></param>
        public void WriteBorderData(TreeNode ItemNode, ref byte[] zoneAddress, ref int currentZoneIndex,
            MemoryStream jmDataStream, ref int zoneAddressOffset)
        {
            byte[] zoneData = null;
            LedProgram lp = (ItemNode.Tag as LedProgram); // 分区边框的服务器对象属于当前节目
            int addrLengthInBytes;
            if (lp.CurrentColor == ColorType.FullColor)
            {
                addrLengthInBytes = 4;
            }
            else
            {
                addrLengthInBytes = 3;
            }
            // Each child with a positive zoneBorder() gets one table slot at currentZoneIndex
            // holding its border's absolute address, and its border bytes are then appended.
            // currentZoneIndex and zoneAddressOffset carry over from the earlier zone and
            // main-border entries. The address width of 4 or 3 bytes must match the width
            // generate_getJmData used to size the table.
            foreach (TreeNode subZoneNode in ItemNode.Nodes)
            {
                if ((subZoneNode.Tag as Interface_GenerateZoneData).zoneBorder() > 0)
                {
                    Buffer.BlockCopy(AddressToBytes(zoneAddressOffset, addrLengthInBytes), 0, zoneAddress, currentZoneIndex * addrLengthInBytes, addrLengthInBytes);
                    S_PartitionBorder pb = (S_PartitionBorder)(subZoneNode.Tag as Partition).BorderObj.getParam();
                    zoneData = ((Interface_Protocol)protocolList.Items[_currTypeIndex]).protocol_ZoneBorderData(pb);
                    jmDataStream.Write(zoneData, 0, zoneData.Length);
                    zoneAddressOffset = zoneAddressOffset + zoneData.Length;
                    currentZoneIndex = currentZoneIndex + 1;
                }
            }
        }


        //获取一个item所有数据，包括item头数据，1B的区域数量，区域addr，区域数据
        public Byte[] generate_getJmData(TreeNode itemNode, int offset)
        {
            // offset is the program's absolute address in the screen image. The block is the
            // header, one count byte, the zone address table, then zone data, main border and
            // partition borders in that order.
            MemoryStream jmDataStream = new MemoryStream(); // 节目数据流
            byte[] jmDataArray; // 节目数据数组
            LedProgram lp = itemNode.Tag as LedProgram;

            int addrLengthInBytes;
            if (lp.CurrentColor == ColorType.FullColor)
            {
                addrLengthInBytes = 4;
            }
            else
            {
                addrLengthInBytes = 3;
            }

            int zoneCount = getZoneCount(itemNode);
            int zoneAddress = offset;


            jmDataArray = getJmHead(itemNode);
            jmDataStream.Write(jmDataArray, 0, jmDataArray.Length);

            // The zone count takes one byte, so only its low eight bits are stored.
            jmDataStream.WriteByte((byte)zoneCount);


            // With no zones the program is just its header and a zero count byte.
            if (zoneCount != 0)
            {
                // The length here is the header plus the count byte, which is where the address
                // table starts; it is remembered so the table can be rewritten once the addresses
                // are known.
                int currentJmOffset = (int)jmDataStream.Length; // jmHeader + 1 + offsetarrayLength
                // Example: a program at offset 8 with a 20-byte header and 2 zones of 3-byte
                // addresses puts its first zone at 8 + 6 + 20 + 1 = 35.
                zoneAddress = zoneAddress + zoneCount * addrLengthInBytes; // 区域1的绝对地址应该是：zoneCount个偏移值所占的长度+jmHeader.Length+ 1
                zoneAddress = zoneAddress + jmDataArray.Length + 1;

                byte[] zoneOffsets = new byte[zoneCount * addrLengthInBytes];// zoneCount个偏移地址
                // Zeros hold the table's place; the real values are filled into zoneOffsets as
                // each zone is written.
                jmDataStream.Write(zoneOffsets, 0, zoneOffsets.Length); // zoneOffsets  先写预留偏移值的空间

                byte[] zoneData;

                int currentZoneIndex = 0;
                for (int i = 0; i < itemNode.Nodes.Count; i++)
                {
                    // Only real partitions add zone data here; partition borders are written
                    // afterwards by WriteBorderData.
                    if ((itemNode.Nodes[i].Tag as Partition).RealPartition)
                    {
                        zoneData = getZone(itemNode.Nodes[i]);
                        Buffer.BlockCopy(AddressToBytes(zoneAddress, addrLengthInBytes), 0, zoneOffsets, currentZoneIndex * addrLengthInBytes, addrLengthInBytes);
                        jmDataStream.Write(zoneData, 0, zoneData.Length);
                        zoneAddress += zoneData.Length;
                        currentZoneIndex++;
                    }
                }

                // 写入主体边框数据
                if (((Border)(itemNode.Tag as LedProgram).BorderObj).Enabled)
                {
                    // The entry is written before WriteMainBorderData because that call advances
                    // zoneAddress past the border data.
                    Buffer.BlockCopy(AddressToBytes(zoneAddress, addrLengthInBytes), 0,
                        zoneOffsets, currentZoneIndex * addrLengthInBytes, addrLengthInBytes);// 写入主体边框偏移值

                    WriteMainBorderData(itemNode, jmDataStream, ref zoneAddress);//这将增加zoneAddress的长度

                    currentZoneIndex++;
                }

                WriteBorderData(itemNode, ref zoneOffsets, ref currentZoneIndex, jmDataStream, ref zoneAddress); //这将增加zoneAddress的长度
                // Seeks back to the start of the table and overwrites the reserved zeros; the
                // table keeps its length, so the stream length does not change.
                jmDataStream.Position = currentJmOffset; // jmHeader + 1 + offsetarrayLength
                jmDataStream.Write(zoneOffsets, 0, zoneOffsets.Length);
            }
            byte[] jmDateArray = new byte[jmDataStream.Length];
            jmDataStream.Position = 0;
            jmDataStream.Read(jmDateArray, 0, (int)jmDataStream.Length);
            jmDataStream.Dispose();
            return jmDateArray;
        }

    }
}
