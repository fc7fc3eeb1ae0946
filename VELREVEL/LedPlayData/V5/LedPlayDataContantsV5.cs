namespace VELREVEL.LedPlayData.V5
{
	/// <summary>
	/// 数据应用常量(V5)
	/// </summary>
	class LedPlayDataContantsV5
	{
        #region 成员常量
        /// <summary>
        /// 每一帧数据的长度，占2字节，范围 0 - 0xFFFF（帧大小，指的是从动作时间开始到数据结束）
        /// </summary>
        public static readonly int LenOfFrameSize = 2;
        /// <summary>
        /// 定时上翻标记,8
        /// </summary>
        public static readonly byte TimingUpFlag = 8;
        /// <summary>
        /// 动画标记,4
        /// </summary>
        public static readonly byte AnimationFlag = 4;
        /// <summary>
        /// 定时下翻标记,9
        /// </summary>
        public static readonly byte TimingDownFlag = 9;
        #endregion
	}
}
