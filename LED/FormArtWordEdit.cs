/*
 * A small form whose three buttons each draw sample text with one effect. The first draws raised
 * text straight onto the window. The second draws grey-to-black gradient text into a bitmap and
 * offers to save it as BMP. The third draws sheared text onto the window. The nested helper
 * measures text to size a canvas. Its Parse method splits text into runs, each painted with a
 * horizontal gradient between neighbouring colours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using VELREVEL.Common;

namespace LED
{
    public class FormArtWordEdit : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 151);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "浮雕";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(98, 151);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "渐变";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(189, 151);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "倾斜";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // FormArtWordEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 185);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "FormArtWordEdit";
            this.Text = "FormArtWordEdit";
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.ComponentModel.IContainer components = null;

        public FormArtWordEdit()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Brush brFront = Brushes.Red;
            Brush brBack = Brushes.White;
            Font ft = new Font("宋体", Convert.ToInt16(40), FontStyle.Regular);
            // CreateGraphics draws on the window surface directly, so the text lasts only until
            // the form next repaints.
            Graphics g = CreateGraphics();
            string str = "博客园";
            SizeF sz = g.MeasureString(str, ft);
            // Width is the form's outer width and the subtraction is integer, so the halving
            // truncates: with Width 300 and text 121 wide, x is 89.
            float x = (Width - Convert.ToInt16(sz.Width)) / 2;
            float y = (Height - Convert.ToInt16(sz.Height)) / 2;
            // Red goes down first, one pixel right and down. White is then drawn on top at the
            // base position, so only a thin red edge shows, which gives the raised look.
            g.DrawString(str, ft, brFront, x + 1, y + 1);
            g.DrawString(str, ft, brBack, x + 0, y + 0);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The text is drawn at the origin of the 64 by 16 bitmap that BITools.NewBmp returns.
            Bitmap desktopImg = BITools.NewBmp(64,16);
            using (Graphics g = Graphics.FromImage(desktopImg))
            {
                string str = " 博客园";
                Font ft = new Font("宋体", 12F, FontStyle.Regular);
                //绘制渐变效果文本
                PointF pt = new PointF(0, 0);
                SizeF sz = g.MeasureString(str, ft);//获取绘制文本的尺寸
                RectangleF rectText = new RectangleF(pt, sz);//绘制文本矩形区域
                //定义渐变画刷
                System.Drawing.Brush brsh = new System.Drawing.Drawing2D.LinearGradientBrush(rectText, Color.FromArgb(128,128,128), Color.FromArgb(8,8,8), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                //采用渐变画刷绘制字符串
                g.DrawString(str, ft, brsh, 0, 0);
            }
            // The bitmap is written only if the user confirms the dialog; on cancel it is
            // discarded.
            using (SaveFileDialog dlg = new SaveFileDialog { FileName = "c.bmp", Filter = "BMP|*.bmp" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    desktopImg.Save(dlg.FileName, ImageFormat.Bmp);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Brush brFront = Brushes.Blue;
            Font ft = new Font("幼圆", Convert.ToInt16(40), FontStyle.Regular);
            Graphics g = CreateGraphics();
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            string str = "博客园";
            SizeF sz = g.MeasureString(str, ft);//测量绘制字符串的尺寸
            //设置绘制文本的显示位置
            float x = (Width - Convert.ToInt16(sz.Width)) / 2;
            float y = (Height - Convert.ToInt16(sz.Height)) / 2;
            //以下使用平移的办法显示文本，因为倾斜矩阵变换时，都是以原点坐标
            //开始变形的，为了显示文本位置正确，采用平移文本位置的方法解决
            g.TranslateTransform(x, y);
            //获取平移矩阵
            Matrix sx = g.Transform;
            //设置矩阵元素
            float shearX = 0.55F;// 设置水平倾斜率
            float shearY = 0.1F;// 设置垂直倾斜率
            //扭转变换
            sx.Shear(shearX, shearY);
            // The Transform getter hands back a copy, so the sheared matrix only takes effect once
            // it is assigned back here.
            g.Transform = sx;//重置Graphics对象的变换矩阵
            //注意，这里的绘制位置使用的是0,0坐标位置
            g.DrawString(str, ft, brFront, 0, 0);
        }

        /// <summary>
        /// Holds the text, font and colour settings for gradient text. DrawItems keeps the pieces
        /// that Parse builds, one brush and position each.
        /// </summary>
        private class GradientTextHelper
        {
            public string Text { get; set; }
            public string FontName { get; set; }
            public int FontSize { get; set; }
            public Size DisplaySize { get; set; }
            public Color[] Colors { get; set; }
            private List<GradientTextItem> DrawItems { get; set; }
            public GradientTextHelper()
            {
                DrawItems = new List<GradientTextItem>();
            }
            public Bitmap[] GetBmp()
            {
                Font ft = new Font(FontName, FontSize);
                //获取绘制该文本的宽度
                SizeF size;
                // Measuring needs a Graphics, so a throwaway 10 by 10 bitmap supplies one and is
                // disposed once the size is known.
                using (Bitmap bmpTemp = new Bitmap(10, 10))
                using (var gx = Graphics.FromImage(bmpTemp))
                {
                    size = gx.MeasureString(Text, ft);
                }
                //创建绘制文本的满足尺寸的画布
                Bitmap bmp = new Bitmap((int)Math.Ceiling(size.Width), DisplaySize.Height);
                //获得绘制上下文
                using (Graphics g = Graphics.FromImage(bmp))
                {
                }
                // The result is an array holding a single bitmap.
                return new Bitmap[] { bmp };
            }

            private void Parse(Graphics g, Font ft, Size size)
            {
                DrawItems.Clear();
                if (this.Colors != null && this.Colors.Length > 1)
                {
                    // N colours give N − 1 runs. Each run fades from one colour to the next, and
                    // the runs sit side by side, each starting where the last ended.
                    int colorsCount = Colors.Length - 1;
                    int count = Text.Length / colorsCount;
                    int currPt = 0;
                    PointF pt = PointF.Empty;
                    for (int i = 1; i <= colorsCount; i++)
                    {
                        // The last run takes all remaining characters. For example, 7 characters
                        // and 3 colours give count 3, so the runs hold 3 and then 4 characters. If
                        // there are fewer characters than runs, count is 0 and the earlier runs
                        // are empty.
                        string substr = i == colorsCount ? (Text.Substring(currPt)) : (Text.Substring(currPt, count));
                        SizeF sz = g.MeasureString(substr, ft);
                        // The brush rectangle is rounded from the run's position and its measured
                        // size, which ToSize truncates, so the gradient spans just that run.
                        GradientTextItem item = new GradientTextItem { Brush = new LinearGradientBrush(new Rectangle(Point.Round(pt), sz.ToSize()), this.Colors[i - 1], this.Colors[i], LinearGradientMode.Horizontal), Loacation = pt, Text = substr };
                        this.DrawItems.Add(item);
                        pt.X += sz.Width;
                        currPt += substr.Length;
                    }
                }
                else
                {
                    // With no colours or only one, the whole text becomes a single solid red item
                    // at the origin.
                    GradientTextItem item = new GradientTextItem { Brush = new SolidBrush(System.Drawing.Color.Red), Loacation = new PointF(0, 0), Text = Text };
                    this.DrawItems.Add(item);
                }
            }
            class GradientTextItem
            {
                public string Text { get; set; }
                public Brush Brush { get; set; }
                public PointF Loacation { get; set; }
            }

        }

    }
}
