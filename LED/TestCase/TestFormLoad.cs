/*
 * Shows FormTestLoad through Application.Run; the test finishes only once that form closes.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace LED.TestCase
{
    [TestFixture]
    class TestFormLoad
    {
        [Test]
        public void Test()
        {
            Application.Run(new FormTestLoad());
        }
    }
}
