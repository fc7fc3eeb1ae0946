/*
 * Pairs a frame's bitmap and its source bitmap with that frame's effect settings.
 */
using System.Drawing;

namespace LEDTypes
{
    public struct ActAttribute
    {
        public Bitmap bmp;

        public Bitmap bmpOrgin;

        //常规不动画以外
        public EffectUIParam attribute;
    }
}
