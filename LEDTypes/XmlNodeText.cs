/*
 * Gathers XML node names as static string fields, Root and its LedObj child among them, following
 * the tree in the comment below.
 */
namespace LEDTypes
{
    public struct XmlNodeText
    {
        //------程序中所有出现了XmlNode的地方都应该遵循这个结构来写作------
        /*root  ledobj
     * fm1
     * effect
     * effect speed
     * clear
     * shiftout
     * datetimepage
     * dailpage
     * config forms
     * message
     */
        //Root
        public static string Root = "Root";

        //Root.LedObj
        public static string LedObj = "LedObj";
        /// <summary>
        /// Most values equal the field name without the Str suffix. The fields are static but not
        /// readonly, so one assignment changes the name for all code.
        /// </summary>
        public static string Form1Str = "Form1";
        public static string EffectStr = "Effect";
        public static string EffectSpeedStr = "EffectSpeed";
        public static string ClearType = "ClearType";
        public static string ShiftOut = "ShiftOut";
        public static string DateTimePage = "DateTimePage";
        public static string DialPage = "DialPage";
        public static string ScreenConfigForm = "ScreenConfigForm";

        public static string MessageLabel = "Message";
    }
}
