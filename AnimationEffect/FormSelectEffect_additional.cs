/*
 * Pixel size of each effect thumbnail in the selection grid.
 */
using VELREVEL.Common;

namespace AnimationEffect
{
    public partial class FormSelectEffect
    {
        const int SelectModelWidth = 108;
        const int SelectModelHeight = 32;
    }
}
