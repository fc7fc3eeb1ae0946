/*
 * Hosts an AnimationPlayer in a tool window sized to fit it, starts the player 500 ms after the
 * window is shown, and closes with DialogResult.OK when the player raises PlayerEvent, first
 * appending its PicNo to the title. AddPlayer must be called before the timer fires, because
 * TakePicture starts the stored player.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnimationEffect
{
    public class FormAmPlayer : Form
    {
        private AnimationPlayer player;
        private System.ComponentModel.IContainer components = null;
        public FormAmPlayer()
        {
            InitializeComponent();
            delayTimer = new System.Windows.Forms.Timer();
            delayTimer.Interval = 500;
            delayTimer.Tick+=new EventHandler(TakePicture);
            new ComponentResourceManager(this.GetType()).ApplyResources(this, "$this");
            this.ControlBox = false;
            Shown += new EventHandler(FormAmPlayer_Shown);
        }
        private System.Windows.Forms.Timer delayTimer;
        private void TakePicture(object sender, EventArgs e)
        {
            // Disabling first makes the timer fire only once.
            delayTimer.Enabled = false;
            player.Start();
        }

        private void FormAmPlayer_Shown(object sender, EventArgs e)
        {
            delayTimer.Enabled = true;
        }
        public void AddPlayer(AnimationPlayer player)
        {
            // With a 300x300 frame around a 284x262 client, deltaWidth is 16 and deltaHeight 22,
            // so after resizing the client area is exactly the player's size.
            int deltaWidth = this.Width - this.ClientSize.Width;
            int deltaHeight = this.Height - this.ClientSize.Height - deltaWidth;
            player.Parent = this;
            // Removing first stops a repeated call from subscribing twice.
            player.PlayerEvent -=new Action<AnimationEventType>(PlayerEventOccured);
            player.PlayerEvent +=new Action<AnimationEventType>(PlayerEventOccured);

            this.Width = player.Width + deltaWidth;
            this.Height = player.Height + deltaWidth + deltaHeight;
            this.player = player;
        }

        private void PlayerEventOccured(AnimationEventType et)
        {
            this.Text = string.Format("{0}{1}",this.Text, player.PicNo.ToString());
            Thread.Sleep(50);
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }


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
            this.SuspendLayout();
            // 
            // FormAmPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAmPlayer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成动画中...";
            this.ResumeLayout(false);
        }
    }
}
