/*
 * Hands out the smallest unused number from a fixed pool of 1 to maxCount. CountIt marks numbers
 * as used, GetNextNumber finds the lowest one not yet marked, RecoverNumber releases one and
 * ReCounting releases all; the pool built by the constructor never changes.
 */
using System.Collections.Generic;

namespace VELREVEL.Common
{
    [System.Serializable]
    public class Counting {
      private   List<int> totalNumbers   = new List<int>();  
      private   List<int> usedNumbers = new List<int>();

         public Counting(int maxCount)
        {
             totalNumbers.Clear();
             // maxCount 3 gives the pool 1, 2, 3; zero or a negative value leaves it empty.
             for (int i = 1; i<=maxCount;i++)
             {
                 totalNumbers.Add(i);
             }
        }

        /// <summary>
        /// 用以重计算
        /// </summary>
        public void ReCounting()
        {
            usedNumbers.Clear();
        }


        /// <summary>
        /// 恢复为未用，被被删除
        /// </summary>
        /// <param name="itemNum"></param>
        public void RecoverNumber(int itemNum)
        {
            usedNumbers.Remove(itemNum);
        }

        /// <summary>
        /// 取未用的最小数字
        /// </summary>
        /// <returns></returns>
        public int GetNextNumber()
        {
             IEnumerable<int> r = BITools.Except<int>(totalNumbers, usedNumbers);
            if (0 != EnumerableExt.Count<int>(r))
            {
                return EnumerableExt.Min<int>(r);
            }
            else
            {
                // -1 means no pool number is left unused.
                return -1;
            }
        }


        /// <summary>
        /// 计数ID
        /// </summary>
        /// <param name="itemNum"></param>
        public void CountIt(int itemNum)
        {
            // Numbers outside the pool and repeats are ignored, so usedNumbers holds each number
            // once and one Remove in RecoverNumber is enough.
            if (totalNumbers.Contains(itemNum) && !usedNumbers.Contains(itemNum))
            {
                usedNumbers.Add(itemNum);
            }
        }
        /// <summary>
        /// 取已用的计数总数
        /// </summary>
        /// <returns></returns>
        public int GetCountedNumberCount()
        {
            return usedNumbers.Count;
        }
    }
}
