/*
 * Checks that each translated language file renames the main menu and matches English in
 * structure. English is loaded into the static Tools.xmlLang and the target language is loaded
 * over the same document afterwards. Each pass checks the File caption, the network name, the
 * submenu and bar item counts read by position, and the effect box built from every card model in
 * cfg.cpf. A name-only element tree of English is then compared with that of the translation.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;
using LEDTools;
using LEDTypes;

namespace LED.Tests
{
    /// <summary>
    /// Each language file (Language/*.xml, loaded into Tools.xmlLang as LanguageManage does) holds
    /// the main menu as ChangeMenuLanguage reads it, by position, and the same nodes as English.
    /// </summary>
    [TestFixture]
    public class LanguageTests
    {
        [TestCase("SimplifiedChinese", "文件", "网口")]
        [TestCase("big5", "檔案", "網口")]
        [TestCase("German", "Datei", "Netzwerk")]
        [TestCase("Korean", "파일", "네트워크")]
        [TestCase("Russian", "Файл", "Сеть")]
        [TestCase("Spanish", "Archivo", "Red")]
        public void SwitchingLanguageRenamesTheMainMenu(string file, string fileMenu, string network)
        {
            Tools.xmlLang = new XmlDocument();
            Tools.xmlLang.Load(TestContext.CurrentContext.TestDirectory + "/Language/English.xml");
            // The clone is taken before the second Load, which replaces the content of this same
            // XmlDocument, so English survives for the shape comparison.
            XmlDocument english = (XmlDocument)Tools.xmlLang.Clone();
            Assert.AreEqual("File", Menu("File")[0].InnerText);
            Assert.AreEqual("Network", Tools.GetCommunicationStr(CommunicationType.Net));
            EffectBoxesOfTheCardModels();

            Tools.xmlLang.Load(TestContext.CurrentContext.TestDirectory + "/Language/" + file + ".xml");
            Assert.AreEqual(fileMenu, Menu("File")[0].InnerText);
            Assert.AreEqual(network, Tools.GetCommunicationStr(CommunicationType.Net));

            // Form1.Designer.cs: the submenus' item counts, the toolbar, align bar and text menu.
            string[] menus = { "File", "Edit", "AddObjs", "AdVanced", "Language", "Help" };
            // Paired with menus by index; Menu(name)[1] is the menu node's second child, whose
            // children are the submenu items counted.
            int[] counts = { 5, 8, 12, 12, 8, 3 };
            for (int i = 0; i < menus.Length; i++)
            {
                Assert.AreEqual(counts[i], Menu(menus[i])[1].ChildNodes.Count, menus[i]);
            }
            XmlNode form1 = Tools.xmlLang.SelectSingleNode("descendant::Form1");
            Assert.AreEqual(16, form1["Form1ToolBar"].ChildNodes.Count);
            Assert.AreEqual(12, form1["Form1AlignBar"].ChildNodes.Count);
            Assert.AreEqual(5, form1["Form1RtfMenu"].ChildNodes.Count);
            EffectBoxesOfTheCardModels();

            // Shape records only element names and nesting, so translated texts differ freely but
            // any missing, extra or reordered element fails.
            Assert.AreEqual(Shape(english.DocumentElement), Shape(Tools.xmlLang.DocumentElement));
        }

        /// <summary>A zone page's effect box (Effect.ChangeLanguage) over each card model's effects
        /// (cfg.cpf): every code named once, continuous left scroll (255) by its own name.</summary>
        private static void EffectBoxesOfTheCardModels()
        {
            using (FileStream cfg = File.OpenRead(TestContext.CurrentContext.TestDirectory + "/cfg.cpf"))
            {
                // cfg.cpf holds several BinaryFormatter-serialized S_LimitCard objects back to
                // back; each pass deserializes one, until the position reaches the end of the
                // stream.
                while (cfg.Position != cfg.Length)
                {
                    // Four control slots with null in the third; only Ctrls[0], the first combo
                    // box, is read back here.
                    LEDEntity.Effect effect = new LEDEntity.Effect(new Control[] { new ComboBox(), new ComboBox(), null, new ComboBox() });
                    effect.Effects = ((S_LimitCard)new BinaryFormatter().Deserialize(cfg)).effects;
                    effect.ChangeLanguage();
                    S_Effects[] items = ((ComboBox)effect.Ctrls[0]).Items.Cast<S_Effects>().ToArray();
                    // Rejects duplicate effect names and names that are only digits, such as
                    // "255".
                    Assert.That(items.Select(e => e.effectName), Is.Unique.And.None.Match("^[0-9]+$"));
                    Assert.AreEqual(Tools.xmlLang.SelectSingleNode("descendant::Effect")["ContinuousLeft"].InnerText, items.Single(e => e.effectCode == 255).effectName);
                }
            }
        }

        private static XmlNodeList Menu(string name)
        {
            // Each string indexer takes the first child element of that name; a missing one gives
            // null and the next indexer throws NullReferenceException.
            return Tools.xmlLang.SelectSingleNode("descendant::Form1")["Form1Menu"][name].ChildNodes;
        }

        private static string Shape(XmlNode node)
        {
            // Only element children are followed, so <Root><a/><b><c/></b></Root> gives
            // "Root(a()b(c()))".
            string s = node.Name + "(";
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    s += Shape(child);
                }
            }
            return s + ")";
        }
    }
}
