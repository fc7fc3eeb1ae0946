/*
 * Dialog that shows the movie's static frame, stretched to the given display size, above a
 * property grid bound to its BgProperties, so edits in the grid change that object directly.
 */
using System.Drawing;
using System.Windows.Forms;
using AnimationEffect;

namespace LED
{
    /// <summary>
    /// 编辑 Flash 背景动画的属性（SwfMovie.BgProperties），左侧按显示尺寸显示动画的静态图
    /// </summary>
    public class FormSwfBgEdit : Form
    {
        private PictureBox pictureBoxPreview;
        private PropertyGrid propertyGridBg;

        public FormSwfBgEdit(Size displaySize, SwfMovie movie)
        {
            InitializeComponent();
            pictureBoxPreview.Size = displaySize;
            if (movie.MovieData != null)
            {
                pictureBoxPreview.Image = movie.MovieData.StaticImage;
            }
            propertyGridBg.SelectedObject = movie.BgProperties;
        }

        private void InitializeComponent()
        {
            this.pictureBoxPreview = new PictureBox();
            this.propertyGridBg = new PropertyGrid();
            this.SuspendLayout();
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackColor = System.Drawing.Color.Black;
            this.pictureBoxPreview.Dock = DockStyle.Top;
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // propertyGridBg
            // 
            this.propertyGridBg.Dock = DockStyle.Fill;
            this.propertyGridBg.Name = "propertyGridBg";
            // 
            // FormSwfBgEdit
            // 
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.propertyGridBg);
            this.Controls.Add(this.pictureBoxPreview);
            this.Name = "FormSwfBgEdit";
            this.Text = "背景动画";
            this.ResumeLayout(false);
        }
    }
}
