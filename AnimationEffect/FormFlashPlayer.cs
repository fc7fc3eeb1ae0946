/*
 * Plays a Flash movie in a modal dialog and captures a series of screenshots of the player
 * control. LoadFlash sizes the window, plays the movie and blocks in ShowDialog; once the form is
 * shown, a one-shot 500 ms delay timer starts a periodic capture timer whose ticks append bitmaps
 * until enough exist, then the dialog closes with OK and callers read Pictures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace AnimationEffect
{
    public class FormFlashPlayer : Form
    {
        private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash1;
        private IContainer components = null;
        List<Bitmap> pictures;//抓到的照片
        Timer delayTakePictureTimer;
        Timer takePictureTimer;
        public FormFlashPlayer()
        {
            InitializeComponent();
            axShockwaveFlash1.CtlScale = ConfigurationManager.AppSettings["FlashScale"];
            pictures = new List<Bitmap>();
            delayTakePictureTimer = new Timer { Interval = 500 };
            // The capture period comes from the SwfPeriod1 app setting; int.Parse throws if it is
            // missing or not a number.
            takePictureTimer = new Timer { Interval = int.Parse(ConfigurationManager.AppSettings["SwfPeriod1"]) };
            delayTakePictureTimer.Tick += StartTakePictures;
            Shown += StartTakePictureTimer;
            takePictureTimer.Tick += TakePictureTick;
        }
        public Bitmap[] Pictures
        {
            // Returns a new array on each call; the bitmaps inside are the same objects held in
            // the list.
            get { return pictures.ToArray(); }
        }
        void TakePictureTick(object sender, EventArgs e)
        {
            pictures.Add(TakePicture());
            // Capture stops after the 41st frame, since the check is greater than 40; setting
            // DialogResult closes the modal dialog.
            if (pictures.Count > 40)
            {
                takePictureTimer.Enabled=false;
                Text = string.Format("{0}{1}",Text,pictures.Count.ToString());
                DialogResult=DialogResult.OK;
            }
        }
        void StartTakePictureTimer(object sender, EventArgs e)
        {
            delayTakePictureTimer.Enabled = true;
            axShockwaveFlash1.Play();
        }
        void StartTakePictures(object sender, EventArgs e)
        {
            pictures.Clear();
            takePictureTimer.Enabled = true;
            // Disabling it here makes the delay timer fire only once.
            delayTakePictureTimer.Enabled = false;
        }
        public void LoadFlash(Size displaySize,string path)
        {
            SetFlashDisplaySize(displaySize);
            axShockwaveFlash1.Movie = path;
            axShockwaveFlash1.Play();
            ShowDialog();
        }
        void SetFlashDisplaySize(Size displaySize)
        {
            int borderW = this.Width - this.ClientSize.Width;
            // Keeps the form's total chrome: for example, a 220x240 window with a 203x205 client
            // area gives borderW 17 and borderH 18, so a 300x200 display yields a 317x235 window.
            int borderH = this.Height - this.ClientSize.Height - borderW;
            this.Width = displaySize.Width + borderW;
            this.Height = displaySize.Height + borderW + borderH;
            axShockwaveFlash1.Size = displaySize;
        }
        Bitmap TakePicture()
        {
            return AnimationPlayer.GetImageOfControl(axShockwaveFlash1, axShockwaveFlash1.Size);//截图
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFlashPlayer));
            this.axShockwaveFlash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
            ((ISupportInitialize)(this.axShockwaveFlash1)).BeginInit();
            this.SuspendLayout();
            // 
            // axShockwaveFlash1
            // 
            this.axShockwaveFlash1.Enabled = true;
            this.axShockwaveFlash1.Location = new Point(0, 0);
            this.axShockwaveFlash1.Name = "axShockwaveFlash1";
            this.axShockwaveFlash1.OcxState = ((AxHost.State)(resources.GetObject("axShockwaveFlash1.OcxState")));
            this.axShockwaveFlash1.Size = new Size(192, 192);
            this.axShockwaveFlash1.TabIndex = 0;
            // 
            // FormFlashPlayer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(203, 205);
            this.ControlBox = false;
            this.Controls.Add(this.axShockwaveFlash1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FormFlashPlayer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "数据生成中...";
            ((ISupportInitialize)(this.axShockwaveFlash1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
