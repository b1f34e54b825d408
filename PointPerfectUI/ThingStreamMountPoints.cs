/*
 * One region's mount-point path and display name, with the region stored as text for later lookup.
 */
namespace PointPerfectUI
{
    public class ThingStreamMountPoints
    {
        public string path;
        public string region;
        public string displayName;

        public override string ToString()
        {
            return "Display Name:" + displayName + ", Region:" + region + ", Path:" + path;
        }
    }
}
