/*
 * Helper routines for the LED editor: building screen tree nodes, opening and closing a screen's
 * communication channel, checking card capabilities and passwords, and keeping a partition's
 * position and size boxes in step with its preview control. A successful InitCommunication stores
 * the opened channel in a static field, and CloseCommunication later closes that channel. The card
 * queries need cardMgr to be assigned first. The four partition handlers read the typed value and
 * clamp it inside the program's display minus its border. They then move or resize the preview
 * control by that value times the zoom's cell width and write the clamped value back.
 */
using System;
using System.Windows.Forms;
using LEDEntity;
using LEDTypes;
using LEDTools;
using LED;

namespace LED
{
    static class MainTools
    {
        /// <summary>
        /// Must be assigned before IsNetWorkCard or GetCfgV5Len is called, because both read it
        /// directly.
        /// </summary>
        public static CardManager cardMgr;

        public static string GetSoftName()
        {
            // Reads the WLPCaption child of the first MessageLabel element found in the loaded
            // language document.
            return Tools.xmlLang.SelectSingleNode("descendant::"+XmlNodeText.MessageLabel)["WLPCaption"].InnerText;
        }

        /// <summary>
        /// 按屏幕颜色类型设置颜色按钮的可选颜色；全彩或有灰度时可用颜色对话框选任意颜色，withBlack 时可选黑色
        /// </summary>
        public static void SetColorMode(LED.UI.Ctrls.ColorButton btn, VELREVEL.Common.ColorType clrType, bool hasGray, bool withBlack)
        {
            // The second argument enables free colour picking, which grey-level screens and
            // full-colour screens both get in addition to the list from ColorComboBox.GetColors.
            btn.SetColors(ColorComboBox.GetColors(clrType, withBlack), hasGray || clrType == VELREVEL.Common.ColorType.FullColor);
        }

        /// <summary>
        /// 增加已经存在的电脑屏节点
        /// </summary>
        /// <param name="screenObj"></param>
        /// <param name="tree"></param>
        public static TreeNode AddExistScreen(LedScreen screenObj, TreeView tree)
        {
            // The node is added with empty text, and both directions of the node and screen link
            // are set before ChangeLanguage runs.
            TreeNode screenTreeNode=tree.Nodes.Add("");
            screenTreeNode.Tag = screenObj;
            screenObj.Node = screenTreeNode;
            screenObj.ChangeLanguage();
            return screenTreeNode;
        }

        /// <summary>
        /// 加入一个新的屏
        /// </summary>
        /// <param name="project"></param>
        /// <param name="cardInfo"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static TreeNode AddScreen(Project project, S_LimitCard cardInfo, TreeView tree)
        {
            // The number taken here is marked used on the project below, before the screen is
            // registered for the project's delete handling.
            int extensionNum = project.GetNextItemNum();
            TreeNode screenTreeNode = tree.Nodes.Add("");
            LedScreen screenObj = new LedScreen(screenTreeNode);
            screenObj.LimitInfo = cardInfo;
            screenObj.uiParam.width = screenObj.DefaultWidth;
            screenObj.uiParam.height = screenObj.DefaultHeight;
            screenObj.uiParam.extensionNum = extensionNum;
            project.MakeNumUsed(extensionNum);
            project.AddScreenDeleteEvent(screenObj);
            screenTreeNode.Tag = screenObj;
            screenTreeNode.Text = screenObj.Text;
            return screenTreeNode;
        }

        /// <summary>
        /// 当前打开的通讯，由CloseCommunication关闭
        /// </summary>
        private static VELREVEL.Communication.CommunicationBase communication;

        /// <summary>
        /// 按屏幕的通讯方式打开通讯：串口屏用其串口，网络屏发往其IP和端口（自动模式发往默认目标地址）
        /// </summary>
        public static bool InitCommunication(LedScreen screen, out string error, out VELREVEL.Communication.CommunicationBase comm)
        {
            if (screen.uiParam.communication == CommunicationType.SerialPort)
            {
                comm = new VELREVEL.Communication.SerialCommunication();
                comm.Port = screen.uiParam.comPort;
            }
            else
            {
                VELREVEL.Communication.UdpCommunication udp = new VELREVEL.Communication.UdpCommunication();
                // AUTO mode ignores currentIP and sends to the default target address.
                // IPAddress.Parse throws on a malformed address and Convert.ToInt32 throws on a
                // non-numeric port, both before any connection is tried.
                string ip = screen.uiParam.netType == LedScreen.Netmode.AUTO ? LEDTypes.Consts.DefaultTargetIp : screen.uiParam.currentIP;
                udp.RemoteEP = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ip), Convert.ToInt32(screen.uiParam.currentPort));
                comm = udp;
            }
            // If Connect fails, the out value is cleared and the static field keeps whatever
            // channel it held before.
            if (!comm.Connect(out error))
            {
                comm = null;
                return false;
            }
            // The channel is stored so CloseCommunication can close it. A later successful call
            // replaces this reference without closing the earlier channel.
            communication = comm;
            return true;
        }

        /// <summary>
        /// 打开通讯并交给Form1.CF
        /// </summary>
        public static bool InitCommunication(LedScreen screen, out string error)
        {
            VELREVEL.Communication.CommunicationBase comm;
            // On failure Form1.CF is left untouched and the error text is passed back.
            if (!InitCommunication(screen, out error, out comm))
            {
                return false;
            }
            Form1.CF.SetCommunication(comm);
            return true;
        }

        /// <summary>
        /// 关闭InitCommunication打开的通讯
        /// </summary>
        public static void CloseCommunication(LedScreen screen, out string error)
        {
            // error is always null and the screen argument is not used. Only the channel recorded
            // by InitCommunication is closed, and clearing the field makes a repeated call do
            // nothing.
            error = null;
            if (communication != null)
            {
                communication.Close();
                communication = null;
            }
        }

        public static void ShowMessage(string msg)
        {
            MessageBox.Show(msg, Tools.GetSoftName());
        }

        /// <summary>
        /// 控制卡读回的用户密码与屏幕设定的用户密码一致（读回的字段按 BITools.GetWifiData 以0补足8字节）
        /// </summary>
        public static bool CheckWifiUserPswValid(LedScreen screen, byte[] data)
        {
            // Trailing NUL padding is trimmed first, so the bytes "abc" followed by five zeros
            // match a UserPsw of "abc". A null UserPsw is compared as the empty string.
            return VELREVEL.Common.BITools.GetWifiStr(data).TrimEnd('\0') == (screen.UserPsw ?? "");
        }

        /// <summary>
        /// 字体原来指定的名称（系统替换字体前的名称）
        /// </summary>
        public static string GetOrginFontName(System.Drawing.Font font)
        {
            // When OriginalFontName is null or empty, the font's actual Name is returned instead.
            return string.IsNullOrEmpty(font.OriginalFontName) ? font.Name : font.OriginalFontName;
        }

        /// <summary>
        /// 卡号对应的控制卡支持网口通讯
        /// </summary>
        public static bool IsNetWorkCard(string cardNo)
        {
            // Cards of all four colour types are searched. The first card whose No equals cardNo
            // decides the result, and a number with no match gives false.
            foreach (S_LimitCard card in cardMgr.GetCardList(new ColorType[] { ColorType.SingleColor, ColorType.DoubleColor, ColorType.FullColor, ColorType.Gray256 }))
            {
                if (card.No == cardNo)
                {
                    return card.udpComm;
                }
            }
            return false;
        }

        /// <summary>
        /// V5卡配置数据长度：网口卡较长
        /// </summary>
        public static int GetCfgV5Len(string cardNo)
        {
            return IsNetWorkCard(cardNo) ? VELREVEL.CmdV5.CmdHelperV5.NetworkCfgV5Len : VELREVEL.CmdV5.CmdHelperV5.NormalCfgV5Len;
        }

        /// <summary>
        /// 设置TCPUDP通讯的目的IP地址
        /// </summary>
        /// <param name="comm"></param>
        /// <param name="uiPm"></param>
        public static void SetCommunicationIpInfo(NewCommunication comm, LedScreen.UIParam uiPm)
        {
            // Only TCPUDP screens are changed; for any other communication type, comm keeps its
            // current endpoints.
            if (uiPm.communication == CommunicationType.TCPUDP)
            {
                if (uiPm.netType == LedScreen.Netmode.AUTO)//自动
                {
                    // Both modes bind locally to any address on port 5001 and send to currentPort.
                    // They differ only in the destination address.
                    comm.LocalIP = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 5001);
                    comm.DestIP = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(LEDTypes.Consts.DefaultTargetIp), Convert.ToInt32(uiPm.currentPort));
                }
                else
                {
                    comm.LocalIP = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 5001);
                    comm.DestIP = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(uiPm.currentIP), Convert.ToInt32(uiPm.currentPort));
                }
            }
        }

        /// <summary>
        /// 根据文本框中的X坐标,修改分区的X坐标
        /// </summary>
        /// <param name="partitionDisplayCtrl"></param>
        /// <param name="programObj"></param>
        /// <param name="xCtrl"></param>
        public static void PartitionXTextChanged(Control partitionDisplayCtrl, LedProgram programObj,
            NumericUpDown xCtrl)
        {
            // This is the largest X that keeps the partition inside: program width minus partition
            // width minus the border, with both widths converted by GetActualSize. For example,
            // 128, 64 and a border of 2 give 62.
            int tmpMax = Tools.GetActualSize(programObj.DisplayCtrl.Width, programObj.ZoomNum) - Tools.GetActualSize(partitionDisplayCtrl.Width, programObj.ZoomNum) - programObj.BorderObj.BorderHeight;
            int tmp;
            try
            {
                tmp = Convert.ToInt32(xCtrl.Text);
            }
            catch
            {
                // Unparsable text falls back to the border width, which is the smallest allowed X.
                tmp = programObj.BorderObj.BorderHeight;
            }
            if (tmp > tmpMax)
                tmp = tmpMax;
            // The lower bound is applied last, so when the partition is too wide for any valid X
            // the result is the border value.
            if (tmp < programObj.BorderObj.BorderHeight)
                tmp = programObj.BorderObj.BorderHeight;
            // The preview position is the clamped value times the zoom's cell width. Writing it
            // back replaces the typed text with the clamped value.
            partitionDisplayCtrl.Left = tmp * Tools.ZoomNumToCellWidth(programObj.ZoomNum);
            xCtrl.Text = tmp.ToString();
            xCtrl.Value = tmp;
        }

        /// <summary>
        /// 根据文本框中的Y坐标,修改分区的Y坐标
        /// </summary>
        /// <param name="partitionDisplayCtrl"></param>
        /// <param name="programObj"></param>
        /// <param name="yCtrl"></param>
        public static void PartitionYTextChanged(Control partitionDisplayCtrl, LedProgram programObj,
            NumericUpDown yCtrl)
        {
            // This mirrors the X handler using heights: the largest Y is program height minus
            // partition height minus the border.
            int tmpMax = Tools.GetActualSize(programObj.DisplayCtrl.Height, programObj.ZoomNum) - Tools.GetActualSize(partitionDisplayCtrl.Height, programObj.ZoomNum) - programObj.BorderObj.BorderHeight;
            int tmp;
            try
            {
                tmp = Convert.ToInt32(yCtrl.Text);
            }
            catch
            {
                tmp = programObj.BorderObj.BorderHeight;
            }

            if (tmp > tmpMax)
                tmp = tmpMax;
            if (tmp < programObj.BorderObj.BorderHeight)
                tmp = programObj.BorderObj.BorderHeight;
            partitionDisplayCtrl.Top = tmp * Tools.ZoomNumToCellWidth(programObj.ZoomNum);
            yCtrl.Text = tmp.ToString();
            yCtrl.Value = tmp;
        }

        /// <summary>
        /// 根据文本框中的宽度,修改分区宽度
        /// </summary>
        /// <param name="partitionDisplayCtrl"></param>
        /// <param name="programObj"></param>
        /// <param name="widthCtrl"></param>
        /// <param name="curX"></param>
        public static void PartitionWidthTextChanged(Control partitionDisplayCtrl, LedProgram programObj,
            NumericUpDown widthCtrl, int curX)
        {
            // This is the right-edge limit: program width minus the current X minus the border, so
            // 128, 100 and 2 give 26.
            int tmpMax = Tools.GetActualSize(programObj.DisplayCtrl.Width, programObj.ZoomNum) - curX - programObj.BorderObj.BorderHeight;
            int tmp;
            try
            {
                tmp = Convert.ToInt32(widthCtrl.Text);
            }
            catch
            {
                // Unparsable text falls back to the 16-unit minimum.
                tmp = 16;
            }
            if (tmp > tmpMax)
                tmp = tmpMax;
            // The text is captured before the 16-unit minimum is applied. With tmpMax at 10, the
            // box shows 10 while the preview is drawn 16 units wide.
            string strTemp = tmp.ToString();
            if (tmp < 16)
                tmp = 16;
            partitionDisplayCtrl.Width = tmp * Tools.ZoomNumToCellWidth(programObj.ZoomNum);
            widthCtrl.Text = strTemp;
            widthCtrl.Value = Convert.ToInt32(strTemp);
        }

        /// <summary>
        /// 根据文本框中的高度,修改分区高度
        /// </summary>
        /// <param name="partitionDisplayCtrl"></param>
        /// <param name="programObj"></param>
        /// <param name="heightCtrl"></param>
        /// <param name="curY"></param>
        public static void PartitionHeightTextChanged(Control partitionDisplayCtrl, LedProgram programObj,
            NumericUpDown heightCtrl, int curY)
        {
            // This is the bottom-edge limit from program height, curY and the border, mirroring
            // the width handler including its 16-unit preview minimum.
            int tmpMax = Tools.GetActualSize(programObj.DisplayCtrl.Height, programObj.ZoomNum) - curY - programObj.BorderObj.BorderHeight;
            int tmp;
            try
            {
                tmp = Convert.ToInt32(heightCtrl.Text);
            }
            catch
            {
                tmp = 16;
            }
            if (tmp > tmpMax)
                tmp = tmpMax;
            string strPmTemp = tmp.ToString();
            if (tmp < 16)
                tmp = 16;

            partitionDisplayCtrl.Height = tmp * Tools.ZoomNumToCellWidth(programObj.ZoomNum);
            heightCtrl.Text = strPmTemp;
            heightCtrl.Value = Convert.ToInt32(strPmTemp);
        }
    }
}
