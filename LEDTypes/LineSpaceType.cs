namespace LEDTypes
{
    /// <summary>
    /// Custom means the spacing value is given by the user.
    /// </summary>
    public enum LineSpaceType
    {
        SingleSpace = 0,    //单倍行距
        OnePointFiveSpace = 1,    //1.5倍行距
        DoubleSpace = 2,     //2倍行距
        Custom = 3         //自定义行距
    }
}
