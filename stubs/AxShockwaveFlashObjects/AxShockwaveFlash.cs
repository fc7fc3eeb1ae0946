// Stand-in for the Flash player ActiveX control wrapper AxShockwaveFlashObjects (not available from any
// package registry): a plain control that only holds the values the callers set and draws nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        public string CtlScale { get; set; }
        public string Movie { get; set; }
        public AxHost.State OcxState { get; set; }

        public void Play()
        {
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
