/*
 * Opens FormRtfRightToLeftSingleLine in a message loop, so the test finishes only when that window
 * is closed.
 */
using NUnit.Framework;
using System.Windows.Forms;

namespace QuaraTro.TestCase
{
    [TestFixture]
    internal class RtfSinglineRightToLeftTest
    {
        [Test]
        public void Test()
        {
            Application.Run(new FormRtfRightToLeftSingleLine());
        }
    }
}
