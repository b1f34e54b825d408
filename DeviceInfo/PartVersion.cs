namespace DeviceInfo
{
    /// <summary>
    /// A part's firmware version as the device reports it, e.g. "1.32".
    /// </summary>
    public class PartVersion
    {
        public string Version;
    }
}
