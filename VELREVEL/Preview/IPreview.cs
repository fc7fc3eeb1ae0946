/*
 * Defines what the preview manager hands each previewer: shared drawing canvases and their
 * Graphics, a type, a region, a run flag and per-worker synchronization events.
 */
using System.Drawing;
using VELREVEL.Common;
namespace VELREVEL.Preview
{
    public interface IPreview
    {
        Graphics ForeG { get; set; }
        Bitmap ForePic { get; set; }
        Graphics BG { get; set; }
        Bitmap BgPic { get; set; }
        PreviewType PvType { get; set; }
        VELREVEL.Common.Effect Effect { get; }
        Rectangle Rect { get; set; }
        bool Running { get; set; }
        SyncEvents SyncEvent { get; set; }
        void Start();
    }
}
