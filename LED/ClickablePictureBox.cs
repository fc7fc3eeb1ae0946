/*
 * Picture box that passes each click to the handler given at construction. The handler runs after
 * the base OnClick has raised the normal Click event, and a null handler is skipped.
 */
using System;
using System.Windows.Forms;

namespace LED
{
    /// <summary>
    /// 分区里显示内容的图片框，单击时调用构造时传入的处理函数
    /// </summary>
    public class ClickablePictureBox : PictureBox
    {
        private EventHandler clickProc;

        public ClickablePictureBox(EventHandler clickProc)
        {
            this.clickProc = clickProc;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (clickProc != null)
            {
                clickProc(this, e);
            }
        }
    }
}
