namespace GardatixConnectionsLib
{
    /// <summary>
    /// One parsed line. Tags is the line without its line end and trailing "*hh" checksum, split
    /// on ','; Tags[0] is the id, e.g. "$SN,2123050042*4F\r\n" gives IdTag "$SN" and Tags
    /// ["$SN","2123050042"]. Message is the line as received, line end included.
    /// </summary>
    public class TagData
    {
        public string IdTag;
        public string[] Tags;
        public string Message;
    }
}
