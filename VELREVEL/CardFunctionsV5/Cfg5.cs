/*
 * Holds one byte array, Head, stored and returned by reference without copying.
 */
namespace VELREVEL.CardFunctionsV5
{
    public class Cfg5
    {
        private byte[] head;

        public byte[] Head { get => head; set => head = value; }
    }
}
