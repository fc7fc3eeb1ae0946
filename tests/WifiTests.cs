using System;
using System.Linq;
using System.Threading;
using LEDTools;
using NUnit.Framework;
using VELREVEL.Wifi;

namespace LED.Tests
{
    /// <summary>
    /// WifiManager over the NativeWifi stand-in, which lists the networks of the setting
    /// WlanNetworks (App.config: LED001:70, LED002:90, Office:80; prefix LED).
    /// </summary>
    [TestFixture]
    public class WifiTests
    {
        private WifiManager manager;

        [OneTimeSetUp]
        public void StartManager()
        {
            Tools.GetMsgFunc = key => key == "Signal" ? "S0|S1|S2|S3|S4|S5" : key == "WifiStatus2" ? "On {0}" : key;
            manager = new WifiManager();
            string error;
            Assert.IsTrue(manager.Start(out error), error);
            Assert.IsTrue(WaitFor(() => manager.GetWifiDescription().Any()));
        }

        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 50 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        [Test]
        public void CardNetworksFoundByPrefixStrongestFirst()
        {
            WifiDescribe[] found = manager.GetWifiDescription().ToArray();
            CollectionAssert.AreEqual(new[] { "LED002", "LED001" }, found.Select(d => d.hotSpotName));
            CollectionAssert.AreEqual(new[] { "S0", "S1" }, found.Select(d => d.signal));
        }

        [Test]
        public void JoiningCardNetworkConnectsIt()
        {
            string adapter = manager.GetWifiDescription().First().adapterName;
            bool changed = false;
            manager.ConnectionChanged += () => changed = true;
            string error;
            Assert.IsTrue(manager.ConnectToSSID("LED001", adapter, out error), error);
            Assert.IsNull(error);
            Assert.IsTrue(WaitFor(() => manager.Connected && changed));
            Assert.AreEqual("LED001", manager.ConnectedWifiNameList);
            Assert.AreEqual("On LED001", manager.WifiState);
            Assert.IsTrue(manager.IsWifiItemConnected("LED001", adapter));
        }

        [Test]
        public void JoiningNetworkOutsidePrefixFails()
        {
            string adapter = manager.GetWifiDescription().First().adapterName;
            string error;
            Assert.IsFalse(manager.ConnectToSSID("Office", adapter, out error));
            Assert.AreEqual("HotSpotNotFound", error);
        }
    }
}
