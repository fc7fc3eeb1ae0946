/*
 * Bundles three caller-supplied auto-reset events with a counter and a flag, so a manager thread
 * and a work thread can signal each other and share state. The counter changes only through
 * Interlocked calls, while the flag is a plain field with no such guard.
 */
using System;
using System.Threading;

namespace VELREVEL.Preview
{
    /// <summary>
    /// 同步事件类
    /// </summary>
    public class SyncEvents : IDisposable
    {
        /// <summary>
        /// 通知预览进程开始处理
        /// 由系统通知
        /// </summary>
        public readonly AutoResetEvent SyncMgrThreadEvent;
        /// <summary>
        /// 通知工作线程进行处理
        /// 由预览进程通知
        /// </summary>
        public readonly AutoResetEvent SyncWorkThreadEvent;
        public readonly AutoResetEvent SyncWorkThreadExitEvent;   //退出book prew线程
        /// <summary>
        /// 记录timer
        /// </summary>
        private int timerNotify = 0;
        public int TimerNotify
        {
            get
            {
                return timerNotify;
            }
        }
        public void IncrementTimerNotify()
        {
            // Atomic, so concurrent callers never lose an increment.
            Interlocked.Increment(ref timerNotify);
        }

        public void DecrementTimerNotifyToZero()
        {
            // Resets to zero in one atomic step rather than counting down, so a count of 5 becomes
            // 0 at once.
            Interlocked.Exchange(ref timerNotify, 0);
        }

        /// <summary>
        ///  标记是否要退出sub thread。
        /// </summary>
        private bool NeedSetWorkThread;
        public bool NeedSetWorkThreadFree
        {
            get
            { return NeedSetWorkThread; }
            set { NeedSetWorkThread = value; }
        }

        /// <summary>
        /// Stores the events as given, with no null checks.
        /// </summary>
        public SyncEvents(AutoResetEvent mEvent, AutoResetEvent wEvent, AutoResetEvent exitEvent)
        {
            this.SyncMgrThreadEvent = mEvent;
            this.SyncWorkThreadEvent = wEvent;
            this.SyncWorkThreadExitEvent = exitEvent;
        }

        /// <summary>
        /// Only the manager and work events are disposed here; the exit event is not touched.
        /// </summary>
        public void Dispose()
        {
            SyncMgrThreadEvent.Dispose();
            SyncWorkThreadEvent.Dispose();
        }
    }
}
