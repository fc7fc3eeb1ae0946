/*
 * Bundles a lunar calendar display's settings into a serializable value type: the area's position
 * and size, then an enable value, coordinates and color for stems, lunar date and solar terms.
 */
using System;
using System.Drawing;

namespace LEDTypes
{
    [Serializable]
    public struct S_Lunar
    {
        public int flag;
        public int num;
        public int x;
        public int y;
        public int width;
        public int height;
        public int wordLibWidth_protocol;
        public int wordLibHeight_protocol;

        /// <summary>
        /// Each of the three groups below repeats the same four ints: enable, X, Y and color.
        /// </summary>
        public int heavenlyStemsEnable;
        public int heavenlyStemsX;
        public int heavenlyStemsY;
        public int heavenlyStemsColor;

        public int lunarEnable;
        public int lunarX;
        public int lunarY;
        public int lunarColor;

        public int solarTermsEnable;
        public int solarTermsX;
        public int solarTermsY;
        public int solarTermsColor;


        public Font libraryFont;    //自定义库显示字体
        public int wordLibrarySize_protocol;    //自定义库存储大小
    }
}
