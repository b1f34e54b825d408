namespace TorvaVo
{
    /// <summary>
    /// One entry of a device folder listing. The SFB tab's grid shows the properties as columns in
    /// this order and reads column 0 as the name and column 2 as the type.
    /// </summary>
    public class SFBFileInfo
    {
        public string FileName { get; private set; }
        public ulong FileSize { get; private set; }
        //"DIRECTORY" or "FILE"
        public string FileType { get; private set; }

        //the folder the entry was listed in, as the UI keeps it: "" for the root, "/logs" below it
        private readonly string folder;

        public SFBFileInfo(string folder, string fileName, ulong fileSize, string fileType)
        {
            this.folder = folder;
            FileName = fileName;
            FileSize = fileSize;
            FileType = fileType;
        }

        //the device path of the entry, e.g. "/logs/day1.csv"
        public string GetFullFileName()
        {
            return folder + "/" + FileName;
        }
    }
}
