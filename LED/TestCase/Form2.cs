namespace LED.TestCase
{
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// Description of Form2.
    /// </summary>
    public class Form2 : Form
    {
        /// <summary>
        /// Holds designer-created components so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form2()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: an empty form with a 185x83 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(185, 83);
            this.Name = "Form2";
            this.Text = "Form2";
            this.ResumeLayout(false);

        }
    }
}
