/*
 * Panel with four frame buttons and a position label. The buttons move nothing themselves: each
 * click raises the matching Move event for subscribers, but only while DataSource is set. The
 * label is then refreshed from DataSource. The buttons are enabled only while the source has at
 * least one frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LEDEntity;

namespace LED
{
    /// <summary>
    /// 帧导航条：第一帧、上一帧、下一帧、最后一帧四个按钮和当前帧位置，DataSource为当前可翻帧的分区
    /// </summary>
    public class Negavator : Panel, ILanguage
    {
        private Button buttonFirst;
        private Button buttonPrevious;
        private Button buttonNext;
        private Button buttonLast;
        private Label labelPosition;
        private IBmpNavigation dataSource;

        public event EventHandler MoveFirstClick;
        public event EventHandler MovePreviousClick;
        public event EventHandler MoveNextClick;
        public event EventHandler MoveLastClick;

        public Negavator()
        {
            // 160 is four 25-pixel buttons plus the 60-pixel label.
            this.Size = new Size(160, 25);
            this.labelPosition = new Label();
            this.labelPosition.Dock = DockStyle.Left;
            this.labelPosition.TextAlign = ContentAlignment.MiddleCenter;
            this.labelPosition.Width = 60;
            // Later-added Left-docked controls sit further left. Adding them in reverse therefore
            // shows |< < position > >| from left to right.
            this.buttonLast = NewButton(">|", delegate(object sender, EventArgs e) { OnMove(MoveLastClick, sender, e); });
            this.buttonNext = NewButton(">", delegate(object sender, EventArgs e) { OnMove(MoveNextClick, sender, e); });
            this.buttonPrevious = NewButton("<", delegate(object sender, EventArgs e) { OnMove(MovePreviousClick, sender, e); });
            this.buttonFirst = NewButton("|<", delegate(object sender, EventArgs e) { OnMove(MoveFirstClick, sender, e); });
            this.Controls.Add(this.buttonLast);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.buttonPrevious);
            this.Controls.Add(this.buttonFirst);
            // Called here so the buttons start disabled and the label reads 0 / 0 before any
            // source is set.
            UpdatePosition();
        }

        /// <summary>
        /// 可翻帧的对象，为null时按钮不可用
        /// </summary>
        public IBmpNavigation DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                UpdatePosition();
            }
        }

        public void ChangeLanguage()
        {
            // The label holds only numbers, so a language change just refreshes it.
            UpdatePosition();
        }

        private Button NewButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Dock = DockStyle.Left;
            button.Width = 25;
            button.Click += click;
            return button;
        }

        private void OnMove(EventHandler handler, object sender, EventArgs e)
        {
            if (dataSource != null && handler != null)
            {
                handler(sender, e);
            }
            // Runs after the handler so the label shows the frame the subscriber moved to. It also
            // runs when nothing was raised.
            UpdatePosition();
        }

        /// <summary>
        /// 显示“当前帧/总帧数”
        /// </summary>
        private void UpdatePosition()
        {
            bool hasFrames = dataSource != null && dataSource.BmpList != null && dataSource.BmpList.Count > 0;
            // The index is zero-based. Example: BmpFrameIndex 2 with 5 bitmaps shows "3 / 5", and
            // a null or empty BmpList shows "0 / 0".
            this.labelPosition.Text = hasFrames ? string.Format("{0} / {1}", dataSource.BmpFrameIndex + 1, dataSource.BmpList.Count) : "0 / 0";
            this.buttonFirst.Enabled = this.buttonPrevious.Enabled = this.buttonNext.Enabled = this.buttonLast.Enabled = hasFrames;
        }
    }
}
