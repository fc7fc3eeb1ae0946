/*
 * Event arguments that pass a preview type and an effect to handlers through plain read-write
 * properties, with no checks on either value.
 */
using System;

namespace VELREVEL.Preview
{
    using VELREVEL.Common;
    /// <summary>
    /// 消息类
    /// </summary>
    public class ReadyForPreviewArgs : EventArgs
    {
        private PreviewType mType;
        private Effect mEffect;

        /// <summary>
        /// 效果类型
        /// </summary>
        public PreviewType Type
        {
            get { return mType; }
            set { mType = value; }
        }



        public Effect Effect
        {
            get { return mEffect; }
            set { mEffect = value; }
        }
    }
}
