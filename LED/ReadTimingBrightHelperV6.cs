/*
 * Reads the timed-brightness settings from a screen in two asynchronous steps: it reads and checks
 * the wifi user and password first, and only then reads the timing-bright data. Each step
 * subscribes a Form1.CF completion handler that removes itself when it runs. Static fields hold
 * the screen, control and callbacks of the run in progress, so starting a second run before the
 * first ends replaces them for both. A successful read copies four timing slots into the screen
 * and refreshes the UI through screenToUIProc.
 */
using System;
using System.Windows.Forms;

using LEDEntity;

namespace LED
{
    static class ReadTimingBrightHelperV6
    {
        /// <summary>
        /// Set by ReadTimingPower and read later by the completion handlers, which get no other
        /// reference to the screen or UI.
        /// </summary>
        private static LedScreen screen;
        private static Control ctrl;
        private static Action<bool> enableBtnProc;
        private static VELREVEL.Common.Action screenToUIProc;

        /// <summary>
        /// True from ReadTimingPower until OnFinished, so callers can tell a read is still running.
        /// </summary>
        private static bool sending = false;
        public static bool Sending
        {
            get { return sending; }
            private set { sending = value; }
        }

        /// <summary>
        /// Returns at once after sending the password read; the outcome arrives through the event
        /// handlers.
        /// </summary>
        public static void ReadTimingPower(LedScreen screen, Control ctrl, Action<bool> enableBtnProc, VELREVEL.Common.Action screenToUIProc)
        {
            ReadTimingBrightHelperV6.screen = screen;
            ReadTimingBrightHelperV6.ctrl = ctrl;
            ReadTimingBrightHelperV6.enableBtnProc = enableBtnProc;
            ReadTimingBrightHelperV6.screenToUIProc = screenToUIProc;

            Sending = true;
            ReadUserPsw();
        }

        private static void ReadTimingBrihgt()
        {
            // Subscribing before sending ensures the completion is not missed; the handler
            // unsubscribes itself so repeated runs do not stack handlers.
            Form1.CF.ReadTimingBrightCompleted += CF_ReadTimingBrightCompleted;
            Form1.CF.ReadTimingBright(screen.Fj);
        }

        private static void ReadUserPsw()
        {
            Form1.CF.ReadWifiUserPswCompleted += CF_ReadWifiUserPswCompleted;
            Form1.CF.ReadWifiUserPsw(screen.Fj);
        }

        /// <summary>
        /// Ends a run: Control.Invoke marshals enableBtnProc onto ctrl's UI thread, and the
        /// connection is closed whether or not buttons are re-enabled.
        /// </summary>
        private static void OnFinished(bool updateUI)
        {
            Sending = false;
            if (updateUI) ctrl.Invoke(new Action<bool>(enableBtnProc), true);
            string msg;
            MainTools.CloseCommunication(screen, out msg);
        }

        private static void CF_ReadTimingBrightCompleted(VELREVEL.Common.LedCommunicationResultArgs obj)
        {
            // Removed first so the next run's completion does not reach this handler twice.
            Form1.CF.ReadTimingBrightCompleted -= CF_ReadTimingBrightCompleted;

            // Cleared only for Stop, which then skips enableBtnProc in OnFinished.
            bool flag = true;

            switch (obj.Result)
            {
                case VELREVEL.Common.LedCommunicationResult.OK:
                    try
                    {
                        bool enabled1, enabled2, enabled3, enabled4;
                        DateTime start1, start2, start3, start4;
                        int level1, level2, level3, level4;

                        // Splits the raw data into four slots of enabled flag, start time and
                        // level; a decoding error lands in the catch below.
                        VELREVEL.CmdV6.CmdHelperV6.FromTimingBrightData(obj.ResultData.Data, out enabled1, out enabled2, out enabled3, out enabled4,
                        out start1, out level1, out start2, out level2, out start3, out level3, out start4, out level4);

                        screen.TimingBrightEnabled1 = enabled1;
                        screen.TimingBrightEnabled2 = enabled2;
                        screen.TimingBrightEnabled3 = enabled3;
                        screen.TimingBrightEnabled4 = enabled4;

                        screen.TimingBrightStart1 = start1;
                        screen.TimingBrightLevel1 = level1;
                        screen.TimingBrightStart2 = start2;
                        screen.TimingBrightLevel2 = level2;
                        screen.TimingBrightStart3 = start3;
                        screen.TimingBrightLevel3 = level3;
                        screen.TimingBrightStart4 = start4;
                        screen.TimingBrightLevel4 = level4;
                    }
                    catch (Exception ex)
                    {
                        // On failure the message includes the stack trace, buttons are re-enabled
                        // and screenToUIProc is skipped.
                        ctrl.Invoke(new Action<string>(MainTools.ShowMessage), "接收定时开关机参数时发生了如下异常:\n\n" + ex.Message + "\n\n以下为StackTrace:\n\n" + ex.StackTrace);
                        OnFinished(flag);
                        return;
                    }

                    // Runs only after all twelve values are stored on the screen.
                    ctrl.Invoke(new VELREVEL.Common.Action(screenToUIProc));
                    break;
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

            bool flag = true;

            switch (obj.Result)
            {
                case VELREVEL.Common.LedCommunicationResult.OK:
                    // An OK result means a reply arrived; the credentials must still match the
                    // screen.
                    if (!MainTools.CheckWifiUserPswValid(screen, obj.ResultData.Data))
                    {
                        ctrl.Invoke(new Action<string>(MainTools.ShowMessage), Form1.GetXmlString("InvalidUserPsw"));
                    }
                    else
                    {
                        ReadTimingBrihgt();
                        // Returning skips OnFinished, so Sending stays true and the connection
                        // stays open for the timing read, whose handler finishes the run.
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
