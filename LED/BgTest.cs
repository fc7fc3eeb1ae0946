/*
 * NUnit fixture with three tests. One opens the background-edit form on the first background movie
 * and blocks until the form is closed, one prints a parsed colour, and one rewrites a
 * background-property XML file in place. The two explicit tests run only when they are selected by
 * name.
 */
using QuaraTro;
using NUnit.Framework;
using System.Xml;
using System.Xml.Schema;
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using AnimationEffect;

namespace LED
{
    [TestFixture]
    class BgTest
    {
        /// <summary>
        /// Windows Forms controls need a single-threaded apartment, and Application.Run blocks
        /// until the form closes.
        /// </summary>
        [STAThread]
        [Test, Explicit("Opens the editor window and waits for it to be closed by hand")]
        public void Test()
        {
            Form1.SwfMovieMgr = new AnimationEffect.SwfMovieManager();
            SwfMovie movie = new SwfMovie();
            IEnumerator<EffectData> ee = Form1.SwfMovieMgr.BgMovies.GetEnumerator();
            // If the manager lists no background movies, MovieData stays unset.
            if (ee.MoveNext())
            {
                movie.MovieData = ee.Current;
            }
            Application.Run(new FormSwfBgEdit(new Size(512,64),movie));
        }

        [Test]
        public void TestColor()
        {
            Console.WriteLine((ColorTranslator.FromHtml("#ff0000").ToString()));
        }

        [Test, Explicit("Rewrites a file on drive E:")]
        public void TestModifyBgXml()
        {
            XmlDocument doc = new XmlDocument();
            string path = @"E:\lf\code\2016.1.12\612HideCardType\branches\V6\LED\BgSwfProperty.xml";
            doc.Load(path);
            ICollection<string> lanBank = new string[] { "Chinese", "English" };
            if (doc.DocumentElement != null)
            {
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    foreach (XmlNode node2 in node.ChildNodes)
                    {
                        
                        // Each grandchild not named Chinese or English has its old text moved into
                        // a new Value child, after new Chinese and English children set to "ccc".
                        // This is the shape BgEffectLanguageHelper.Load reads.
                        if (!lanBank.Contains(node2.Name))
                        {
                            string temp = node2.InnerText;
                            // Clearing InnerText drops the old text node; without this, the
                            // original text would stay beside the new children.
                            node2.InnerText = "";
                            var chinese = doc.CreateElement("Chinese");
                            chinese.InnerText = "ccc";
                            node2.AppendChild(chinese);
                            var english= doc.CreateElement("English");
                            english.InnerText = "ccc";
                            node2.AppendChild(english);
                            var valueElement = doc.CreateElement("Value");
                            valueElement.InnerText = temp;
                            node2.AppendChild(valueElement);
                        }
                    }
                }
                doc.Save(path);
            }
        }
    }
}
