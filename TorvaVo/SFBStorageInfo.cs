namespace TorvaVo
{
    /// <summary>
    /// The storage figures of a drive, in bytes, as the device reported them.
    /// </summary>
    public class SFBStorageInfo
    {
        public ulong TotalSpace { get; private set; }
        public ulong FreeSpace { get; private set; }

        public SFBStorageInfo(ulong totalSpace, ulong freeSpace)
        {
            TotalSpace = totalSpace;
            FreeSpace = freeSpace;
        }

        //the figures as short text for display, e.g. "15.9 MB"
        public string GetTotalSpace()
        {
            return UtilityFunctions.UtilityFunctions.GetShortSizeString(TotalSpace) + "B";
        }

        public string GetFreeSpace()
        {
            return UtilityFunctions.UtilityFunctions.GetShortSizeString(FreeSpace) + "B";
        }

        public string GetUsedSpace()
        {
            return UtilityFunctions.UtilityFunctions.GetShortSizeString(TotalSpace - FreeSpace) + "B";
        }
    }
}
