/*
 * Draws a long multi-line string in red onto a 500×500 bitmap and saves it to a file.
 */
using NUnit.Framework;
using System.Drawing;

namespace QuaraTro.TestCase
{
	[TestFixture]
	class TestDrawString
	{
		[Test, Explicit("Saves to drive e: and needs the SimSun font")]
		public void Test()
		{
			using (Bitmap bmp = new Bitmap(500, 500))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					Font f = new Font("宋体", 48.0F);
					Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
					string s = "人们对于应用程序奔溃数据的内容收集很担忧，但迈尔森表示，\r\n微软没有收集相关内容或者文件，公司采取了“数个步骤来避免收集会直接鉴别你的身份的信息，如你的姓名、\r\n邮箱地址或者账号”。那微软为什么需要该项数据呢？迈尔森指出，\r\n微软使用那些数据是为了能够在特定的奔溃问题发生“24小时内”给Windows 10推出可靠性补丁。";
					// Passing a rectangle makes DrawString wrap lines inside it and clip any text
					// that falls below its bottom.
					g.DrawString(s, f, new SolidBrush(Color.Red), rect);
				}

				bmp.Save(@"e:\c.bmp");
			}
		}
	}
}
