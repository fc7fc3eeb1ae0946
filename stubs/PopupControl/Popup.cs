// Stand-in for the PopupControl library (not available from any package registry): a popup that hosts
// a control, written from the callers; a ToolStripDropDown with a ToolStripControlHost does the work.
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            Content = content;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            host.AutoSize = false;
            Size = content.Size;
            Items.Add(host);
        }

        public Control Content { get; private set; }
    }
}

namespace PopupControl.PowerControl
{
    internal static class NamespaceMarker
    {
    }
}
