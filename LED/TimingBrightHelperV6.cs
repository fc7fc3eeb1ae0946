/*
 * Writes the screen's four timed-brightness entries to the device: it reads and checks the wifi
 * user and password first, then sends data packed from the screen's timing properties. Each step
 * subscribes a Form1.CF completion handler that removes itself, and static fields carry the screen
 * and callbacks between steps. Sending stays true until OnFinished, which closes communication and
 * re-enables buttons unless the result was Stop.
 */
using System;
using System.Windows.Forms;

using LEDEntity;

namespace LED
{
    static class TimingBrightHelperV6
    {
        /// <summary>
        /// Overwritten by each TimingBright call and read by the handlers of that run.
        /// </summary>
        private static LedScreen screen;
        private static Control ctrl;
        private static Action<bool> enableBtnProc;

        private static bool sending = false;
        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        /// <summary>
        /// Returns at once; the write only starts after the password check succeeds.
        /// </summary>
        public static void TimingBright(LedScreen screen, Control ctrl, Action<bool> enableBtnProc)
        {
            TimingBrightHelperV6.screen = screen;
            TimingBrightHelperV6.ctrl = ctrl;
            TimingBrightHelperV6.enableBtnProc = enableBtnProc;

            Sending = true;
            ReadUserPsw();
        }

        private static void ReadUserPsw()
        {
            Form1.CF.ReadWifiUserPswCompleted += CF_ReadWifiUserPswCompleted;
            Form1.CF.ReadWifiUserPsw(screen.Fj);
        }

        /// <summary>
        /// Control.Invoke runs enableBtnProc on ctrl's UI thread; the connection is closed even
        /// when updateUI is false.
        /// </summary>
        private static void OnFinished(bool updateUI)
        {
            Sending = false;
            if (updateUI) ctrl.Invoke(new Action<bool>(enableBtnProc), true);
            string msg;
            MainTools.CloseCommunication(screen, out msg);
        }

        private static void TimingBright()
        {
            Form1.CF.TimingBrightCompleted += CF_TimingBrightCompleted;
            // The screen's values are read here, after the password check, not when TimingBright
            // was called.
            Form1.CF.TimingBright(screen.Fj, VELREVEL.CmdV6.CmdHelperV6.GetTimingBrightData(screen.TimingBrightEnabled1, screen.TimingBrightEnabled2, screen.TimingBrightEnabled3, screen.TimingBrightEnabled4,
                screen.TimingBrightStart1, screen.TimingBrightLevel1, screen.TimingBrightStart2, screen.TimingBrightLevel2, screen.TimingBrightStart3, screen.TimingBrightLevel3, screen.TimingBrightStart4, screen.TimingBrightLevel4));
        }

        private static void CF_TimingBrightCompleted(VELREVEL.Common.LedCommunicationResultArgs obj)
        {
            Form1.CF.TimingBrightCompleted -= CF_TimingBrightCompleted;

            bool flag = true;

            // There is no OK case, so a successful write also reaches default and shows
            // ResultData.Text.
            switch (obj.Result)
            {
                case VELREVEL.Common.LedCommunicationResult.Stop:
                    flag = false;
                    break;
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), obj.ResultData.Text);
                    break;
            }

            OnFinished(flag);
        }

        private static void CF_ReadWifiUserPswCompleted(VELREVEL.Common.LedCommunicationResultArgs obj)
        {
            Form1.CF.ReadWifiUserPswCompleted -= CF_ReadWifiUserPswCompleted;

            // Cleared only for Stop, which leaves the buttons disabled.
            bool flag = true;

            switch (obj.Result)
            {
                case VELREVEL.Common.LedCommunicationResult.OK:
                    // An OK reply still needs credentials matching the screen before anything is
                    // written.
                    if (!MainTools.CheckWifiUserPswValid(screen, obj.ResultData.Data))
                    {
                        ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("InvalidUserPsw"));
                    }
                    else
                    {
                        TimingBright();
                        // Returning skips OnFinished and keeps the connection open;
                        // CF_TimingBrightCompleted finishes the run after the write.
                        return;  //此处不能用break。
                    }
                    break;
                case VELREVEL.Common.LedCommunicationResult.Stop:
                    flag = false;
                    break;
                default:
                    ctrl.Invoke(new Action<string>(MainTools.ShowMessage), "读用户密码：" + obj.ResultData.Text);
                    break;
            }

            OnFinished(flag);
        }
    }
}
