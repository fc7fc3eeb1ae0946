/*
 * Shows FormHtmlGrasp in a message loop; the test ends when the form closes.
 */
using System;

using System.Windows.Forms;
using NUnit.Framework;

namespace QuaraTro.TestCase
{
	[TestFixture]
	class HtmlTest
	{
		[Test]
		[STAThread]
		public void Test()
		{
			Application.Run(new FormHtmlGrasp());
		}
	}
}
