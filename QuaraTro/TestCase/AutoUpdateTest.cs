/*
 * NUnit tests that drive AutoUpdate's publish, download and XML-walk steps, most marked Explicit
 * because they use fixed local folders, a relative app folder or the network. TestPeekNode reads
 * the download.xml that TestDownloadWhenNoWlan writes, so the download test must run first.
 */
using System;
using QuaraTro;
using NUnit.Framework;
namespace QuaraTro.TestCase
{
	[TestFixture]
	internal class AutoUpdateTest
	{
		
		
		[Test, Explicit("Publishes from and to folders on drive F:")]
		public void TestPublishApp()
		{
			string srcPath = @"F:\up\source";
			string xmlPath = @"F:\up\xml";
			string appPath = @"F:\up\app";
			
			// The checksum XML is built before ChangeFileExt runs, so it is made from the source
			// files before their extensions change.
			string xmlFileName = AutoUpdate.CreateFileMD5Xml(srcPath);
			string exceptExt = ".txt";
			AutoUpdate.ChangeFileExt(srcPath, exceptExt);
			// Passing true overwrites an existing copy in the xml folder.
			System.IO.File.Copy(xmlFileName, xmlPath + System.IO.Path.DirectorySeparatorChar + xmlFileName, true);
			AutoUpdate.CopyDirectory(srcPath, appPath);
			Console.WriteLine("发布完成");
		}
		
		
		[Test]
		public void TestCheckUpdate()
		{
		}
		
		[Test, Explicit("Writes into an .\\app folder of a published copy")]
		public void TestCreateNewVersionApp()
		{
			// 构建新版本
			using (System.IO.StreamWriter sw = new System.IO.StreamWriter(".\\app\\测试升级.txt", true))
			{
			    // The writer opens in append mode, so each run adds one more timestamp line.
			    sw.WriteLine("新版改动时间：{0}", DateTime.Now.ToString());
			}
		    Console.WriteLine("新版本已生成！");
		}
		
		[Test, Explicit("Downloads from the update server on the network")]
		public void TestDownloadWhenNoWlan()
		{
			System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
			sw.Start();
			AutoUpdate.DownloadFile(new Uri("http://www.updates.example/upfile/xml/update.xml"), "download.xml");
			Console.WriteLine("用时：{0}", sw.Elapsed);
		}
		
		
		[Test, Explicit("Needs a downloaded download.xml")]
		public void TestPeekNode()
		{
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load("download.xml");
			System.Xml.XmlNode node = null;
			// The walk starts from a null node and ends when PeekNode returns null.
			node = AutoUpdate.PeekNode(node, xmlDoc.DocumentElement);
			while(node!=null)
			{
				Console.WriteLine(AutoUpdate.GetXmlNodePath(node, xmlDoc.DocumentElement));
				
				// 是目录而且有子结点则下一个结点为子节点
				if(node.Name=="dir" && node.HasChildNodes)
				{
					node = node.ChildNodes[0];
				}
				else
					node = AutoUpdate.PeekNode(node, xmlDoc.DocumentElement);
			}
		}
	}
}
