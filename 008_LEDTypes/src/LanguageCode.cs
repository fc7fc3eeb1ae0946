namespace LEDTypes
{
    /// <summary>
    /// Values are stored as numbers; append new languages at the end.
    /// </summary>
    public enum LanguageCode
    {
        English = 0,
        SimplifiedChinese = 1,
        big5 = 2,
        German = 3,
        Korean = 4,
        Russian = 5,
        Spanish = 6,
        Chinese = SimplifiedChinese,
        ChineseT = big5,
        Korea = Korean
    }
}
