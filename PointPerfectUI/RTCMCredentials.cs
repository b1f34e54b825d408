/*
 * Supplies RTCM connection details in which one mount point serves every region. Host and ports
 * come from the first endpoint entry whose region text maps to the requested region. Each getter
 * repeats the same lookup, so the three answers agree for one region. When no entry matches, the
 * host is "Unknown" and both ports are 0.
 */
using System;
using System.Linq;

namespace PointPerfectUI
{
    public class RTCMCredentials : ThingStreamCredentials
    {
        public ThingStreamEndPoints[] endpoints;

        public string MountPoint { get; set; }

        public override string Title { get => "RTCM Credentials"; }

        public override string GetMountPoint(ThingStreamRegions region)
        {
            return MountPoint;
        }

        public override string GetEndpoint(ThingStreamRegions region)
        {
            // Unrecognized region text maps to Europe, so such an entry can answer a Europe
            // request.
            var epoint = endpoints.FirstOrDefault(e => ThingStreamRegions.GetRegion(e.region).Equals(region));

            return epoint?.endPoint ?? "Unknown";
        }

        public override int GetHttpPort(ThingStreamRegions region)
        {
            var epoint = endpoints.FirstOrDefault(e => ThingStreamRegions.GetRegion(e.region).Equals(region));

            return epoint?.httpPort ?? 0;
        }

        public override int GetHttpsPort(ThingStreamRegions region)
        {
            var epoint = endpoints.FirstOrDefault(e => ThingStreamRegions.GetRegion(e.region).Equals(region));

            return epoint?.httpsPort ?? 0;
        }

        public override ThingStreamRegions[] GetRegions()
        {
            // Duplicates collapse by region code, keeping the first entry for each.
            return endpoints.Select(e => ThingStreamRegions.GetRegion(e.region)).Distinct().ToArray();
        }

        protected override string vToString()
        {
            return "\tMount Point:" + MountPoint + "\r\n" +
                   "\tEnd Points: {\r\n" + WriteEndPoints() +
                   "\t}\r\n";
        }

        private string WriteEndPoints()
        {
            string ret = "";

            foreach (var m in endpoints)
            {
                // The inherited StaticTabs is empty, so each entry is indented by exactly two
                // tabs.
                ret += $"{StaticTabs}\t\t{m}\r\n";
            }

            return ret;
        }
    }
}
