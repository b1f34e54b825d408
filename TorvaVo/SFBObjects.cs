using GenericUILib;

namespace TorvaVoLib
{
    /// <summary>
    /// The serial file browser's option group, shown in the option dialog and kept in the settings
    /// file.
    /// </summary>
    public class SFBOptions : Options
    {
        //bytes of file data one packet carries, sending and receiving
        public int PacketSize = 512;
    }

    public static class SFBObjects
    {
        public static SFBOptions _SFBOptions = new SFBOptions();
    }
}
