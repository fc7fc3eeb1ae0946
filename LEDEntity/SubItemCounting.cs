/*
 * Exposes the Counting base through the ISubitemCounting interface: getting, marking and releasing
 * item numbers each forward to one base call, and the constructor passes maxCount straight to the
 * base.
 */
using System;
using VELREVEL.Common;

namespace LEDEntity
{
    /// <summary>
    /// 子项编号生成工具：从 1..maxCount 中取最小的未用编号
    /// </summary>
    [Serializable]
    public class SubItemCounting : Counting, ISubitemCounting
    {
        public SubItemCounting(int maxCount)
            : base(maxCount)
        {
        }

        public int GetNextItemNum()
        {
            return GetNextNumber();
        }

        public void MakeNumUsed(int itemNum)
        {
            CountIt(itemNum);
        }

        public void RecoverItemNum(int itemNum)
        {
            RecoverNumber(itemNum);
        }
    }
}
