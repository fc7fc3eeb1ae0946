/*
 * Holds one settable byte array, Head, with no checks or copying.
 */
namespace VELREVEL.CardFunctions
{
    public class Cfg5
    {
        private byte[] head;

        public byte[] Head
        {
            get { return head; }
            set { head = value; }
        }
    }
}
