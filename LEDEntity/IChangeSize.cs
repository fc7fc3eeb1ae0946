/*
 * Declares a contract that passes a new System.Drawing.Size to implementers.
 */
using System.Drawing;

namespace LEDEntity
{
    interface IChangeSize
    {
        void ChangeSize(Size sz);
    }
}
