/*
 * Lets the user pick one animation effect from a grid of thumbnails with radio buttons.
 * LoadEffects builds a PictureBox and RadioButton for each EffectData, links the two to each other
 * through their Tag properties, and maps each PictureBox to its data in effectDic, which every
 * event handler uses for lookup. Hovering swaps in the animated image, and clicking either the
 * picture or its button records the choice in SelectedEData and, once the form has been shown,
 * closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELREVEL.Common;

namespace AnimationEffect
{
    public partial class FormSelectEffect : Form
    {
        private Panel panel1;
        private IContainer components = null;
        /// <summary>
        /// Keyed by the PictureBox created for each effect; radio buttons reach their entry through
        /// their Tag.
        /// </summary>
        Dictionary<PictureBox, EffectData> effectDic = new Dictionary<PictureBox, EffectData>();
        public FormSelectEffect()
        {
            InitializeComponent();
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            resources.ApplyResources(this, "$this");
            Shown += FormSelectEffect_Shown;
        }
        void FormSelectEffect_Shown(object sender, EventArgs e)
        {
            canAutoClose = true;
        }

        EffectData selectedEData;

        public EffectData SelectedEData
        {
            get { return selectedEData; }
            private set { selectedEData = value; }
        }

        /// <summary>
        /// findTextFunc turns each effect's Name into its radio button label; an effect whose Name
        /// equals selEffect starts checked and becomes SelectedEData, and if none matches,
        /// SelectedEData stays null.
        /// </summary>
        public void LoadEffects(VELREVEL.Common.Func<string, string> findTextFunc, IEnumerable<EffectData> effects, string selEffect)
        {
            bool toTheRight = true;
            int tempHeight = 0; //panel 高度
            int tempWidth = 0;
            // Layout is two columns: items in even positions go at x 0 and odd ones at x 110 (108
            // + 2), and after each odd item the row moves down by 58 (32 + 26), so items 0 and 1
            // sit at y 0 and items 2 and 3 at y 58.
            int space = SelectModelWidth + 2;
            foreach (var effectData in effects)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Size = new Size(SelectModelWidth, SelectModelHeight);
                pictureBox.Image = effectData.StaticImage;
                RadioButton radioButton = new RadioButton();
                radioButton.Text = findTextFunc(effectData.Name);
                bool isSel = effectData.Name == selEffect;
                if (isSel)
                {
                    radioButton.Checked = true;
                    SelectedEData = effectData;
                }
                radioButton.Tag = pictureBox;
                pictureBox.Tag = radioButton;

                radioButton.Click += new EventHandler(rb_Click);
                pictureBox.Click += new EventHandler(pic_Click);
                pictureBox.MouseEnter += new EventHandler(pic_MouseEnter);
                pictureBox.MouseLeave += new EventHandler(pic_MouseLeave);


                effectDic.Add(pictureBox, effectData);

                panel1.Controls.Add(pictureBox);
                panel1.Controls.Add(radioButton);
                pictureBox.Parent = panel1;
                if (toTheRight)
                {
                    pictureBox.Location = new Point(tempWidth, tempHeight);
                    // The radio button sits 20 pixels right of its picture and 32 down, directly
                    // below it because pictures are 32 high.
                    radioButton.Location = new Point(tempWidth + 20, tempHeight + 32);
                    toTheRight = false;
                }
                else
                {
                    pictureBox.Location = new Point(space, tempHeight);
                    radioButton.Location = new Point(space + 20, tempHeight + 32);
                    tempHeight = tempHeight + SelectModelHeight + 26;
                    toTheRight = true;
                }
            }
        }
        void pic_MouseEnter(object sender, EventArgs e)
        {
            var pictureBox = (PictureBox)sender;
            pictureBox.Image = effectDic[pictureBox].GifImage;
        }
        void pic_MouseLeave(object sender, EventArgs e)
        {
            var pictureBox = (PictureBox)sender;
            pictureBox.Image = effectDic[pictureBox].StaticImage;
        }
        void pic_Click(object sender, EventArgs e)
        {
            var pictureBox = (PictureBox)sender;
            var radioButton = (RadioButton)pictureBox.Tag;
            radioButton.Checked = true;
            SelectedEData = effectDic[pictureBox];
            AutoClose();
        }
        /// <summary>
        /// False until the Shown event fires, so AutoClose does nothing before the form is
        /// displayed.
        /// </summary>
        bool canAutoClose = false;
        void AutoClose()
        {
            if (canAutoClose)
            {
                DialogResult = DialogResult.OK;
            }
        }
        void rb_Click(object sender, EventArgs e)
        {
            var rb = (RadioButton)sender;
            SelectedEData = effectDic[rb.Tag as PictureBox];
            AutoClose();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSelectEffect));
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FormSelectEffect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectEffect";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
