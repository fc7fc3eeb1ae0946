namespace LEDTypes
{
    /// <summary>
    /// East of UTC is Positive, west is Negative.
    /// </summary>
    public enum JetLag
    {
        Positive = 0,   //东区为正，西区为负    zao(+) wan(-)
        Negative = 1
    }
}
