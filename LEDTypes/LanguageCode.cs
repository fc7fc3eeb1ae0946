/*
 * Numbers seven UI languages, 0 to 6, and gives them many alias names.
 */
namespace LEDTypes
{
    public enum LanguageCode
    {
        English = 0,
        SimplifiedChinese = 1,
        big5 = 2,
        German = 3,
        Korean = 4,
        Russian = 5,
        Spanish = 6,
        /// <summary>
        /// Aliases equal their values, so LanguageCode.JAPANESE == LanguageCode.big5 is true;
        /// compare by value, not by name.
        /// </summary>
        Chinese = SimplifiedChinese,
        ChineseT = big5,
        Korea = Korean,
        english = English,
        /// <summary>
        /// 语言菜单第1到7项（English、繁體、简体、Русский、Deutsch、한국어、Español）的标记名，值按菜单位置
        /// </summary>
        ENGLISH = English, JAPANESE = big5, SIMPLIFIED_CHINESE = SimplifiedChinese, THAI = Russian, ARABIC = German, KOREAN = Korean, PERSIAN = Spanish,
        BIG5 = big5
    }
}
