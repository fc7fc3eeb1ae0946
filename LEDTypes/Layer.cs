/*
 * Three partition layers, 0 to 2, with two alias names.
 */
namespace LEDTypes
{
    /// <summary>
    /// 分区背景层属性
    /// </summary>
    public enum Layer
    {
        Foreground = 0,
        Background=1,
        Downmost=2,
        Bg = Downmost,
        静态文本图层 = Background,
    }
}
