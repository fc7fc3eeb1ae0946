/*
 * Shows the hovered item's text as a tooltip in a list box, and moves a file in and out of a
 * stream as an 8-byte length prefix followed by its bytes. PackFile writes that format from the
 * file at the path. UnPackFile reads it back into a new temporary file and makes the path point to
 * that file.
 */
namespace LED
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using LED.Properties;
    using LEDEntity;
    using LEDTools;
    using LEDTypes;
    using PopupControl;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    internal class TipListBox : ListBox
    {
        // Fields
        private ToolTip tip = new ToolTip();

        // Methods
        private void SetTipMessage(string strTip)
        {
            this.tip.SetToolTip(this, strTip);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // IndexFromPoint gives -1 when the pointer is over no item, so the tooltip text is
            // left empty.
            int index = base.IndexFromPoint(e.Location);
            string strTip = "";
            if (index != -1)
            {
                strTip = base.GetItemText(base.Items[index]);
            }
            this.SetTipMessage(strTip);
        }
    }

    internal class PackFileObj : IPackFile
    {
        // Fields
        private string path;

        // Methods
        public PackFileObj(string fullPath)
        {
            this.path = fullPath;
        }

        public void PackFile(Stream destStream)
        {
            using (FileStream stream = new FileStream(this.path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                FileInfo info = new FileInfo(this.path);
                byte[] buffer = BitConverter.GetBytes(info.Length);
                // buffer.Length (8) times the size of one byte (1) writes all 8 bytes of the
                // length prefix. UnPackFile reads back exactly those 8 bytes.
                destStream.Write(buffer, 0, buffer.Length * Marshal.SizeOf(buffer[0]));
                stream.CopyTo(destStream);
            }
        }

        public void UnPackFile(Stream sourceStream)
        {
            string fileName = Tools.GenerateNewFileName();
            // From here on, Path returns the new temporary copy, not the file first given to the
            // constructor.
            this.path = Tools.GetTempFileFullPath(fileName);
            using (FileStream stream = new FileStream(this.path, FileMode.Create))
            {
                byte[] buffer = new byte[8];
                sourceStream.Read(buffer, 0, buffer.Length);
                long count = BitConverter.ToInt64(buffer, 0);
                if (count < 0L)
                {
                    throw new InvalidDataException();
                }
                // The chunk buffer is capped at 0x14000 (81920) bytes. A 1000-byte payload gets a
                // 1000-byte buffer, and a zero-length payload gets an empty one.
                byte[] buffer2 = new byte[(int) Math.Min(count, 0x14000L)];
                while (count > 0L)
                {
                    // Reading at most the remaining count leaves any bytes after this payload in
                    // the source stream.
                    int read = sourceStream.Read(buffer2, 0, (int) Math.Min(count, (long) buffer2.Length));
                    if (read <= 0)
                    {
                        // If the source ends early, the loop stops and the temporary file keeps
                        // only the bytes received.
                        break;
                    }
                    stream.Write(buffer2, 0, read);
                    count -= read;
                }
            }
        }


        // Properties
        public string Path
        {
            get
            {
                return this.path;
            }
        }
    }
}
