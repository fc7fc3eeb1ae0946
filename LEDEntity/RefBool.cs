namespace LEDEntity
{
    /// <summary>
    /// 按引用共享的布尔标志：预览的各参与线程读同一个对象，清除后全部停止
    /// </summary>
    public class RefBool
    {
        public bool flag;
    }
}
