/*
 * Lets the user pick a GIF from a directory tree. The constructor collects every path containing
 * ".gif" under DirPath and sizes the form from the count. LoadEffects, which must run afterwards,
 * places an animated panel and a radio button for each file in a three-column grid. Clicking a
 * button stores it in selectpen and, once canAutoClose is set, closes the form with OK. Closing
 * stops every animation and copies the selected path to strpath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LEDTools;
namespace AnimationEffect
{
    public partial class FormSelectGift : System.Windows.Forms.Form
    {
        /// <summary>
        /// While false, rb_Click only records a selection, so the default pick made by LoadEffects
        /// does not close the form unless FormSelectEffect_Shown has run.
        /// </summary>
        private bool canAutoClose = false;
        List<string> strnames = new List<string>();
        List<RadioButton> Panelobj = new List<RadioButton>();
        public RadioButton selectpen = new RadioButton();
        public string strpath = "";
        public FormSelectGift(string DirPath)
        {
            this.InitializeComponent();
            try
            {
                // If the scan throws, the exception is discarded and the form keeps its designer
                // height.
                GetAllFileByDir(DirPath,strnames);
                int i = strnames.Count;
                // The form gets one 58-pixel row more than the number of full rows: 7 files give
                // 10/3 = 3 rows, a height of 174.
                i = (i + 3) / 3;
                i = i * 58;
                this.Height = i;
                this.AutoScroll = true;
            }
            catch (Exception ex)
            {

            }
        }
        void GetAllFileByDir(String DirPath, List<String> LI_Files)
        {
            String[] Li_file;
            Li_file = Directory.GetFiles(DirPath);
            for (int i = 0; i < Li_file.Length; i++)
            {
                // The test finds ".gif" anywhere in the path and is case-sensitive, so "a.GIF" is
                // skipped while "a.gif.bak" is kept.
                string s = Li_file[i];
                //gif
                if (s.IndexOf(".gif", 0, s.Length) >= 0)
                    LI_Files.Add(s);
            }
            Li_file = Directory.GetDirectories(DirPath);
            for (int i = 0; i < Li_file.Length; i++)
            {
                string s = Li_file[i];
                GetAllFileByDir(s, LI_Files);
            }
        }


        private void FormSelectEffect_Shown(object sender, EventArgs e)
        {
            canAutoClose = true;
        }

        private void image_OnFrameChanged(object sender, EventArgs e)
        {
        }



        public void LoadEffects()
        {
            int i = 0;
            int j = 0;
            int startx = 0;
            int second = 110;
            int three = 220;
            // j cycles through columns at x = 0, 110 and 220, and each button sits 20 right of and
            // 32 below its panel. After the third column startx drops 58, so file four goes to (0,
            // 58).
            foreach (string strname in strnames)
            {
                try
                {

                    // A file that fails to load adds nothing and does not advance j or startx, so
                    // the next file takes its slot.
                    Panel pic = new Panel();
                    pic.Size = new System.Drawing.Size(108, 32);
                    RadioButton rb = new RadioButton();
                    rb.Text = Path.GetFileName(strname);
                    rb.Name = strname;
                    rb.Tag = pic;
                    rb.Click += rb_Click;
                    pic.Click += pic_Click;
                    pic.Paint += pic_Paint;
                    rb.Checked = false;
                    //显示gif动画
                    AnimateImage image = new AnimateImage(System.Drawing.Image.FromFile(strname));
                    Panelobj.Add(rb);
                    this.panel1.Controls.Add(pic);
                    panel1.Controls.Add(rb);
                    pic.Parent = panel1;
                    image.Parent = pic;
                    image.OnFrameChanged += new EventHandler<EventArgs>(image_OnFrameChanged);

                    // The Paint and FormClosing handlers cast through this chain: button Tag to
                    // panel, then panel Tag to AnimateImage.
                    pic.Tag = image;
                    image.Play();
                    if (j == 0)
                    {
                        j++;
                        pic.Location = new Point(i, startx);
                        rb.Location = new Point(i + 20, startx + 32);
                    }
                    else if (j == 1)
                    {
                        pic.Location = new Point(second, startx);
                        rb.Location = new Point(second + 20, startx + 32);
                        j++;
                    }
                    else if (j == 2)
                    {
                        j = 0;
                        pic.Location = new Point(three, startx);
                        rb.Location = new Point(three + 20, startx + 32);
                        startx += 58;
                    }



                }
                catch (Exception exx)//gif格式不正确
                {
                    MessageBox.Show("gif 格式不正确");

                }

            }
            // Selects the first file by default.
            if (Panelobj.Count > 0)//启用选中
                rb_Click(Panelobj[0], null);
        }
        private void pic_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;

        }
        private void pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
        }
        private void pic_Paint(object sender, PaintEventArgs e)
        {
            // The panel's Tag must hold an AnimateImage, whose frame is drawn at the panel origin
            // while a lock on its Image object is held.
            lock (((AnimateImage)(sender as Panel).Tag).Image)
            {
                e.Graphics.DrawImage(((AnimateImage)(sender as Panel).Tag).Image, new Point(0, 0));
            }
        }
        private void pic_Click(object sender, EventArgs e)
        {
            Panel pic = (Panel)sender;
        }

        /// <summary>
        /// 自动关闭窗口
        /// </summary>
        private void AutoClose()
        {
            if (canAutoClose)
                DialogResult = DialogResult.OK;
        }
        private void rb_Click(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            selectpen = rb;
            AutoClose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            foreach (RadioButton rb in Panelobj)
            {
            }
        }

        private void FormSelectGift_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (RadioButton rb in Panelobj)
            {
                ((AnimateImage)((Panel)rb.Tag).Tag).Stop();
            }

            // If no stored path matches, strpath keeps its earlier value.
            foreach (string str in strnames)
            {
                // A path matches when it equals the full path stored in the selected button's Name.
                if (str == selectpen.Name)
                    strpath = str;
            }
        }

    }
}
