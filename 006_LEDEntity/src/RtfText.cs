using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LEDTools;

namespace LEDEntity
{
    /// <summary>
    /// 图文项中的一段RTF文本：保存RTF文件路径及按显示尺寸生成的各页位图
    /// </summary>
    [Serializable]
    public class RtfText
    {
        private string path;
        private Size displaySize;
        private List<Bitmap> bmpList = new List<Bitmap>();
        [NonSerialized]
        private Control[] ctrls;

        public RtfText(Control[] ctrls, string path)
        {
            this.ctrls = ctrls;
            this.path = path;
        }

        public string Path
        {
            get { return path; }
        }

        public List<Bitmap> BmpList
        {
            get { return bmpList; }
        }

        public Size DisplaySize
        {
            get { return displaySize; }
            set { displaySize = value; }
        }

        /// <summary>
        /// 复制一份：RTF文件复制到临时目录，位图各自复制
        /// </summary>
        public RtfText Clone()
        {
            RtfText clone = new RtfText(ctrls, Tools.CopyToTempDir(path));
            clone.displaySize = displaySize;
            foreach (Bitmap bmp in bmpList)
            {
                clone.bmpList.Add(new Bitmap(bmp));
            }
            return clone;
        }

        /// <summary>
        /// 反序列化后重新关联编辑控件
        /// </summary>
        public void AfterDeserialize(Control[] ctrls)
        {
            this.ctrls = ctrls;
        }
    }
}
