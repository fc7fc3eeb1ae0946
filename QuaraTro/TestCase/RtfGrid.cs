/*
 * Runs the FormRtfGrid window from an NUnit test, so the test blocks until the form is closed.
 */
#define DEBUG
#define TRACE

using System.Windows.Forms;
using System.Timers;
using QuaraTro.IO;
using VELREVEL.Common;
using System.Xml.Serialization;
using NUnit.Framework;

namespace QuaraTro.TestCase
{
    [TestFixture]
    class RtfGrid
    {
        [Test]
        public void Test()
        {
            Application.Run(new FormRtfGrid());
        }
    }
}
