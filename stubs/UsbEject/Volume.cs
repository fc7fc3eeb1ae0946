// Stand-in for the Yeylol.UsbEject library (Windows removable-volume listing and eject).
// The one removable volume is the folder named by the appSettings entry "UDiskFolder";
// ejecting it forgets it for the rest of the process.
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace Yeylol.UsbEject
{
    /// <summary>
    /// The volumes present: the UDiskFolder folder when it exists and has not been ejected.
    /// </summary>
    public class VolumeDeviceClass
    {
        internal static readonly HashSet<string> Ejected = new HashSet<string>();

        public VolumeDeviceClass()
        {
            Devices = new List<Volume>();
            string folder = ConfigurationManager.AppSettings["UDiskFolder"];
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder) && !Ejected.Contains(Path.GetFullPath(folder)))
            {
                Devices.Add(new Volume(folder));
            }
        }

        public List<Volume> Devices { get; private set; }
    }

    public class Volume
    {
        internal Volume(string logicalDrive)
        {
            LogicalDrive = logicalDrive;
        }

        /// <summary>
        /// The volume's root path.
        /// </summary>
        public string LogicalDrive { get; private set; }

        public bool IsUsb
        {
            get { return true; }
        }

        /// <summary>
        /// Returns null on success, else the reason it failed.
        /// </summary>
        public string Eject(bool allowUI)
        {
            VolumeDeviceClass.Ejected.Add(Path.GetFullPath(LogicalDrive));
            return null;
        }
    }
}
