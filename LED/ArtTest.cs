/*
 * NUnit fixture with two checks: one runs the art-text window by hand, and one prints what a
 * BITools bit helper returns for a fixed mask and several positions.
 */
using System;
using NUnit.Framework;
using System.Windows.Forms;
using VELREVEL.Common;

namespace LED
{
    [TestFixture]
    class ArtTest
    {
        [Test, Explicit("Opens the window and waits for it to be closed by hand")]
        public void Test()
        {
            Application.Run(new FormArtWordEdit());
        }

        [Test]
        public void T1()
        {
            int[] arr = new int[] { 7, 6, 5, 4, 3 };
            foreach (var item in arr)
            {
                // The mask is 32|16|8 = 56, which has bits 5, 4 and 3 set. It is passed with each
                // of 7, 6, 5, 4 and 3, and each result is printed.
                Console.WriteLine(BITools.GetIntegerSomeBit(1 << 5 | 1 << 4 | 1 << 3, item));
            }
            
        }
    }
}
