/*
 * Disconnects a wireless interface by calling the native WlanDisconnect directly. The client
 * handle and interface GUID it needs are read by reflection from private fields of the NativeWifi
 * objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
namespace VELREVEL.Wifi
{
    class WlanInterfaceHelper
    {
        public static void Disconnect(NativeWifi.WlanClient.WlanInterface  wlanInterface)
        {
         NativeWifi.WlanClient client =   GetPrivateField<NativeWifi.WlanClient>(wlanInterface, "client");
         IntPtr clientHandle = GetPrivateField<IntPtr>(client, "clientHandle");
         NativeWifi.Wlan.WlanInterfaceInfo info = GetPrivateField<NativeWifi.Wlan.WlanInterfaceInfo>(wlanInterface, "info");
         // The native return code is not checked.
         WlanDisconnect(clientHandle, info.interfaceGuid, IntPtr.Zero);
        }

        [DllImport("wlanapi.dll")]
        private static extern int WlanDisconnect
            ([In] IntPtr clientHandle,
             [MarshalAs(UnmanagedType.LPStruct)][In]
               Guid interfaceGuid, IntPtr pReserved);
        /// <summary>
        /// Reads a non-public instance field declared on the instance's runtime type. It throws
        /// InvalidOperationException when no field has that name, and the cast fails if the field's
        /// value is not a T.
        /// </summary>
        private static T GetPrivateField <T>(object instance, string fieldname)
        {
            Type type = instance.GetType();
            FieldInfo field = type.GetField(fieldname, BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
            {
                return (T)field.GetValue(instance);
            }
            throw new InvalidOperationException("can not get field");
        }
    }
}
