namespace QuaraTro
{
    /// <summary>
    /// 显示在界面上的键值对
    /// </summary>
    public class UITextItem
    {
        private string label;
        private string text;

        /// <summary>
        /// 标签名
        /// </summary>
        public string Label { get { return this.label; } private set { this.label = value; } }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get { return this.text; } private set { this.text = value; } }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="label"></param>
        /// <param name="text"></param>
        public UITextItem(string label, string text)
        {
            // Only this constructor can set Label and Text, so the pair never changes afterwards;
            // null arguments are stored unchanged.
            this.Label = label;
            this.Text = text;
        }
    }
}
