/*
 * Holds one adapter's saved IPv4 settings so they can be restored later.
 */
namespace VELREVEL.Wifi
{
   struct AdapterConfig
    {
       public string adapterName;
       public bool dhcp;
       public string ip;
       public string subnetMask;
       public string gateway;

    }
}
