/*
 * Pairs an LedScreen with an edit state and with remembered width, height, colour type and card
 * name values, which are kept apart from the screen itself.
 */
using LEDEntity;
using VELREVEL.Common;

namespace LED
{
    enum ScreenState
    {
        /// <summary>
        /// Orgin is the enum's zero value, so every new ScreenInfo starts as Orgin until State is
        /// set.
        /// </summary>
        Orgin, Modified, New,
    }
    class ScreenInfo
    {
        /// <summary>
        /// Screen is set only in the constructor. The remembered original values stay at 0 or null
        /// until they are assigned.
        /// </summary>
        public readonly LedScreen Screen;

        ScreenState _state;
        int _orginWidth, _orginHeight;
        ColorType _orginClrType;
        string _orginCardName;

        public ScreenState State { get { return _state; } set { _state = value; } }
        public int OrginWidth
        {
            get { return _orginWidth; }
            set { _orginWidth = value; }
        }

        public int OrginHeight
        {
            get { return _orginHeight; }
            set { _orginHeight = value; }
        }

        public ColorType OrginClrType
        {
            get { return _orginClrType; }
            set { _orginClrType = value; }
        }

        public string OrginCardName
        {
            get { return _orginCardName; }
            set { _orginCardName = value; }
        }

        public ScreenInfo(LedScreen screen)
        {
            Screen = screen;
        }
    }
}
