/*
 * Explicit NUnit check of WinForms timer pacing: a 42 ms timer runs while a message box blocks the
 * test. Each tick logs its count and the stopwatch's elapsed milliseconds, and the fifth tick
 * switches the interval to 70 ms.
 */
using NUnit.Framework;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace AnimationEffect
{
    [TestFixture]
    class TimerTest
    {
        Stopwatch sp = new Stopwatch();

        [Test, Explicit("Waits on a message box while the timer ticks")]
        public void Test()
        {
            Timer t = new Timer();
            t.Tick += new EventHandler(timer_Tick);
            t.Interval = 42;

            sp.Start();
            t.Enabled = true;
            // The modal box keeps processing messages, so Tick events fire until it is closed.
            MessageBox.Show("hey ya");

        }
        int tick = 0;
        void timer_Tick(object sender, EventArgs e)
        {
            Console.WriteLine(string.Format("tick:{0}",(++tick).ToString()));
            Console.WriteLine(string.Format("sp:{0}", sp.ElapsedMilliseconds.ToString()));
            
            if (tick == 5)
            {
                Timer t = sender as Timer;
                if (t != null)
                {
                    t.Interval = 70;
                }
            }
        }
    }
}
