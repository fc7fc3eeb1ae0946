namespace VELREVEL.Common
{
    /// <summary>
    /// 无参数无返回值委托
    /// </summary>
    public delegate void Action();
    /// <summary>
    /// 两参数无返回值委托
    /// </summary>
    public delegate void Action<in T1, in T2>(T1 arg1, T2 arg2);
    /// <summary>
    /// 三参数无返回值委托
    /// </summary>
    public delegate void Action<in T1, in T2, in T3>(T1 arg1, T2 arg2, T3 arg3);

    /// <summary>
    /// 无参数有返回值委托
    /// </summary>
    public delegate TResult Func<out TResult>();
    /// <summary>
    /// 单参数有返回值委托
    /// </summary>
    public delegate TResult Func<in T, out TResult>(T arg);
    /// <summary>
    /// 两参数有返回值委托
    /// </summary>
    public delegate TResult Func<in T1, in T2, out TResult>(T1 arg1, T2 arg2);
}
