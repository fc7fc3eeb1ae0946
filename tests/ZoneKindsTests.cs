/*
 * A fixture that builds one 64 by 32 screen with one program, adds one zone of each kind the way
 * the main window does, changes one setting, and checks both the zone's preview and its generated
 * play data. SetUp runs before every test and rebuilds the screen, the program and the flag, so no
 * test sees another test's zones or changed widths. Each test goes through Add to register the
 * zone, then reads pixels through Preview, Count and AssertSamePixels. It reads bytes through
 * Data, at fixed offsets, using BE16 for two-byte fields.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;
using LEDEntity;
using LEDTools;
using LEDTypes;
using VELREVEL.Common;
using VELREVEL.Preview;

namespace LED.Tests
{
    /// <summary>
    /// The nine zone kinds: each made as the main window makes it, one setting changed as its page
    /// changes it, then its preview and its play data checked for what that setting changes.
    /// V6 records start with header (3), flag, number, x y w h (2 each), reserved (5): fields from 18.
    /// </summary>
    [TestFixture]
    public class ZoneKindsTests
    {
        /// <summary>
        /// Its size is set to 64 by 32 in SetUp; the counting-up test widens it to 256, which lasts
        /// only for that test.
        /// </summary>
        private LedScreen screen;
        private LedProgram program;
        /// <summary>
        /// One flag object is handed to AddProgram and to every zone constructor.
        /// </summary>
        private EventEnabledFlag flag;

        [SetUp]
        public void SetUp()
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml("<Root><LedObj><ScreenStr>S</ScreenStr><ProgramStr>P</ProgramStr><BackgroundStr>Bg</BackgroundStr>"
                + "<SubtitleStr>Sub</SubtitleStr><ImageTextStr>Img</ImageTextStr><AnimationStr>Ani</AnimationStr><DateTimeStr>Dt</DateTimeStr><DialStr>Dial</DialStr>"
                + "<LunarStr>Lunar</LunarStr><CountingUpStr>Up</CountingUpStr><CountingDownStr>Down</CountingDownStr>"
                + "<HumitureStr>Hum</HumitureStr></LedObj></Root>");
            // The language table is assigned before Tools.Init runs. Each element carries a short
            // text for one zone kind.
            Tools.xmlLang = xml;
            Tools.Init();
            Directory.CreateDirectory(Tools.GetTempDir());   // made at start by the main window (InitDirs)
            flag = new EventEnabledFlag();
            screen = new LedScreen(new TreeNode());
            screen.uiParam.width = 64;
            screen.uiParam.height = 32;
            screen.Node.Tag = screen;
            // AddProgram returns a tree node whose Tag holds the program. Zones are later attached
            // under program.Node.
            program = (LedProgram)screen.AddProgram(new Panel(), flag, null).Tag;
        }

        /// <summary>Form1_Methods / Form1.Project: AddPartition, then the program's counting for the kind.</summary>
        private T Add<T>(T zone, System.Action<Partition> addCounting) where T : Partition
        {
            // The zone is placed under the program's node before the counting callback runs, so
            // the callback acts on a zone that is already attached. The same typed zone is
            // returned so tests can declare and add it in one statement.
            screen.AddPartition(program.Node, zone);
            addCounting(zone);
            return zone;
        }

        /// <summary>
        /// The play data is sized with CalcDataSize and then generated with the same single-colour
        /// type. Tests read byte 3 of the result as the record's flag: 12 for background, 2
        /// subtitle, 4 animation, 5 date time, 6 dial, 7 lunar, 8 counting, 10 humiture.
        /// </summary>
        private static byte[] Data(IPartition zone, CardVersion cv)
        {
            VELREVEL.LedPlayData.ILedPartitionPlayData pd = zone.GetPlayData(cv);
            pd.CalcDataSize(VELREVEL.Common.ColorType.SingleColor, false);
            return pd.GenerateData(VELREVEL.Common.ColorType.SingleColor, 1, DataPolar.Positive, RGBOrder.RGB, 100, 100, 100, false);
        }

        /// <summary>The zone's preview (what the preview window paints each frame).</summary>
        private static Bitmap Preview(Partition zone)
        {
            // The bitmap takes the zone's DisplaySize and is cleared to black before painting.
            // This way, Count sees only what PaintProc draws. The cast throws if the zone's
            // preview interface is not a TimingFreshPreviewer.
            Bitmap bmp = new Bitmap(zone.DisplaySize.Width, zone.DisplaySize.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                ((TimingFreshPreviewer)((IPartition)zone).GetPreviewInterface()).PaintProc(g);
            }
            return bmp;
        }

        private static int Count(Bitmap bmp, Rectangle? area = null)
        {
            // The requested area is clipped to the bitmap, so an area reaching past the edge never
            // makes GetPixel throw. For example, (0,0,100,100) on a 64 by 32 bitmap scans 64 by 32
            // pixels. A null area means the whole bitmap, and an area with no overlap gives 0.
            Rectangle r = Rectangle.Intersect(area ?? new Rectangle(Point.Empty, bmp.Size), new Rectangle(Point.Empty, bmp.Size));
            int n = 0;
            for (int y = r.Top; y < r.Bottom; y++)
                for (int x = r.Left; x < r.Right; x++)
                    if (Lit(bmp.GetPixel(x, y))) n++;
            return n;
        }

        /// <summary>
        /// A channel must exceed 100. Dark red (153,0,0) counts as lit, while grey (100,100,100)
        /// does not.
        /// </summary>
        private static bool Lit(Color c) => c.R > 100 || c.G > 100 || c.B > 100;

        /// <summary>
        /// The loops run over the expected bitmap's size, so actual must be at least that large or
        /// GetPixel throws. The failure message names the first differing x,y.
        /// </summary>
        private static void AssertSamePixels(Bitmap expected, Bitmap actual)
        {
            for (int y = 0; y < expected.Height; y++)
                for (int x = 0; x < expected.Width; x++)
                    Assert.AreEqual(expected.GetPixel(x, y), actual.GetPixel(x, y), x + "," + y);
        }

        /// <summary>A two-byte field as the play data writes it (high byte first).</summary>
        private static int BE16(byte[] b, int i) => (short)(b[i] << 8 | b[i + 1]);

        [Test]
        public void BackgroundCropOnGreenIsDarkAndV6CarriesFrameEffect()
        {
            // The drag limit is taken from the program before the zone is added.
            Zone_Background part = new Zone_Background(null, flag, null, null);
            part.DragLimit = program.DragLimitInfo;
            Add(part, program.AddBackgroundCounting);
            // Red fills x 0 to 99 and lime fills x 100 to 199, so the crop's position decides
            // which colour the frame starts on.
            Bitmap img = new Bitmap(200, 40);
            using (Graphics g = Graphics.FromImage(img))
            {
                g.Clear(Color.Red);
                g.FillRectangle(Brushes.Lime, 100, 0, 100, 40);
            }
            // page_backItem.AddImages: an image item with its effect
            LEDEntity.Effect effect = new LEDEntity.Effect(null);
            // Effect code 3, speed index 2 and stay 4 reappear in the V6 bytes checked at the end.
            effect.UIpm = new EffectUIParam { effectCode = 3, effectSpeedIndex = 2, stayTime = 4 };
            Zone_Background.S_BackgroundItem item = new Zone_Background.S_BackgroundItem
            {
                itemType = Zone_Background.BackgroundItemType.Image, image = img, effectObj = effect,
                rThreshold = 100, gThreshold = 100, bThreshold = 100, rect = new Rectangle(0, 0, 64, 32)
            };
            part.AddItem(item);
            part.SelectedIndex = 0;
            // With the crop at x 0 the frame's first pixel comes from the red half and passes the
            // threshold of 100 as full red.
            Assert.AreEqual(255, ((S_BackRichview)part.getParam()).frameList[0].bmp.GetPixel(0, 0).R);
            // page_backItem.SelectedRectChange: the crop moved onto the green half
            item.rect.X = 120;
            // The changed item is written back into Items before getParam is read again. With X at
            // 120, the 64-wide crop covers x 120 to 183, wholly inside the lime half, and the
            // first pixel is expected black.
            part.Items[0] = item;
            Assert.AreEqual(Color.Black.ToArgb(), ((S_BackRichview)part.getParam()).frameList[0].bmp.GetPixel(0, 0).ToArgb());
            byte[] v6 = Data(part, CardVersion.V6);
            // Byte 18 is expected to be 1. Bytes 21 to 23 carry effect code 3, speed 3 from index
            // 2, and stay time 4.
            Assert.AreEqual(new byte[] { 12, 1, 3, 3, 4 }, new[] { v6[3], v6[18], v6[21], v6[22], v6[23] });
        }

        [Test]
        public void SubtitleEffectGoesIntoItsFrame()
        {
            Zone_SubTitle part = Add(new Zone_SubTitle(program.DragLimitInfo, flag, null, null, null, null, null), program.AddSubtitleCounting);
            // Form1_Methods.AddSubtitle: initial text, effect 255, ClientChange
            part.RtfObj.DisplaySize = part.DisplaySize;
            part.SetInitText("ABC");
            part.EffectObj.SetEffectCode(255);
            part.ClientChange(null, null);
            // The page count comes from the rendered bitmap list rather than a fixed number, so
            // the check holds whatever the font. The parameter's frameCount and the play data must
            // both match it.
            int pages = part.RtfObj.BmpList.Count;
            Assert.That(pages, Is.GreaterThan(0));
            Assert.AreEqual(pages, ((S_ImgTxt)part.getParam()).frameCount);
            byte[] v6 = Data(part, CardVersion.V6);
            // frame count, bitmap count (2, big-endian), effect
            Assert.AreEqual(new[] { 2, 1, pages, 0xFF }, new int[] { v6[3], v6[18], v6[19] << 8 | v6[20], v6[21] });
        }

        [Test]
        public void RightToLeftTextKeepsItsOrderAndColours()
        {
            // The handle is created before use, so selection, colour and direction changes apply
            // to a live control.
            RichTextBox box = new RichTextBox();
            box.CreateControl();
            // The text box is handed to the zone in its control array. SaveFile then writes its
            // rich text to RtfObj.Path, which the comparison box loads below.
            Zone_SubTitle part = Add(new Zone_SubTitle(program.DragLimitInfo, flag, null, null, new Control[] { box }, null, null), program.AddSubtitleCounting);
            // Page_SubTitle: "ABC" red, " 123!" green, then the text box's menu: right to left
            box.Text = "ABC 123!";
            box.SelectAll();
            box.SelectionColor = Color.Lime;
            // Characters 0 to 2 ("ABC") become red; the rest stay lime from the select-all.
            box.Select(0, 3);
            box.SelectionColor = Color.Red;
            box.RightToLeft = RightToLeft.Yes;
            part.RtfObj.SaveFile();
            part.ClientChange(null, null);
            // The first frame of the sent parameter is the picture under test.
            Bitmap sent = ((S_ImgTxt)part.getParam()).frameList[0].bmp;
            // as "!ABC 123" drawn left to right, aligned right (the end's mark goes to the line's end)
            RichTextBox ltr = new RichTextBox();
            ltr.CreateControl();
            // The comparison starts from the same saved rich text, so fonts and colours match the
            // zone's.
            ltr.LoadFile(part.RtfObj.Path, RichTextBoxStreamType.RichText);
            // Index 7 is the trailing "!" of the eight-character "ABC 123!"; it is removed here.
            ltr.Select(7, 1);
            ltr.SelectedText = "";
            ltr.Select(0, 0);
            // The "!" is inserted at the start, giving "!ABC 123", and the next two calls colour
            // it lime as it was.
            ltr.SelectedText = "!";
            ltr.Select(0, 1);
            ltr.SelectionColor = Color.Lime;
            ltr.SelectAll();
            ltr.SelectionAlignment = HorizontalAlignment.Right;
            Bitmap expected = new Bitmap(sent.Width, sent.Height);
            // The expected picture has the sent frame's size, so AssertSamePixels compares every
            // pixel.
            Tools.RtfToBmp(ltr, expected, 0, -1);
            // This guards against a blank expected picture, which would otherwise match a blank
            // frame.
            Assert.That(Count(expected), Is.GreaterThan(0));
            AssertSamePixels(expected, sent);
        }

        [Test]
        public void ImageTextPictureIsSentAsTheZoneShowsIt()
        {
            // The picture is only 8 by 8, much smaller than the zone.
            Zone_Richview part = Add(new Zone_Richview(program.DragLimitInfo, flag, null, null), program.AddImageTextCounting);
            Bitmap red = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
            // Page_Richview.AddImages: a picture item with its effect; the zone shows it over its whole area
            part.AddItem(new Zone_Richview.ImgTxtItem { itemType = ImgTxtItemType.Pic, obj = red, effectObj = new LEDEntity.Effect(null) });
            Bitmap sent = ((S_ImgTxt)part.getParam()).frameList[0].bmp;
            // The frame must have the zone's full display size, not the picture's.
            Assert.AreEqual(part.DisplaySize, sent.Size);
            // Pixel (4,4) lies inside the red picture in either case, so it must be full red.
            Assert.AreEqual(255, sent.GetPixel(4, 4).R);
        }

        /// <summary>What the preview area shows on screen, where Mono paints no 24-bit bitmap: a lunar
        /// calendar's picture, and an image-text picture of the zone's size as loaded.</summary>
        [Test]
        public void LunarAndZoneSizedPictureShowOnScreen()
        {
            Zone_LunarCalendar lunar = Add(new Zone_LunarCalendar(program.DragLimitInfo, flag, null, null), program.AddLunarCounting);
            Zone_Richview text = Add(new Zone_Richview(program.DragLimitInfo, flag, null, null), program.AddImageTextCounting);
            // The picture is 24-bit and exactly the size of the zone's display control.
            Bitmap red = new Bitmap(text.DisplayCtrl.Width, text.DisplayCtrl.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
            text.AddItem(new Zone_Richview.ImgTxtItem { itemType = ImgTxtItemType.Pic, obj = red, effectObj = new LEDEntity.Effect(null) });
            // Selecting the item makes it the one the display control shows.
            text.SelectedIndex = 0;
            foreach (Partition zone in new Partition[] { lunar, text })
                using (Form form = new Form())
                {
                    // The control must sit in a visible form because CopyFromScreen reads the real
                    // screen, not the control's buffer.
                    form.Controls.Add(zone.DisplayCtrl);
                    form.Show();
                    // Ten passes of message pumping with a 50 ms pause after each give the window
                    // about half a second to paint before capture.
                    for (int i = 0; i < 10; i++, System.Threading.Thread.Sleep(50)) Application.DoEvents();
                    Bitmap shot = new Bitmap(zone.DisplayCtrl.Width, zone.DisplayCtrl.Height);
                    using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(zone.DisplayCtrl.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                    // The zone's type name in the message tells which of the two zones showed
                    // nothing.
                    Assert.That(Count(shot), Is.GreaterThan(0), zone.GetType().Name);
                }
        }

        /// <summary>A part of a zone that another zone uncovers is painted from the picture shown
        /// before, so a clock shows one time, not a second's digits over the one before.</summary>
        [Test]
        public void UncoveredPartOfADateTimeZoneShowsThePictureDrawnBefore()
        {
            Zone_DateTime part = Add(new Zone_DateTime(program.DragLimitInfo, flag, null, null), program.AddDatetimeCounting);
            Control box = part.DisplayCtrl;
            // Each call paints into a fresh bitmap by invoking the control's protected OnPaint
            // through reflection, with the given clip rectangle.
            System.Func<Rectangle, Bitmap> paint = clip =>
            {
                Bitmap bmp = new Bitmap(box.Width, box.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                    typeof(Control).GetMethod("OnPaint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(box, new object[] { new PaintEventArgs(g, clip) });
                return bmp;
            };
            Bitmap whole = paint(box.ClientRectangle);
            // Sleeping past one second guarantees the clock's time has changed before the second
            // paint.
            System.Threading.Thread.Sleep(1100);
            // The second paint is clipped to the lower half. It must still equal the first paint
            // pixel for pixel, so the lower half shows the earlier time rather than new digits.
            Bitmap uncovered = paint(new Rectangle(0, box.Height / 2, box.Width, box.Height / 2));
            AssertSamePixels(whole, uncovered);
        }

        [Test]
        public void AnimationThresholdDarkensAndSpeedReachesV5()
        {
            Zone_Animation part = Add(new Zone_Animation(program.DragLimitInfo, flag, null, null), program.AddAnimationCounting);
            // The gif is written under a fixed name in the temp folder and overwritten on each
            // run.
            string gif = Path.Combine(Path.GetTempPath(), "zonekinds.gif");
            using (Bitmap b = new Bitmap(16, 8))
            {
                // A red of 153 sits between the default threshold and the 200 set below, so one
                // threshold change flips the pixel.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.FromArgb(153, 0, 0));
                b.Save(gif, ImageFormat.Gif);
            }
            part.LoadFile(gif);   // Page_Movie.OpenFileProc
            // Pixel (32,16) lies inside a 64 by 32 zone. Before the threshold change it reads as
            // full red.
            Assert.AreEqual(255, ((S_Animation)part.getParam()).bmps[0].GetPixel(32, 16).R);
            part.uiParam.rThreshold = 200;     // Page_Movie.RgbThresholdValueChanged
            // With the red threshold at 200, above the source's 153, the same pixel drops to 0.
            Assert.AreEqual(0, ((S_Animation)part.getParam()).bmps[0].GetPixel(32, 16).R);
            part.uiParam.playSpeedIndex = 4;   // Page_Movie.PlaySpeedChanged
            byte[] v5 = Data(part, CardVersion.V5);
            // V5 fields start at 15, earlier than V6's 18. Speed index 4 is expected as 5 at byte
            // 16.
            Assert.AreEqual(new byte[] { 4, 1, 5 }, new[] { v5[3], v5[15], v5[16] });
        }

        [Test]
        public void DateTimeFormatWithoutYearAndWeekChangeEnables()
        {
            Zone_DateTime part = Add(new Zone_DateTime(program.DragLimitInfo, flag, null, null), program.AddDatetimeCounting);
            // The preview and V6 bytes are taken with the default format so the change can be
            // compared.
            Bitmap before = Preview(part);
            byte[] v6Before = Data(part, CardVersion.V6);
            Assert.AreEqual(0, ((S_Time)part.getParam()).yearEnable);
            // Page_DateTime.RetrieveUIParam: a date format without the year, the week shown
            part.uiParam.dateFormat = "MM-dd";
            part.uiParam.showWeek = true;
            Bitmap after = Preview(part);
            byte[] v6 = Data(part, CardVersion.V6);
            S_Time p = (S_Time)part.getParam();
            // Both values flip from their defaults. The year value goes from 0 to 1, and the week
            // value goes to 0, matching bytes 23 and 47 below.
            Assert.AreEqual(new[] { 1, 0 }, new[] { p.yearEnable, p.weekEnable });
            // enable bytes: year at 23, week at 23 + 3 * (enable, x, y, colour = 8)
            Assert.AreEqual(new byte[] { 0, 1, 5, 1, 0 }, new[] { v6Before[23], v6Before[47], v6[3], v6[23], v6[47] });
            Assert.That(Count(before), Is.GreaterThan(0));
            // A different lit-pixel count shows the preview was redrawn with the new format.
            Assert.AreNotEqual(Count(before), Count(after));
        }

        /// <summary>Page_DateTime's day-first date (31/12/2024): drawn, and the day, month and year
        /// sent where they are drawn.</summary>
        [Test]
        public void DateTimeDayFirstFormat()
        {
            Zone_DateTime part = Add(new Zone_DateTime(program.DragLimitInfo, flag, null, null), program.AddDatetimeCounting);
            part.uiParam.dateFormat = "dd/MM/yyyy";
            Assert.That(Count(Preview(part)), Is.GreaterThan(0));
            S_Time p = (S_Time)part.getParam();
            // For a day-first date, the day must be drawn left of the month and the month left of
            // the year; the message prints all three x values.
            Assert.That(p.dayX < p.monthX && p.monthX < p.yearX, p.dayX + " " + p.monthX + " " + p.yearX);
            Assert.AreEqual(5, Data(part, CardVersion.V6)[3]);
        }

        [Test]
        public void DialHourHandAtTheSetTimeWithItsWidth()
        {
            // Full colour keeps the lime hand distinct, so it can be picked out by green of at
            // least 200 and red of at most 50.
            screen.uiParam.colorType = LEDTypes.ColorType.FullColor;
            Zone_Dial part = Add(new Zone_Dial(program.DragLimitInfo, flag, null, null), program.AddDialCounting);
            // page_Dial: time zone east by k hours, chosen so the hour hand lies far from the minute hand
            DateTime now = DateTime.Now;
            // The loop raises k until the hour hand is at least 90 degrees from the minute hand.
            // The hour angle is (h mod 12) times 30 plus minutes/2, and the minute angle is
            // minutes times 6; adding 540, taking mod 360 and subtracting 180 gives a difference
            // in minus 180 to 179. At 12:00, k is 0, 1 and 2, giving differences 0, 30 and 60, so
            // the loop stops at k 3 (90).
            int k = 0;
            while (Math.Abs(((now.Hour + k) % 12 * 30 + now.Minute / 2 - now.Minute * 6 + 540) % 360 - 180) < 90) k++;
            part.uiParam.jetLagType = LEDTypes.JetLag.Positive;
            part.uiParam.jetLagValue = k;
            part.uiParam.hourWidth = 3;
            part.uiParam.hourWidthIndex = 2;
            part.uiParam.hourColor = Color.Lime;
            Bitmap bmp = Preview(part);
            DateTime set = now.AddHours(k);
            // The expected hand angle, in radians, uses the set time; zero points to twelve
            // o'clock.
            double angle = ((set.Hour % 12) * 30 + set.Minute / 2.0) * Math.PI / 180;
            Point c = new Point(bmp.Width / 2, bmp.Height / 2);
            // The hand's length is a quarter of the shorter side, for example 8 on a 64 by 32
            // zone.
            int len = Math.Min(bmp.Width, bmp.Height) / 4;
            int green = 0;
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color px = bmp.GetPixel(x, y);
                    if (px.G < 200 || px.R > 50) continue;
                    green++;
                    // every hour-hand pixel lies within the hand's length and width along its angle
                    double along = (x - c.X) * Math.Sin(angle) - (y - c.Y) * Math.Cos(angle);
                    double across = (x - c.X) * Math.Cos(angle) + (y - c.Y) * Math.Sin(angle);
                    Assert.That(along, Is.InRange(-2.0, len + 2.0), "hour hand pixel " + x + "," + y);
                    Assert.That(Math.Abs(across), Is.LessThan(3.0), "hour hand pixel " + x + "," + y);
                }
            // More than len plus 2 green pixels rules out a one-pixel-wide line.
            Assert.That(green, Is.GreaterThan(len + 2), "a hand 3 wide");
            // Byte 18 must equal k and byte 55 the width 3. Byte 58 must equal the hand length len
            // derived above.
            byte[] v6 = Data(part, CardVersion.V6);
            // jet lag at 18; hand widths after the four date blocks of 8 bytes: 23 + 32
            Assert.AreEqual(new byte[] { 6, (byte)k, 3, 1, 1, (byte)len }, new[] { v6[3], v6[18], v6[55], v6[56], v6[57], v6[58] });
        }

        [Test]
        public void LunarRightAlignedOnThreeLines()
        {
            Zone_LunarCalendar part = Add(new Zone_LunarCalendar(program.DragLimitInfo, flag, null, null), program.AddLunarCounting);
            // page_Canlender.RetrieveUIParam
            part.uiParam.lineMode = Zone_LunarCalendar.LineMode.Treble;
            part.uiParam.alignMode = Zone_LunarCalendar.AlignMode.Right;
            S_Lunar p = (S_Lunar)part.getParam();
            Rectangle r = part.RectWithoutBorder;
            int tgWidth, nlWidth;
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                // Both texts are measured for today with the zone's font and no padding, as right
                // alignment needs.
                tgWidth = TextRenderer.MeasureText(g, Zone_LunarCalendar.GetYearText(DateTime.Now), part.uiParam.font, new Size(), TextFormatFlags.NoPadding).Width;
                nlWidth = TextRenderer.MeasureText(g, Zone_LunarCalendar.GetMonthDayText(DateTime.Now), part.uiParam.font, new Size(), TextFormatFlags.NoPadding).Width;
            }
            // Right alignment puts each line at the right edge minus its width. For example, with
            // the right edge at 64 and a width of 40, x is 24.
            Assert.AreEqual(new[] { r.Right - tgWidth, r.Right - nlWidth }, new[] { p.heavenlyStemsX, p.lunarX });
            Assert.That(p.lunarY, Is.GreaterThan(p.heavenlyStemsY));
            Bitmap bmp = Preview(part);
            Assert.That(Count(bmp), Is.GreaterThan(0));
            // The upper half, left of the wider text with a one-pixel margin, must be unlit.
            Assert.AreEqual(0, Count(bmp, new Rectangle(0, 0, r.Width - Math.Max(tgWidth, nlWidth) - 1, r.Height / 2)), "left of the right-aligned text");
            // Each item takes 8 bytes (show, x, y and colour), so the lunar x and y at 29 and 31
            // follow the stems' at 21 and 23.
            byte[] v6 = Data(part, CardVersion.V6);
            // width, height (18, 19); then show, x, y, colour (3) per item
            Assert.AreEqual(new[] { 7, p.heavenlyStemsX, p.heavenlyStemsY, p.lunarX, p.lunarY }, new[] { v6[3], BE16(v6, 21), BE16(v6, 23), BE16(v6, 29), BE16(v6, 31) });
        }

        [Test]
        public void CountingUpWithoutDays()
        {
            Zone_CountingUp part = Add(new Zone_CountingUp(program.DragLimitInfo, flag, null, null), program.AddCountingUpCounting);
            // Wide enough for the whole count, which is drawn centred and cut at the zone's sides.
            screen.uiParam.width = part.Width = 256;
            // The display rectangle is recomputed after the width change so the preview uses 256.
            part.UpdateDisplayRect();
            // page_countTime.CountingEventProc: the whole parameter set replaced, then day unchecked
            CountingPartition.UIParam p = part.UIPm;
            p.time = new DateTime(2019, 3, 4, 5, 6, 7);
            // The count runs on with the clock, so both pictures are taken within one second.
            Bitmap before, after;
            int second;
            // Both previews are retaken until the second is the same at the start and the end, so
            // the count cannot tick between them.
            do
            {
                second = DateTime.Now.Second;
                p.showDay = true;
                part.UIPm = p;
                before = Preview(part);
                p.showDay = false;
                part.UIPm = p;
                after = Preview(part);
            } while (DateTime.Now.Second != second);
            S_Counting s = (S_Counting)part.getParam();
            // The start year and month come from the set time 2019-03-04. The day value reads 1
            // and the hour value 0.
            Assert.AreEqual(new[] { 1, 0, 2019, 3 }, new[] { s.dayEnable, s.hourEnable, s.yearStart, s.monthStart });
            // Dropping the day field must leave fewer lit pixels.
            Assert.That(Count(after), Is.LessThan(Count(before)));
            // 2019 is sent as 20 and 19 (year/100 and year mod 100), then month 3 and day 4.
            byte[] v5 = Data(part, CardVersion.V5);
            // V5: flag 8, direction 0, start year as century and year, month, day
            Assert.AreEqual(new byte[] { 8, 0, 20, 19, 3, 4 }, new[] { v5[3], v5[15], v5[16], v5[17], v5[18], v5[19] });
        }

        [Test]
        public void CountingDownRemainingDays()
        {
            Zone_CountingDown part = Add(new Zone_CountingDown(program.DragLimitInfo, flag, null, null), program.AddCountingDownCounting);
            // The display rectangle is brought up to date before the parameters are read.
            part.UpdateDisplayRect();
            // Page_DownTime.CountingEventProc: the end three days from now, only the days shown
            CountingPartition.UIParam p = part.UIPm;
            // With the end three days ahead, by the time the preview draws, slightly less than
            // three days remain. Whole days round down to 2, shown as 0002.
            DateTime end = DateTime.Now.AddDays(3);
            p.time = end;
            p.showHour = p.showMinute = p.showSecond = false;
            part.UIPm = p;
            S_CoutingDown s = (S_CoutingDown)part.getParam();
            // The end date must match the set value, and the day value reads 0.
            Assert.AreEqual(new[] { end.Year, end.Month, end.Day, 0 }, new[] { s.yearEnd, s.monthEnd, s.dayEnd, s.dayEnable });
            // the preview shows 0002 remaining days at the day position
            Bitmap bmp = Preview(part);
            Bitmap expected = new Bitmap(bmp.Width, bmp.Height);
            Size sz;
            using (Graphics g = Graphics.FromImage(expected))
            {
                g.Clear(Color.Black);
                // The expected digits use the zone's font, day colour and day position, with no
                // padding.
                TextRenderer.DrawText(g, "0002", p.font, new Point(s.dayX, s.dayY), p.dayColor, TextFormatFlags.NoPadding);
                sz = TextRenderer.MeasureText(g, "0002", p.font, new Size(0, 0), TextFormatFlags.NoPadding);
            }
            Rectangle digits = new Rectangle(new Point(s.dayX, s.dayY), sz);
            // The digit rectangle must lie fully inside the preview, or the pixel loop below would
            // read outside it.
            Assert.That(new Rectangle(Point.Empty, bmp.Size).Contains(digits), digits.ToString());
            Assert.That(Count(expected), Is.GreaterThan(0));
            // Only the lit state is compared, not exact colours, within the digit rectangle.
            for (int y = digits.Top; y < digits.Bottom; y++)
                for (int x = digits.Left; x < digits.Right; x++)
                    Assert.AreEqual(Lit(expected.GetPixel(x, y)), Lit(bmp.GetPixel(x, y)), "day digits at " + x + "," + y);
            // V6 puts the direction at 20 and splits the end year into year/100 and year mod 100,
            // like the start year in V5.
            byte[] v6 = Data(part, CardVersion.V6);
            // V6: flag 8, direction 1 (down) at 20, end date from 21
            Assert.AreEqual(new byte[] { 8, 1, (byte)(end.Year / 100), (byte)(end.Year % 100), (byte)end.Month, (byte)end.Day },
                new[] { v6[3], v6[20], v6[21], v6[22], v6[23], v6[24] });
        }

        [Test]
        public void HumitureDigitCounts()
        {
            Zone_Humiture part = Add(new Zone_Humiture(program.DragLimitInfo, flag, null, null), program.AddHumitureCounting);
            // The default digit settings are previewed first so the change can be seen.
            Bitmap before = Preview(part);
            // page_Humiture: three whole digits, no decimals
            part.uiParam.intBit = 3;
            part.uiParam.intBitIndex = 2;
            part.uiParam.floatBit = 0;
            part.uiParam.floatBitIndex = 0;
            S_Humiture p = (S_Humiture)part.getParam();
            Assert.AreEqual(new[] { 3, 0 }, new[] { p.intDigits, p.decimalDigits });
            // A different lit-pixel count shows the preview redrew with three whole digits.
            Assert.AreNotEqual(Count(before), Count(Preview(part)));
            // The reading's x is read as a signed big-endian pair at bytes 26 and 27.
            byte[] v6 = Data(part, CardVersion.V6);
            // sensor 18, library width/height 19-20, 0, whole digits 22, decimals 23, then reading x, y
            Assert.AreEqual(new[] { 10, 1, 3, 0, p.temperatureX }, new[] { v6[3], v6[18], v6[22], v6[23], BE16(v6, 26) });
        }
    }
}
