/*
 * Runs Form1 under Application.Run, so the test blocks until the window is closed.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace LED.TestCase
{
    [TestFixture]
    class TanChangeTest
    {
        [Test, Explicit("Opens the main window and waits for it to be closed by hand")]
        public void Test()
        {
            Application.Run(new Form1());
        }
    }
}
