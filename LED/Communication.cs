/*
 * Wraps the LED card transport behind one object: callers set the connection settings, progress
 * bar, parent control and card-info callback through write-only properties, then call a command
 * method. Each command calls Init, which builds a new serial or UDP transport from the stored
 * settings and subscribes to its completion, card-parameter and progress events, then forwards the
 * command. Results arrive through those events: State holds the last result flag, OverMsg holds
 * its text, and UI work is marshalled onto the parent control's or progress bar's thread.
 */
using System;
using System.Text;
using DevComponents.DotNetBar.Controls;
using LEDTools;
using Melrivex.Led.Communication;
using LEDTypes;
using LEDEntity;
using System.Windows.Forms;

namespace LED
{
    /// <summary>
    /// 通信模块
    /// </summary>
    class Communication
    {
        #region 变量

        //通讯状态
        public const int State_Waiting = 0; //等待中

        /// <summary>
        /// Init uses this to pick the transport: serialNum and baudRate apply to COM, and targetIp
        /// and port apply to UDP.
        /// </summary>
        private CommunicationType type;
        private string serialNum;
        private int baudRate;
        private string targetIp;
        private int port;
        /// <summary>
        /// CommProgress uses this without a null check, so it is expected to be assigned before a
        /// command reports progress.
        /// </summary>
        private ProgressBarX progressBarX1;
        private MsgType msgType;
        private string overMsg;

        private ICommunication iCommunication = null;

        /// <summary>
        /// Target of Invoke for the result message box and the card-info callback; when it is null,
        /// both are skipped.
        /// </summary>
        private Control parent;

        //读卡信息回调函数
        ReadCardInfoDelegate readCardInfoProc = null;

        #endregion

        public bool Empty
        {
            // True when no transport has been built yet or the last one was disposed.
            get { return iCommunication == null || iCommunication.Disposed; }
        }

        //通讯状态属性
        public int State { get; set; }

        public CommunicationType Type
        {
            set { type = value; }
        }

        public string SerialNum
        {
            set { serialNum = value; }
        }

        public int BaudRate
        {
            set { baudRate = value; }
        }

        public string TargetIp
        {
            set { targetIp = value; }
        }

        public int Port
        {
            set { port = value; }
        }

        public ProgressBarX ProgressBar
        {
            set { progressBarX1 = value; }
        }

        public ReadCardInfoDelegate ReadCardInfoProc
        {
            set { readCardInfoProc = value; }
        }

        public Control Parent
        {
            set { parent = value; }
        }

        public MsgType MessageType
        {
            set { msgType = value; }
        }

        public string OverMsg
        {
            get { return overMsg; }
        }

        //广播设置屏物理地址
        public void SetMac(int fj, byte[] mac)
        {
            // Init builds a new transport on every command, so property changes made since the
            // last call take effect here.
            Init();

            iCommunication.SetMac(fj, mac);
        }

        //联机在线
        public void OnlineConfig(S_Screen param)
        {
            Init();

            iCommunication.onLineConfig(param);
        }

        //初始化配置
        public void InitialConfig(S_Screen param)
        {
            Init();

            iCommunication.iniConfig(param);
        }

        //读取卡参数
        public void ReadCardConfig(int fj)
        {
            Init();

            iCommunication.readCardConfig(fj);
        }

        //校准时间
        public void AdjustTime(int fj)
        {
            Init();

            iCommunication.adjustTime(fj);
        }

        //点亮屏幕
        public void LightOnScreen(int fj)
        {
            Init();

            iCommunication.openScreen(fj);
        }

        //关闭屏幕
        public void LightOffScreen(int fj)
        {
            Init();

            iCommunication.closeScreen(fj);
        }

        //调节亮度
        public void AdustBright(int fj, int brightGrade)
        {
            Init();

            iCommunication.adustBright(fj, brightGrade);
        }

        //发送节目
        public void SendData(int fj, byte[] data)
        {
            Init();

            // The payload is set after Init, because Init replaces the instance and a value set
            // earlier would stay on the old one.
            iCommunication.data = data;
            iCommunication.send2Card(fj);
        }

        //更新卡程序
        public void UpdateCard(int fj, byte[] data)
        {
            Init();

            iCommunication.data = data;
            iCommunication.updataCard(fj);
        }

        //异常恢复
        public void ExceptionRecover()
        {
            Init();

            iCommunication.recoverIniParam();
        }

        //初始化通讯
        private void Init()
        {
            // State is reset to waiting, so a caller polling State sees a result only once an
            // event handler sets it again.
            State = State_Waiting;

            switch (type)
            {
                case CommunicationType.COM:
                    // Each new instance gets its own event subscriptions, and its port settings
                    // are copied in before any command runs.
                    iCommunication = new SerialCommunication();
                    iCommunication.comNum = serialNum;
                    iCommunication.boundRate = baudRate;

                    ((SerialCommunication)iCommunication).CommunicationOver += CommunicationOverHandle;
                    ((SerialCommunication)iCommunication).ResultCardParam += ResultCardParamHandle;
                    ((SerialCommunication)iCommunication).CommProgress += CommProgress;

                    break;
                case CommunicationType.TCP:
                    break;
                case CommunicationType.UDP:
                    iCommunication = new UdpSocketCommunication(targetIp, port);
                    ((UdpSocketCommunication)iCommunication).CommunicationOver += CommunicationOverHandle;
                    ((UdpSocketCommunication)iCommunication).ResultCardParam += ResultCardParamHandle;
                    ((UdpSocketCommunication)iCommunication).CommProgress += CommProgress;
                    break;
                default:
                    break;
            }
        }

        private void ShowMessage(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CommunicationOverHandle(int overFlag)
        {
            // The raw result flag is stored, and Tools turns it into the text kept in OverMsg.
            State = overFlag;
            overMsg = Tools.GetCommunicationResultStr(overFlag);
            if (msgType == MsgType.Msg && parent != null)
            {
                // Control.Invoke waits for the delegate to finish, so the thread raising the event
                // stays blocked until the message box is closed.
                parent.Invoke(new ShowMessageDelegate(ShowMessage), overMsg, Tools.GetSoftName());
            }
        }

        private void ResultCardParamHandle(int overFlag, string cardParam)
        {
            byte[] param = null;
            // Only flag 4097 produces a payload: the string is encoded as UTF-16 big-endian, so
            // "AB" becomes 00 41 00 42. Any other flag passes null to the callback.
            switch (overFlag)
            {
                case 4097:
                    param = System.Text.Encoding.BigEndianUnicode.GetBytes(cardParam);
                    break;
                default:
                    break;
            }

            if (readCardInfoProc != null&&parent!=null)
            {
                parent.Invoke(readCardInfoProc, param);
            }
            // State is set only after the callback returns, so a poller sees completion after the
            // card data has been handled.
            State = overFlag;
        }

        //进度条进度改变事件
        private void CommProgress(int n)
        {
            // On the UI thread the value is set directly; from any other thread it is marshalled
            // through Invoke.
            if (progressBarX1.InvokeRequired == false)
            {
                SetProgress(n);
                return;
            }
            progressBarX1.Invoke(new ProgressSafe(SetProgress), n);
        }

        //设置进度显示函数
        private void SetProgress(int n)
        {
            progressBarX1.Value = n;
        }
    }
}
