namespace LED
{
    public enum MsgType
    {
        MsgBox,
        Silent,
        Msg = MsgBox, DisplayAndBar = MsgBox
    }
    public enum ConfigMode
    {
        OnlineConfig,                       
        InitialConfig,
        ModeModify = OnlineConfig
    }
    public delegate bool IsSelectedDelegate();

    internal delegate void ReadCardInfoDelegate(byte[] data);

    internal delegate void ShowMessageDelegate(string text, string caption);

    public delegate void ProgressSafe(int n);

    /// <summary>
    /// A delegate with the same name and signature exists in Melrivex.Led.Communication; the two are
    /// distinct types and cannot be assigned to each other.
    /// </summary>
    public delegate void CommOverEventHandler(int overFlag);
}
