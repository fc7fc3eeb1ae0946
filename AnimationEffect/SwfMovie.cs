using System;
using VELREVEL.Common;
using QuaraTro;
using AxShockwaveFlashObjects;
using System.Windows.Forms;
namespace AnimationEffect
{
    public class SwfMovie
    {
        private EffectData movieData;
        /// <summary>
        /// data for swf file to show
        /// </summary>
        public EffectData MovieData { get => movieData; set => movieData = value; }

        private SwfTextParam movieParam;
        /// <summary>
        /// param for swf to adjust in special,include text content
        /// </summary>
        public SwfTextParam MovieParam { get => movieParam; set => movieParam = value; }

        private PropertyList bgProperties;
        /// <summary>
        /// properties for bg animation
        /// </summary>
        public PropertyList BgProperties { get => bgProperties; set => bgProperties = value; }

        /// <summary>
        /// BgProperties is not set here and stays null until assigned.
        /// </summary>
        public SwfMovie(EffectData data, SwfTextParam param)
        {
            MovieData = data;
            MovieParam = param;
        }

        public SwfMovie Clone()
        {
            // MovieParam gets its own copy, but MovieData is shared with the source and
            // BgProperties is left null. This throws if MovieParam is null.
            return new SwfMovie(MovieData, MovieParam.Clone());
        }

        /// <summary>
        /// All three members stay null, so Clone cannot be called until MovieParam is set.
        /// </summary>
        public SwfMovie()
        {
        }
    }

    #region EventArgs

    #region enums
    /// <summary>
    /// define event type
    /// </summary>
    public enum AnimationEventType
    {
        /// <summary>
        ///  change movie
        /// </summary>
        ChangeEffect = 0,
        /// <summary>
        ///  refresh movie
        /// </summary>
        Update = 1,
        /// <summary>
        ///  play/pause movie
        /// </summary>
        StartPreview = 2,
        /// <summary>
        ///  stop play while previewing
        /// </summary>
        StopPreview = 3,
        /// <summary>
        ///  redraw the movie
        /// </summary>
        ReDraw = 4,
        /// <summary>
        ///  stop movie,close controller
        /// </summary>
        Stop = 5
    }
    #endregion

    #region delegates
    /// <summary>
    /// Same shape as a Win32 window procedure: window handle, message, wParam, lParam and result.
    /// </summary>
    public delegate IntPtr FlaWndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    #endregion

    #endregion
}
