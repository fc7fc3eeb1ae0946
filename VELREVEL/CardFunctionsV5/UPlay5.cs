/*
 * Holds a card number as bytes, a date-time and a day of week as separate settable values.
 */
using System;

namespace VELREVEL.CardFunctionsV5
{
    public class UPlay5
    {
        private byte[] cardNo;
        private DateTime dT;
        private DayOfWeek week;

        public byte[] CardNo { get => cardNo; set => cardNo = value; }
        public DateTime DT { get => dT; set => dT = value; }
        /// <summary>
        /// Week is set on its own and is not kept in step with DT.
        /// </summary>
        public DayOfWeek Week { get => week; set => week = value; }
    }
}
