/*
 * Declares a contract for applying a ColorType value to an implementer.
 */
using VELREVEL.Common;

namespace LEDEntity
{
    interface IChangeColor
    {
        void ChangeColor(ColorType color);
    }
}
