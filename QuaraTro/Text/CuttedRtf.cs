namespace QuaraTro.Text
{
    /// <summary>
    /// 描述一段成功切割的富文本
    /// </summary>
    public class CuttedRtf
    {
        /// <summary>
        /// 被切割的文本的起始索引
        /// </summary>
        public int TextIndex { get; set; }

        /// <summary>
        /// 被切割的文本的字符串长度
        /// </summary>
        public int TextLen { get; set; }

        /// <summary>
        /// 被切割的文本的像素宽度
        /// </summary>
        public int ContentLenInPixel { get; set; }

        /// <summary>
        /// 切割出的rtf内容
        /// </summary>
        public string Rtf { get; set; }

        /// <summary>
        /// 被切割的文本
        /// </summary>
        public string Text { get; set; }
    }
}
