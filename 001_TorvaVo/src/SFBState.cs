using UtilityFns;
using GardatixLoggerUILib;

namespace TorvaVo
{
    public enum SFBState
    {
        /// <summary>
        /// Waiting is zero, so a new or default SFBState value starts out as Waiting.
        /// </summary>
        Waiting = 0,
        GetDeviceInfo,
        GetFileStructure,
        GetStorageInfo,
        DeleteFile,
        DeleteDirectory,
        Reformat,
        Rename,
        RemoveInvalidFiles,
        SendFilesTo,
        PullFilesFrom,
        FastFilePull
    }
}
