/*
 * Holds an NUnit fixture whose tests each load the MultiLanguage.xml resource file, walk the
 * entries of one top-level section, and append language elements to them. Each test then saves the
 * document back over the file it read. Most tests add a "Russian" child holding placeholder text,
 * or a copy of the English text. One test splits each "Text" element into English and Chinese
 * copies. Nothing checks for an existing Russian element, so running a test twice appends a second
 * one to each entry.
 */
using System.Linq;
using System.Xml;
using NUnit.Framework;

namespace LED.TestCase
{
    [TestFixture, Explicit("Rewrites the language resource file of a source tree in place")]
    class ModifyMultiLanguageXml
    {
        /// <summary>
        /// Absolute path read and overwritten by every test except TestModifyChineseLabelName,
        /// whose local variable of the same name hides this field.
        /// </summary>
        private string file = @"E:\jdoe\code\16.3.21.22.41\P1333\branches\V6\LED\MultiLanguage.xml";

        [Test]
        public void TestModifyChineseLabelName()
        {
            var readerWriter = new XmlDocument();
            // Relative path, resolved against the process's current directory when the test runs.
            var file = @"..\..\LED\MultiLanguage.xml";
            readerWriter.Load(file);
            // Indexing by name returns the first child element called WeekFormat. If there is
            // none, enumerating it throws and nothing is saved.
            foreach (XmlNode node5 in readerWriter.DocumentElement["WeekFormat"].ChildNodes)
            {
                XmlElement newElement5 = readerWriter.CreateElement("English");
                // Every child of WeekFormat must have a Text element, or this line throws. For
                // example, <Day><Text>Mon</Text></Day> ends up as
                // <Day><English>Mon</English><Chinese>Mon</Chinese></Day>.
                newElement5.InnerText = node5["Text"].InnerText;
                node5.AppendChild(newElement5);

                newElement5 = readerWriter.CreateElement("Chinese");
                newElement5.InnerText = node5["Text"].InnerText;
                node5.AppendChild(newElement5);

                // Text is removed only after both copies have read it; removing it earlier would
                // make the second read throw.
                node5.RemoveChild(node5["Text"]);

            }

            readerWriter.Save(file);
        }

        [Test]
        public void AddRussianStrings()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement = readerWriter.DocumentElement["Strings"];
                // Save sits inside this check, so a file without a Strings section is left
                // untouched.
                if (rootElement != null)
                {
                    foreach (XmlNode node1 in rootElement.ChildNodes)
                    {
                        var newElement = readerWriter.CreateElement("Russian");
                        // Every child of Strings gets the same placeholder text, to be translated
                        // later.
                        newElement.InnerText = "xxx";
                        node1.AppendChild(newElement);
                    }
                    readerWriter.Save(file);
                }
            }
        }

        [Test]
        public void AddRussianSwfText()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement2 = readerWriter.DocumentElement["SwfTextEffects"];
                if (rootElement2 != null)
                {
                    foreach (XmlNode node2 in rootElement2.ChildNodes)
                    {
                        // Entries without an English child are skipped. Otherwise the English text
                        // is copied, so <English>Fly in</English> gains a sibling <Russian>Fly
                        // in</Russian>.
                        XmlNode node2_1 = node2["English"];
                        if (node2_1 != null)
                        {
                            XmlElement newElement2 = readerWriter.CreateElement("Russian");
                            newElement2.InnerText = node2_1.InnerText;
                            node2.AppendChild(newElement2);
                        }
                    }
                    readerWriter.Save(file);
                }
            }
        }

        [Test]
        public void AddRussianBg()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement3 = readerWriter.DocumentElement["BgEffect"];
                if (rootElement3 != null)
                {
                    var rootElement3Sub = rootElement3["SubEffects"];
                    if (rootElement3Sub != null)
                    {
                        foreach (XmlNode node3 in rootElement3Sub.ChildNodes)
                        {
                            // Children that come before the first Chinese or English child are
                            // treated as nested items, and each gets its own Russian element. At
                            // the first language child, the Russian element goes on the sub-effect
                            // itself. For example, in <Sub><Item/><English/><Item2/></Sub>, Item
                            // and Sub get Russian elements and Item2 is never visited.
                            foreach (XmlNode node3_1 in node3.ChildNodes)
                            {
                                if (!new[] {"Chinese", "English"}.Contains(node3_1.Name))
                                {
                                    var newElement = readerWriter.CreateElement("Russian");
                                    newElement.InnerText = "xxx";
                                    node3_1.AppendChild(newElement);
                                }
                                else
                                {
                                    var newElement = readerWriter.CreateElement("Russian");
                                    newElement.InnerText = "xxx";
                                    node3.AppendChild(newElement);
                                    // ChildNodes is a live list. Without the break, the loop would
                                    // go on over the later children, including the Russian node
                                    // just appended to this same parent.
                                    break;
                                }
                            }
                        }
                        readerWriter.Save(file);
                    }
                }
            }
        }

        [Test]
        public void AddRussianEffect()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement4 = readerWriter.DocumentElement["Effect"];
                if (rootElement4 != null)
                {
                    foreach (XmlNode node4 in rootElement4.ChildNodes)
                    {
                        var newElement = readerWriter.CreateElement("Russian");
                        newElement.InnerText = "xxx";
                        // Each Effect entry gets a placeholder directly, whatever children it
                        // already has.
                        node4.AppendChild(newElement);
                    }
                    readerWriter.Save(file);
                }
            }
        }

        [Test]
        public void AddRussianProgramBorderEffect()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement6 = readerWriter.DocumentElement["ProgramBorderPlayType"];
                if (rootElement6 != null)
                {
                    foreach (XmlNode node6 in rootElement6.ChildNodes)
                    {
                        var newElement = readerWriter.CreateElement("Russian");
                        newElement.InnerText = "xxx";
                        // Same pattern as the Effect section, applied to the ProgramBorderPlayType
                        // entries.
                        node6.AppendChild(newElement);
                    }
                    readerWriter.Save(file);
                }
            }
        }

        [Test]
        public void AddRussianScan()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement7 = readerWriter.DocumentElement["Scan"];
                if (rootElement7 != null)
                {
                    foreach (XmlNode node7 in rootElement7.ChildNodes)
                    {
                        // Only the children of each entry's More element are tagged, never the
                        // entry itself. Entries without More are skipped.
                        XmlNode node7_1 = node7["More"];
                        if (node7_1 != null)
                        {
                            foreach (XmlNode node7_2 in node7_1.ChildNodes)
                            {
                                var newElement = readerWriter.CreateElement("Russian");
                                newElement.InnerText = "xxx";
                                node7_2.AppendChild(newElement);
                            }
                        }
                    }
                    // Saved once after all Scan entries are processed, so a throw partway through
                    // leaves the file unchanged.
                    readerWriter.Save(file);
                }
            }
        }

        [Test]
        public void AddRussianModules()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement9 = readerWriter.DocumentElement["Module"];
                if (rootElement9 != null)
                {
                    foreach (XmlNode node9 in rootElement9.ChildNodes)
                    {
                        var newElement = readerWriter.CreateElement("Russian");
                        newElement.InnerText = "xxx";
                        // Each Module entry gets a placeholder; the section is looked up under the
                        // element name "Module".
                        node9.AppendChild(newElement);
                    }
                    readerWriter.Save(file);
                }
            }
        }

        [Test]
        public void AddRussianBgNames()
        {
            var readerWriter = new XmlDocument();
            readerWriter.Load(file);
            if (readerWriter.DocumentElement != null)
            {
                var rootElement10 = readerWriter.DocumentElement["Bg"];
                if (rootElement10 != null)
                {
                    foreach (XmlNode node10 in rootElement10.ChildNodes)
                    {
                        var newElement = readerWriter.CreateElement("Russian");
                        newElement.InnerText = "xxx";
                        // Same as the Module pass, applied to the children of the Bg section
                        // rather than BgEffect.
                        node10.AppendChild(newElement);
                    }
                    readerWriter.Save(file);
                }
            }
        }
    }
}
