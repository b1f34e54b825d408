using System;
using System.Drawing;
using System.IO;

namespace DeviceInfo
{
    /// <summary>
    /// What the connected device told about itself; every value is "Unknown" until its reply comes.
    /// </summary>
    public static class DeviceInfo
    {
        public static string SAVE_FILE_LOCATION = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvriMex");

        public static string BluetoothName = "Unknown";
        public static string SimIDNumber = "Unknown";
        static string deviceMode = "Unknown";
        static string rdpMode = "Unknown";
        static string imuVersion = "Unknown";
        static string helperVersion = "Unknown";
        static string gpsVersion = "Unknown";

        public static void ResetDeviceInfo()
        {
            BluetoothName = "Unknown";
            SimIDNumber = "Unknown";
            deviceMode = "Unknown";
            rdpMode = "Unknown";
            imuVersion = "Unknown";
            helperVersion = "Unknown";
            gpsVersion = "Unknown";
        }

        public static void SetDeviceMode(string mode)
        {
            deviceMode = mode.Trim();
        }

        public static void SetRDPMode(string mode)
        {
            rdpMode = mode.Trim();
        }

        /// <summary>
        /// Major and minor version, e.g. "1" and "32" give "1.32".
        /// </summary>
        public static void SetIMUVersion(string major, string minor)
        {
            imuVersion = major.Trim() + "." + minor.Trim();
        }

        public static void SetHelperVersion(string version)
        {
            helperVersion = version;
        }

        /// <summary>
        /// Major and minor version, e.g. "1" and "32" give "1.32".
        /// </summary>
        public static void SetGPSVersion(string major, string minor)
        {
            gpsVersion = major.Trim() + "." + minor.Trim();
        }

        public static string GetDeviceMode()
        {
            return deviceMode;
        }

        /// <summary>
        /// Green in normal mode, red in any other mode the device reports.
        /// </summary>
        public static Color GetDeviceModeColor()
        {
            if (deviceMode == "Unknown")
                return SystemColors.ControlText;
            return deviceMode == "NORMAL" ? Color.Green : Color.Red;
        }

        public static string GetRDPMode()
        {
            return rdpMode;
        }

        public static string GetIMUVersion()
        {
            return imuVersion;
        }

        public static string GetHelperVersion()
        {
            return helperVersion;
        }

        public static string GetGPSVersion()
        {
            return gpsVersion;
        }
    }
}
