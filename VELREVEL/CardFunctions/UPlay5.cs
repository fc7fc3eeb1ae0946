/*
 * Holds a card number, a date-time and a day of week as independent settable values; Week is
 * stored separately and not derived from DT.
 */
using System;

namespace VELREVEL.CardFunctions
{
    public class UPlay5
    {
        private byte[] cardNo;
        private DateTime dt;
        private DayOfWeek week;

        public byte[] CardNo
        {
            get { return cardNo; }
            set { cardNo = value; }
        }

        public DateTime DT
        {
            get { return dt; }
            set { dt = value; }
        }

        public DayOfWeek Week
        {
            get { return week; }
            set { week = value; }
        }
    }
}
