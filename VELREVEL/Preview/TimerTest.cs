/*
 * Explicit NUnit test that shows which thread runs a System.Threading.Timer callback when the
 * timer is started from a pool thread. It traces each tick and changes the schedule on the first
 * tick.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using System.Threading;
using System.Diagnostics;

namespace VELREVEL.Preview
{
    /// <summary>
    /// 测试Timer的方法OnTime和构造函数Timer在主线程中调用有什么区别。
    /// 如果Timer在工作线程中调用，则调用OnTime的线程是不同的。
    /// </summary>
    [TestFixture]
    class TimerTest
    {
        System.Threading.Timer timer;
        int tickCount = 0;

        /// <summary>
        /// 测试OnTimed方法和构造函数是否在主线程中被调用。
        /// </summary>
        [Test, Explicit("Waits on a message box while the timer ticks")]
        public void Test()
        {
            timer = new System.Threading.Timer(TimerProc);
            // The timer is created without a schedule and only started here, from a pool thread
            // instead of the test thread.
            ThreadPool.QueueUserWorkItem((state) => timer.Change(1000, 1000));
            // The modal box blocks the test thread, so ticks keep tracing until it is dismissed.
            MessageBox.Show("enter to quit");
        }

        void TimerProc(Object state)
        {
            // The state object is the Timer object.
            
            tickCount += 1;
            Trace.WriteLine(tickCount);
            if (tickCount == 1)
            {
                // Only the first tick reschedules the timer. The Boolean result is traced.
                bool result = timer.Change(TimeSpan.FromTicks(-1), TimeSpan.FromTicks(0x7FFFFFFF));
                Trace.WriteLine(result);
            }
        }
    }
}
