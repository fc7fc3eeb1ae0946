/*
 * Tests the LED screen model without the main window. SetUp loads a small language XML into
 * Tools.xmlLang and builds a 64x32 screen holding one program. The tests add zones through
 * screen.AddPartition, each followed by the program's counting call for its kind. They cover a
 * serialization round trip that rebuilds the tree from its Tags, a static text drawn into the
 * program background, a zone number reused after a delete, the weekday bits in the program's
 * parameters, and two preview participants running against one barrier.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;
using LEDEntity;
using LEDTools;

namespace LED.Tests
{
    /// <summary>
    /// The screen model: a screen holds programs, a program holds zones; saved with BinaryFormatter.
    /// </summary>
    [TestFixture]
    public class LedEntityTests
    {
        private Panel panel;
        private LedScreen screen;
        private LedProgram program;
        private EventEnabledFlag flag;

        [SetUp]
        public void SetUp()
        {
            XmlDocument xml = new XmlDocument();
            // The StaticTextStr entry matches the StaticText-1 name that the round-trip test
            // expects on the reopened zone's node.
            xml.LoadXml("<Root><LedObj><ScreenStr>Screen</ScreenStr><ProgramStr>Program</ProgramStr><StaticTextStr>StaticText</StaticTextStr><ImageTextStr>ImageText</ImageTextStr></LedObj></Root>");
            Tools.xmlLang = xml;
            panel = new Panel();
            flag = new EventEnabledFlag();
            screen = new LedScreen(new TreeNode());
            // Width and height are set before AddProgram, so the program is made for a 64x32
            // screen; the drawing test checks that bkBmp has this size.
            screen.uiParam.width = 64;
            screen.uiParam.height = 32;
            screen.Node.Tag = screen;
            program = (LedProgram)screen.AddProgram(panel, flag, null).Tag;
        }

        /// <summary>
        /// The zone is attached and counted before its bounds are set. For example, an 8x8 bitmap
        /// placed at (4, 2) gives the rectangle (4, 2, 8, 8).
        /// </summary>
        private Zone_StaticText AddStaticText(Bitmap bmp, int x, int y)
        {
            Zone_StaticText zone = new Zone_StaticText(program.DragLimitInfo, flag, null, null);
            zone.Items.Add(new Zone_Richview.ImgTxtItem { itemType = ImgTxtItemType.Bmp, obj = bmp });
            screen.AddPartition(program.Node, zone);
            program.AddStaticTextCounting(zone);
            zone.X = x;
            zone.Y = y;
            zone.Width = bmp.Width;
            zone.Height = bmp.Height;
            return zone;
        }

        [Test]
        public void ScreenWithProgramAndZonesIsSavedAndReadBack()
        {
            screen.uiParam.newIP = "127.0.0.1";
            program.uiParam.playCountMode = PLayCountMode.PlayByCount;
            program.uiParam.playCount = 3;
            ZoneBg bg = new ZoneBg(program.DragLimitInfo, null, null);
            screen.AddPartition(program.Node, bg);
            program.AddBackgroundCounting(bg);
            bg.Speed = 5;
            AddStaticText(new Bitmap(8, 8), 4, 2);

            // The project file holds the screen's tree node with its Tag objects. Mono's TreeNode
            // drops child nodes when deserialized, so the Tags are saved as one graph and the
            // tree is rebuilt from them.
            object[] tags;
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // All four objects go into one Serialize call, so the references between them stay
                // in one graph. Nodes[1] is the static text, the second zone added after the
                // background.
                formatter.Serialize(ms, new object[] { screen, program, bg, program.Node.Nodes[1].Tag });
                ms.Position = 0;
                tags = (object[])formatter.Deserialize(ms);
            }
            // The nodes are rebuilt in the saved order: the screen, its program, the background,
            // then the static text.
            TreeNode node = new TreeNode() { Tag = tags[0] };
            TreeNode programNode = node.Nodes.Add("");
            programNode.Tag = tags[1];
            programNode.Nodes.Add("").Tag = tags[2];
            programNode.Nodes.Add("").Tag = tags[3];

            // The steps the main window runs after loading a project.
            LedScreen screen2 = (LedScreen)node.Tag;
            screen2.Node = node;
            LedProgram program2 = (LedProgram)node.Nodes[0].Tag;
            // The 64 and 32 passed here are the screen size from SetUp.
            program2.AfterDeserialize(node.Nodes[0], panel, 64, 32, flag, null);
            foreach (TreeNode zoneNode in node.Nodes[0].Nodes)
            {
                ((IPartitionAfterDeserialize)zoneNode.Tag).AfterDeserialize(zoneNode, program2.DragLimitInfo, flag,
                    new UpdatePartitionPosAndSizeToTextBoxDelegate[11], null, new Control[11][], new Control[11][], new Control[11][], new System.Action[11], null);
            }
            // Assigning ZoomNum its own value runs the setter after load, before the display
            // bounds are checked below.
            screen2.ZoomNum = screen2.ZoomNum;

            Assert.AreEqual("127.0.0.1", screen2.uiParam.newIP);
            Assert.AreEqual(3, program2.uiParam.playCount);
            Assert.AreEqual(PLayCountMode.PlayByCount, program2.uiParam.playCountMode);
            Assert.AreEqual(5, ((ZoneBg)node.Nodes[0].Nodes[0].Tag).Speed);
            Zone_StaticText text2 = (Zone_StaticText)node.Nodes[0].Nodes[1].Tag;
            // X and Y come from the zone's position, and 8x8 from the bitmap size.
            Assert.AreEqual(new Rectangle(4, 2, 8, 8), text2.BorderRect);
            Assert.AreEqual("StaticText-1", text2.Node.Text);
            Assert.AreEqual(new Rectangle(4, 2, 8, 8), new Rectangle(text2.DisplayCtrl.Location, text2.DisplayCtrl.Size));
        }

        [Test]
        public void StaticTextIsDrawnIntoTheProgramBackground()
        {
            Bitmap red = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(red))
            {
                g.Clear(Color.Red);
            }
            AddStaticText(red, 4, 2);
            // The bitmap is cleared to black first, so any red pixel can only come from
            // DrawToItemBmp.
            Bitmap bk = program.param.bkBmp;
            using (Graphics g = Graphics.FromImage(bk))
            {
                g.Clear(Color.Black);
                program.DrawToItemBmp(g);
            }
            Assert.AreEqual(new Size(64, 32), bk.Size);
            // The zone covers x 4..11 and y 2..9. Pixels (4,2) and (11,9) are its corners, while
            // (3,2) and (12,9) lie just outside it.
            Assert.AreEqual(Color.Red.ToArgb(), bk.GetPixel(4, 2).ToArgb());
            Assert.AreEqual(Color.Red.ToArgb(), bk.GetPixel(11, 9).ToArgb());
            Assert.AreEqual(Color.Black.ToArgb(), bk.GetPixel(3, 2).ToArgb());
            Assert.AreEqual(Color.Black.ToArgb(), bk.GetPixel(12, 9).ToArgb());
        }

        [Test]
        public void DeletedZoneNumberIsGivenToTheNextZone()
        {
            Zone_Richview[] zones = new Zone_Richview[3];
            for (int i = 0; i < zones.Length; i++)
            {
                zones[i] = new Zone_Richview(program.DragLimitInfo, flag, null, null);
                screen.AddPartition(program.Node, zones[i]);
                program.AddImageTextCounting(zones[i]);
            }
            // Numbers follow the order of the counting calls, starting at 1.
            Assert.AreEqual(new[] { 1, 2, 3 }, new[] { zones[0].Number, zones[1].Number, zones[2].Number });

            // The main window's delete: the zone gives back its number, then is disposed.
            zones[1].recoverNumProc(zones[1]);
            zones[1].Dispose();
            Assert.AreEqual(2, program.GetPartitionCount());

            Zone_Richview next = new Zone_Richview(program.DragLimitInfo, flag, null, null);
            screen.AddPartition(program.Node, next);
            program.AddImageTextCounting(next);
            // The new zone takes the freed number 2, not 4.
            Assert.AreEqual(2, next.Number);
        }

        [Test]
        public void ProgramParamCarriesPlayCountAndDisabledWeekdays()
        {
            program.uiParam.playCountMode = PLayCountMode.PlayByCount;
            program.uiParam.playCount = 3;
            program.uiParam.playByWeek = true;
            program.uiParam.monday = true;
            LEDTypes.S_Program param = (LEDTypes.S_Program)program.getParam();
            // With PlayByCount, getParam gives jmPlayMode 1 and copies playCount into jmPlayCount.
            // With only Monday chosen, disableWeek is 0x7D, binary 1111101: all seven bits are set
            // except bit 1.
            Assert.AreEqual(1, param.jmPlayMode);
            Assert.AreEqual(3, param.jmPlayCount);
            // Every day but Monday (bit 1) is disabled.
            Assert.AreEqual(0x7D, param.disableWeek);
        }

        [Test]
        public void AreaWithoutPicturesKeepsTheOthersPlayingAndSlideDownStartsAtTheTop()
        {
            var previewing = new RefBool { flag = true };
            // The barrier is sized for the two participants that share it. The test fails if the
            // area with no picture holds the sliding one back.
            var barrier = new System.Threading.Barrier(2);
            Bitmap canvas = new Bitmap(40, 40);
            Graphics g = Graphics.FromImage(canvas);
            Bitmap white = new Bitmap(40, 40);
            using (Graphics w = Graphics.FromImage(white)) w.Clear(Color.White);
            var empty = new MultiActParticipant { MyBarrier = barrier, Previewing = previewing, ForegroundG = g, PvType = PreviewType.Foreground, DisplayRect = new Rectangle(0, 0, 40, 40) };
            // Effect 9 is given no bitmap, so this participant has nothing to draw.
            empty.AddAct(new LEDTypes.ActAttribute { attribute = new LEDTypes.EffectUIParam { effectCode = 9 } });
            var sliding = new MultiActParticipant { MyBarrier = barrier, Previewing = previewing, ForegroundG = g, PvType = PreviewType.Foreground, DisplayRect = new Rectangle(0, 0, 40, 40) };
            // The white bitmap with effect 6 should cover row 0 and row 36 as it slides down.
            sliding.AddAct(new LEDTypes.ActAttribute { bmp = white, attribute = new LEDTypes.EffectUIParam { effectCode = 6, stayTime = 60, clearTypeIndex = 1 } });
            empty.Start();
            sliding.Start();
            bool top = false, bottom = false;
            // The loop polls every 50 ms, for at most 100 rounds (about 5 s), until both rows are
            // seen lit.
            for (int i = 0; i < 100 && !(top && bottom); i++)
            {
                System.Threading.Thread.Sleep(50);
                // The pixel reads are locked on g, the Graphics that both participants draw
                // through.
                lock (g)
                {
                    top = canvas.GetPixel(5, 0).R == 255;
                    bottom = canvas.GetPixel(5, 36).R == 255;
                }
            }
            // Clearing the shared RefBool before the assert lets the participants stop whether the
            // test passes or fails.
            previewing.flag = false;
            Assert.IsTrue(top && bottom, "the slide down from the top row to the bottom, not top " + top + " bottom " + bottom);
        }
    }
}
