namespace DeviceInfo
{
    /// <summary>
    /// A product and the firmware version on it. The shell version text reads
    /// "CRG_&lt;machine type&gt;_&lt;shell version&gt;_&lt;variant version&gt;", e.g. "CRG_TRACTOR_01.02.03_1.4".
    /// </summary>
    public class Device
    {
        public Product _Product;
        public string MachineType = "Unknown";
        public string ShellVersion = "Unknown";
        public string VariantVersion = "Unknown";
        private string BridgeVersion = "";

        public Device()
        {
        }

        public Device(Product product, string machineType, string shellVersion, string variantVersion)
        {
            _Product = product;
            MachineType = machineType;
            ShellVersion = shellVersion;
            VariantVersion = variantVersion;
        }

        public void SetShellVersion(string versionText)
        {
            string[] parts = versionText.Trim().Split('_');
            if (parts.Length != 4)
                return;

            MachineType = parts[1];
            ShellVersion = parts[2];
            VariantVersion = parts[3];
        }

        public void SetBridgeVersion(string versionText)
        {
            BridgeVersion = versionText.Trim();
        }

        public void SetProduct(SerialNumber serialNumber)
        {
            _Product = Product.FindProduct(serialNumber);
        }

        public string GetProductName()
        {
            if (_Product == null)
                return "Unknown";
            return _Product.DisplayName;
        }

        public override string ToString()
        {
            if (ShellVersion == "Unknown")
                return "Unknown";
            return "v_" + ShellVersion + "_" + VariantVersion + (BridgeVersion != "" ? " (Bridge " + BridgeVersion + ")" : "");
        }

        /// <summary>
        /// True when the other device has the same version installed.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Device device && device.ShellVersion == ShellVersion && device.VariantVersion == VariantVersion;
        }

        public override int GetHashCode()
        {
            return (ShellVersion + "_" + VariantVersion).GetHashCode();
        }
    }
}
