using UtilityFunctions;
using AgraLoggerUILib;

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
        FastFilePull,

        // The names the SFB tab (SFBUI) and the device update tab (DeviceUpdateUI) give these steps.
        IDLE = Waiting,
        FS_GetDeviceInfo = GetDeviceInfo,
        FS_GetFileStructure = GetFileStructure,
        // Storage figures asked for; once they are back, StartFileSend can begin an upload.
        FS_StartFileSend = GetStorageInfo,
        CREATE_FULL_FILE_SEND_CMD = GetStorageInfo,
        WAITING_ON_FILE_DELETION_RESPONSE = DeleteFile,
        WAITING_ON_DIRECTORY_DELETION_RESPONSE = DeleteDirectory,
        FS_StartFileReceive = Reformat,
        WAITING_ON_FILINFO_RESPONSE = Rename,
        FS_Ready = RemoveInvalidFiles,
        // Packets of an upload flowing, until the whole file is on the device.
        START_SENDING_FILE_RESPONSE = SendFilesTo,
        READY_FOR_NEXT_PACKAGE = SendFilesTo,
        WAITING_ON_FILE_RESPONSE = PullFilesFrom,
        SAVING_FILE_RESPONSE = FastFilePull
    }
}
