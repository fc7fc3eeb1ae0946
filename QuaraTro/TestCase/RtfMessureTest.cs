/*
 * Opens FormRtfMessure in a message loop, so the test ends only when the window is closed.
 */
using NUnit.Framework;
using System.Windows.Forms;

namespace QuaraTro.TestCase
{
    [TestFixture]
    class RtfMessureTest
    {
        [Test]
        public void Test()
        {
            Application.Run(new FormRtfMessure());
        }
    }
}
