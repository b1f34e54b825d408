/*
 * One region's host and HTTP and HTTPS ports, with the region kept as text for ThingStreamRegions
 * lookup.
 */
namespace PointPerfectUI
{
    public class ThingStreamEndPoints
    {
        public string endPoint;
        public int httpPort;
        public int httpsPort;
        public string region;

        public override string ToString()
        {
            return $"Region:{region}, Endpoint:{endPoint}, HTTP:{httpPort}, HTTPS:{httpsPort}";
        }
    }
}
