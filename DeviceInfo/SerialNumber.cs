namespace DeviceInfo
{
    /// <summary>
    /// The device's serial number, e.g. "2123050042": product prefix "21" (see Products.csv),
    /// date of build "2305" (year, month) and unit id "0042". 0 means not known yet.
    /// </summary>
    public class SerialNumber
    {
        string serialNumber;

        public SerialNumber(string serialNumber)
        {
            this.serialNumber = serialNumber.Trim();
        }

        public SerialNumber(int serialNumber)
        {
            this.serialNumber = serialNumber.ToString();
        }

        public string GetSN()
        {
            if (serialNumber == "" || serialNumber == "0")
                return "Unknown";
            return serialNumber;
        }

        public string GetDOB()
        {
            if (serialNumber.Length != 10)
                return "Unknown";
            return "20" + serialNumber.Substring(2, 2) + "-" + serialNumber.Substring(4, 2);
        }

        public string GetId()
        {
            if (serialNumber.Length != 10)
                return "Unknown";
            return serialNumber.Substring(6);
        }
    }
}
