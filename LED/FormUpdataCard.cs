/*
 * Sends a user-chosen .bin file to the card of a LedScreen and shows the progress. The update
 * button reads the file, pads it to a whole number of 1024-byte blocks, opens communication for
 * the screen, subscribes to the CommonCardFunctions events and starts CommonUpdate. The progress
 * handlers marshal onto the UI thread through Invoke. The completion handler unsubscribes, clears
 * the sending flag, reports the result and re-enables the button. The form refuses to close while
 * a send is running. UpdateHelperV6 keeps static state for a similar flow through Form1.CF: it
 * checks Wi-Fi credentials first when needed and closes communication when it finishes.
 */
using System;
using System.Windows.Forms;
using LEDTools;
using LEDTypes;
using LEDEntity;
using VELREVEL.Communication;
using VELREVEL.Common;
using System.IO;
using QuaraTro;
using VELREVEL.CardFunctions;

namespace LED
{
    public partial class Frm_UpdataCard : Form, ILanguage
    {
        LedScreen screen = null;
        /// <summary>
        /// True from the start of CommonUpdate until its completion event. While it is true,
        /// FormClosing cancels closing.
        /// </summary>
        bool sending = false;
        /// <summary>
        /// Read by CF_PackageSendFinished; while true, progress updates are skipped.
        /// </summary>
        bool canceled = false;

        public Frm_UpdataCard(LedScreen screen)
        {
            // The controls must exist before ApplyResource can apply resources to them.
            InitializeComponent();
            ResourceHelper.ApplyResource(this);
            this.screen = screen;

            LoadScreenInfo();
            // Resets the value of 10 set by the designer.
            progressBarX1.Value = 0;
        }

        public void ChangeLanguage()
        {
        }

        #region 零散函数
        private void Frm_UpdataCard_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only fills the path box; the update button checks that the file exists.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Bin Files(*.bin)|*.bin";
            if (DialogResult.OK == ofd.ShowDialog())
            {
                textBoxX1.Text = ofd.FileName;
            }
        }
        #endregion

        #region 控制
        private void buttonXUpdate_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textBoxX1.Text))
            {
                MessageBox.Show(Form1.GetXmlString("UpdateFilePathInvalid"), Tools.GetSoftName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            byte[] data = null;
            int len;
            using (Stream fs = new FileStream(textBoxX1.Text, FileMode.Open, FileAccess.Read))
            {
                // Rounds the length up to a multiple of 1024. For example, 2500 bytes gives
                // (2500+1023)/1024 = 3 blocks, or 3072 bytes, and the 572 trailing bytes become
                // 0xFF. A length that is already a multiple stays the same.
                len = (int)fs.Length;
                if (fs.Length % 1024 != 0)
                    len = ((len + 1023) / 1024) * 1024;

                data = new byte[len];
                fs.Read(data, 0, (int)fs.Length);

                for (int i = (int)fs.Length; i < len; i++)
                {
                    data[i] = 0xff;
                }
            }

            string errStr;
            CommunicationBase cb;
            // On failure the error is shown and sending stays false, so the button remains
            // enabled.
            if (MainTools.InitCommunication(screen, out errStr, out cb))
            {
                CardVersionHelper.SetCommunication(cb);
                // The handlers are attached on each start and detached only in the completion
                // handler, so the completion event must fire before another start to avoid
                // duplicate handlers.
                CommonCardFunctions.CommonUpdateComplete += new Action<CommonWriteDataCompleteArgs>(CommonCardFunctions_CommonUpdateComplete);
                CommonCardFunctions.TotalPackgeCountChange += new Action<int>(CommonCardFunctions_TotalPackgeCountChange);
                CommonCardFunctions.PackageSent += new Action<int>(CommonCardFunctions_PackageSent);
                // Set before CommonUpdate so the form cannot close while the send is running.
                sending = true;
                CommonCardFunctions.CommonUpdate(screen.Fj, data);
                
                // Only the update button is disabled; the open button stays usable.
                EnableBtn(false);
            }
            else
            {
                MessageBox.Show(errStr);
                return;
            }
        }

        /// <summary>
        /// Invoke runs the change on the form's thread, so this works when the event is raised from
        /// a worker thread. Nothing happens while the form is hidden.
        /// </summary>
        private void CommonCardFunctions_PackageSent(int obj)
        {
            if (this.Visible)
            {
                this.Invoke(new System.Action(() => { progressBarX1.Value = obj; }));
            }
        }

        private void CommonCardFunctions_TotalPackgeCountChange(int obj)
        {
            if (this.Visible)
            {
                this.Invoke(new System.Action(() => { progressBarX1.Maximum = obj; }));
            }
        }

        /// <summary>
        /// Detaches all three handlers first, then picks the message. If the version read failed,
        /// the version error message is shown. Otherwise the write result text is shown, replaced
        /// by the finished string on Success.
        /// </summary>
        private void CommonCardFunctions_CommonUpdateComplete(CommonWriteDataCompleteArgs obj)
        {
            CommonCardFunctions.CommonUpdateComplete -= new Action<CommonWriteDataCompleteArgs>(CommonCardFunctions_CommonUpdateComplete);
            CommonCardFunctions.TotalPackgeCountChange -= new Action<int>(CommonCardFunctions_TotalPackgeCountChange);
            CommonCardFunctions.PackageSent -= new Action<int>(CommonCardFunctions_PackageSent);
            sending = false;
            var result = obj.ReadVersionErrorMsg;
            if (obj.ReadVersionResult)
            {
                result = obj.WriteDataResult.ResultData.Text;
                if (obj.WriteDataResult.Result == LedCommunicationResult.Success)
                {
                    result = Form1.GetXmlString("UpdateFileSendFinished");
                }
            }
            // When the form is hidden, no message is shown and the button stays disabled, although
            // sending is still cleared.
            if (this.Visible)
            {
                this.Invoke(new System.Action(() =>
                {
                    MessageBox.Show(result);
                    EnableBtn(true);
                }));
            }
        }

        private void EnableBtn(bool enable)
        {
            buttonXUpdate.Enabled = enable;
        }

        /// <summary>
        /// Resets the position to zero before applying the new maximum.
        /// </summary>
        private void SetProgressMax(int max)
        {
            progressBarX1.Value = 0;
            progressBarX1.Maximum = max;
        }

        /// <summary>
        /// V5 passes the package number as is, while V6 adds one (package 0 shows as 1). Any other
        /// version leaves the bar unchanged.
        /// </summary>
        private void CF_PackageSendFinished(int obj)
        {
            if (!canceled)
            {
                switch (Form1.CF.Version)
                {
                    case CardVersion.V5:

                        this.Invoke(new Action<int>(SetProgressPos), obj);
                        break;
                    case CardVersion.V6:
                        this.Invoke(new Action<int>(SetProgressPos), obj + 1);
                        break;
                    default:
                        break;
                }
            }
        }

        private void SetProgressPos(int packageNum)
        {
            System.Diagnostics.Trace.WriteLine(packageNum + "/" + progressBarX1.Maximum);
            progressBarX1.Value = packageNum;
        }

        #region 卡1.0-卡2.0
        /// <summary>
        /// A timeout shows nothing and leaves the buttons as they are. Any other result shows the
        /// message on the calling thread, then disables both buttons on the form's thread.
        /// </summary>
        private void CF_UpdateCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.UpdateCompleted -= new Action<LedCommunicationResultArgs>(CF_UpdateCompleted);
            sending = false;
            switch (obj.Result)
            {
                case LedCommunicationResult.Timeout:
                    break;
                default:
                    MessageBox.Show(obj.Result + obj.ResultData.Text);
                    this.Invoke(new System.Action(EnabledBtn));
                    break;
            }
        }
        /// <summary>
        /// Despite its name, this overload disables both buttons; the bool overload sets both to
        /// the given flag.
        /// </summary>
        private void EnabledBtn()
        {
            buttonXUpdate.Enabled = false;
            buttonXOpen.Enabled = false;
        }
        private void EnabledBtn(bool flag)
        {
            buttonXUpdate.Enabled = flag;
            buttonXOpen.Enabled = flag;
        }
        #endregion
        #endregion

        #region 显示
        private void LoadScreenInfo()
        {

        }
        #endregion


        /// <summary>
        /// Cancels closing and tells the user to wait while a CommonUpdate send is in flight.
        /// </summary>
        private void Frm_UpdataCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sending)
            {
                MessageBox.Show(Form1.GetXmlString("WaitForComm"));
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Static fields hold one update at a time; each call to Update overwrites the screen, control,
    /// callbacks and data of the previous one.
    /// </summary>
    static class UpdateHelperV6
    {
        static LedScreen screen = null;
        static Control ctrl;
        static Action<bool> enableBtnProc;
        static Action<int> setProgressMax;
        static Action<int> setProgressPos;
        static byte[] data;

        static bool sending = false;
        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        /// <summary>
        /// Sending is set before any communication starts. Wi-Fi screens first read and check the
        /// user credentials; others go straight to the update.
        /// </summary>
        public static void Update(LedScreen screen, Control ctrl, Action<bool> enableBtnProc, Action<int> setProgressMax, Action<int> setProgressPos, byte[] data)
        {
            UpdateHelperV6.screen = screen;
            UpdateHelperV6.ctrl = ctrl;
            UpdateHelperV6.enableBtnProc = enableBtnProc;
            UpdateHelperV6.setProgressMax = setProgressMax;
            UpdateHelperV6.setProgressPos = setProgressPos;
            UpdateHelperV6.data = data;
            Sending = true;
            if (screen.Wifi)
            {
                ReadUserPsw();
            }
            else
            {
                Update();
            }
        }

        private static void ReadUserPsw()
        {
            Form1.CF.ReadWifiUserPswCompleted += new Action<LedCommunicationResultArgs>(CF_ReadWifiUserPswCompleted);
            Form1.CF.ReadWifiUserPsw(screen.Fj);
        }

        /// <summary>
        /// A timeout ends quietly without re-enabling the buttons. Valid credentials start the
        /// update and return without finishing. Invalid credentials or other errors show a message
        /// and then finish with the buttons re-enabled.
        /// </summary>
        static void CF_ReadWifiUserPswCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.ReadWifiUserPswCompleted -= new Action<LedCommunicationResultArgs>(CF_ReadWifiUserPswCompleted);
            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Timeout:
                    updateUI = false;
                    break;
                case LedCommunicationResult.Success:
                    if (!MainTools.CheckWifiUserPswValid(screen, obj.ResultData.Data))
                    {
                        ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("InvalidUserPsw"));
                    }
                    else
                    {
                        Update();
                        return;
                    }
                    break;
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("ReadUserPsw") + obj.ResultData.Text);
                    break;
            }
            OnFinished(updateUI);
        }

        /// <summary>
        /// The handlers are attached before CF.Update starts. PackageCount is read after the call
        /// and pushed to setProgressMax on the control's thread.
        /// </summary>
        private static void Update()
        {
            Form1.CF.UpdateCompleted += new Action<LedCommunicationResultArgs>(CF_UpdateCompleted);
            Form1.CF.PackageSendFinished += new Action<int>(CF_PackageSendFinished);
            Form1.CF.Update(screen.Fj, data);
            ctrl.Invoke(new Action<int>(setProgressMax), Form1.CF.PackageCount);
        }

        /// <summary>
        /// Adds one to the package number before showing it.
        /// </summary>
        static void CF_PackageSendFinished(int obj)
        {
            ctrl.Invoke(new Action<int>(setProgressPos), obj + 1);
        }

        /// <summary>
        /// A timeout shows no message and leaves the buttons disabled; any other result shows its
        /// text.
        /// </summary>
        static void CF_UpdateCompleted(LedCommunicationResultArgs obj)
        {
            Form1.CF.UpdateCompleted -= new Action<LedCommunicationResultArgs>(CF_UpdateCompleted);
            bool updateUI = true;
            switch (obj.Result)
            {
                case LedCommunicationResult.Timeout:
                    updateUI = false;
                    break;
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                    break;
            }
            OnFinished(updateUI);
        }

        /// <summary>
        /// Always clears Sending and closes communication, whatever the result. The buttons are
        /// re-enabled only when updateUI is true.
        /// </summary>
        private static void OnFinished(bool updateUI)
        {
            Sending = false;
            if (updateUI)
            {
                ctrl.Invoke(new Action<bool>(enableBtnProc), true);
            }

            string err;
            MainTools.CloseCommunication(screen, out err);
        }

    }
}
