/*
 * Rectangle is an alias with Rect's value, so both names compare equal.
 */
namespace QuaraTro.Imaging {
    public enum ImageCellType {
        Line,
        XLine,
        Rect,
        Rectangle = Rect
    }

    public enum ImageCellEffect {
        LeftRight
    }
}
