/*
 * Runs a chain of card commands one after another through reflection and collects their results;
 * it also defines two small holders that pair results with card versions. GroupCmdHelper keeps all
 * progress in static fields, so only one chain runs at a time, and starting another clears the
 * list and replaces the callback. For each item it attaches a completion handler to the item's
 * event and invokes the item's method. On completion it detaches, records the result and either
 * moves on or stops. The final callback gets the results in execution order.
 */
using VELREVEL.CmdV5;
using VELREVEL.CmdV6;
using VELREVEL.Cmd;
using VELREVEL.Communication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VELREVEL.Common;

namespace VELREVEL.CardFunctions
{
    /// <summary>
    /// 单组单组合操作
    /// </summary>
    public class GroupCmdItemInfo
    {
        /// <summary>
        /// 事件的EventInfo
        /// </summary>
        public EventInfo EI { get; set; }
        /// <summary>
        /// 对当前命令的结果的处理方法
        /// </summary>
        public Common.Func<LedCommunicationResultArgs, LedCommunicationResultArgs> EventProc { get; set; }
        /// <summary>
        /// 命令行为的MethodInfo
        /// </summary>
        public MethodInfo MI { get; set; }
        /// <summary>
        /// 命令方法参数
        /// </summary>
        public Object[] Param { get; set; }
        /// <summary>
        /// LedCmdFlag
        /// </summary>
        public LedCmdFlag Cmd { get; set; }
        /// <summary>
        /// 执行当前命令的对象
        /// </summary>
        public object Sender { get; set; }
        /// <summary>
        /// 是否忽略执行结果，即认为执行成功
        /// </summary>
        public bool IgnoreResult { get; set; }
    }
    /// <summary>
    /// 命令组合工具
    /// </summary>
    public static class GroupCmdHelper
    {
        /// <summary>
        /// Static and shared by all callers; each ExcuteGroupCmd call clears and refills it.
        /// </summary>
        private static readonly List<GroupCmdItemInfo> funList = new List<GroupCmdItemInfo>();
        private static int index = 0;
        private static LedCommunicationResultArgs itemResult;
        private static List<CmdCommResult> itemResultList = new List<CmdCommResult>();
        private static Action<IEnumerable<CmdCommResult>> onGroupCmdExcuteCompleted;
        /// <summary>
        /// 执行单组命令集合集
        /// </summary>
        /// <param name="cmdList">命令集合</param>
        /// <param name="groupCmdExcuteComplete">执行完命令集合的完成回调，回调参数为<see cref="CmdCommResult"/>列表,按命令集合中的执行顺序返回</param>
        public static void ExcuteGroupCmd(IEnumerable<GroupCmdItemInfo> cmdList, Action<IEnumerable<CmdCommResult>> groupCmdExcuteComplete)
        {
            // Stored before the chain starts because the first item may complete inside Invoke and
            // reach OnFunListExcuteCompleted at once; with an empty cmdList no item runs and this
            // callback is never called.
            onGroupCmdExcuteCompleted = groupCmdExcuteComplete;
            ResetFunList();
            funList.AddRange(cmdList);
            ExcuteFirstFunListItem();
        }

        /// <summary>
        /// 执行第一条
        /// </summary>
        private static void ExcuteFirstFunListItem()
        {
            index = 0;
            ExcuteNextFunListItem();
        }

        /// <summary>
        /// 执行下一条
        /// </summary>
        private static void ExcuteNextFunListItem()
        {
            // Past the end nothing runs; the completion handler checks the index before calling
            // here.
            if (index < funList.Count)
            {
                //先绑定（准备执行）需要执行的单条函数的结果
                funList[index].EI.AddEventHandler(funList[index].Sender, (Action<LedCommunicationResultArgs>)OnFunListItemExcuteCompleted);
                //执行需要执行的单条函数
                funList[index].MI.Invoke(funList[index].Sender, funList[index].Param);
            }
        }

        private static void ResetFunList()
        {
            funList.Clear();
            itemResultList.Clear();
            index = 0;
        }

        /// <summary>
        /// 所有命令执行完成的回调
        /// </summary>
        private static void OnFunListExcuteCompleted()
        {
            // The callback gets a copy of the results taken before ResetFunList runs, so it may
            // keep them or start another group.
            var results = itemResultList.ToList();
            ResetFunList();
            onGroupCmdExcuteCompleted(results);
        }

        /// <summary>
        /// 当前命令执行完成的回调
        /// </summary>
        /// <param name="obj">当前命令的执行结果</param>
        static void OnFunListItemExcuteCompleted(LedCommunicationResultArgs obj)
        {
            //用于最后发回的结果
            var tmp = obj;

            //去除一次性事件绑定
            funList[index].EI.RemoveEventHandler(funList[index].Sender, (Action<LedCommunicationResultArgs>)OnFunListItemExcuteCompleted);

            // Starts true so an item without EventProc is judged only by its raw result.
            var res = true;

            //如有结果处理方法
            if (funList[index].EventProc != null)
            {
                //用定义的方法进行结果定义
                tmp = funList[index].EventProc(obj);
                // EventProc may rewrite the args; the rewritten args are what gets recorded.
                res = (tmp.Result == LedCommunicationResult.Success);
            }

            //集合执行结果
            itemResultList.Add(new CmdCommResult(funList[index].Cmd, tmp));

            //1.如果上次结果成功 并 
            //2.如果导致结果成功， 
            //则可以继续下一条
            res = res && (obj.Result == LedCommunicationResult.Success);
            // Both the raw and the processed result must be Success. For example, with three items
            // where the second fails, two results are returned and the third method is never
            // invoked.
            if (res)
            {
                // Index advances before the next item starts, because the handler reads
                // funList[index] to find the current item.
                if (++index < funList.Count)
                {
                    ExcuteNextFunListItem();
                }
                else
                {
                    OnFunListExcuteCompleted();
                }
            }
            else
            {
                // A failed item ends the chain early; the callback receives the results gathered
                // so far, the failing one included.
                OnFunListExcuteCompleted();
            }
        }
    }
    /// <summary>
    /// Pairs a card version with the communication result obtained under it.
    /// </summary>
    public class CommResultArgPerVersion
    {
        public CardVersion Version { get; private set; }
        public LedCommunicationResultArgs Args { get; private set; }

        public CommResultArgPerVersion(CardVersion ver, LedCommunicationResultArgs args)
        {
            this.Version = ver;
            this.Args = args;
        }
    }

    /// <summary>
    /// Event args for a version probe: the overall outcome, the chosen version and the per-version
    /// results behind it.
    /// </summary>
    public class GetCardVersionArgs : EventArgs
    {
        public bool Result { get; private set; }
        public CardVersion Version { get; private set; }
        public IEnumerable<CommResultArgPerVersion> InfoList { get; private set; }

        public GetCardVersionArgs(bool result, CardVersion ver, IEnumerable<CommResultArgPerVersion> infoList)
        {
            this.Result = result;
            this.Version = ver;
            this.InfoList = infoList;
        }
    }
}
