/*
 * Holds two byte arrays, Cfg and Scan, set only by the constructor and stored as given.
 */
namespace VELREVEL.CardFunctions
{
    public class CfgData
    {
        public byte[] Cfg { get; private set; }
        public byte[] Scan { get; private set; }

        public CfgData(byte[] cfg, byte[] scan)
        {
            this.Cfg = cfg;
            this.Scan = scan;
        }
    }
}
