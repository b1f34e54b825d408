/*
 * Supplies NTRIP connection details in which the endpoint and both ports are shared by every
 * region. Only the mount point varies, picked from the mount-point list by region. Region lookups
 * and deduplication go through ThingStreamRegions.Equals, which compares region codes alone.
 */
using System;
using System.Linq;

namespace PointPerfectUI
{
    public class NTRIPCredentials : ThingStreamCredentials
    {
        public string endPoint;
        public int httpPort;
        public int httpsPort;
        public ThingStreamMountPoints[] mountPoints;

        public override string Title { get => "NTRIP Credentials"; }

        public override string GetEndpoint(ThingStreamRegions region)
        {
            return endPoint;
        }

        public override int GetHttpPort(ThingStreamRegions region)
        {
            return httpPort;
        }

        public override int GetHttpsPort(ThingStreamRegions region)
        {
            return httpsPort;
        }

        public override string GetMountPoint(ThingStreamRegions region)
        {
            // Both "us" and "United States" map to North America, so either spelling matches. With
            // no match the result is "Unknown".
            var mount = mountPoints.FirstOrDefault(m => ThingStreamRegions.GetRegion(m.region).Equals(region));

            return mount?.path ?? "Unknown";
        }

        public override ThingStreamRegions[] GetRegions()
        {
            // Every region hashes alike, so Distinct relies on Equals by code, keeping one entry
            // per code.
            return mountPoints.Select(m => ThingStreamRegions.GetRegion(m.region)).Distinct().ToArray();
        }

        protected override string vToString()
        {
            // StaticTabs here is the empty constant inherited from the base class, not the tab
            // used by DynamicKeysSet.
            return "\tEndpoint:" + endPoint + "\r\n" +
                   $"{StaticTabs}\tPorts: {{HTTP:{httpPort}, HTTPS:{httpsPort}}}" +
                   "\tMountPoints:{\r\n" + WriteMountPoints() +
                   "\t}\r\n";
        }

        private string WriteMountPoints()
        {
            string ret = "";

            foreach (var m in mountPoints)
            {
                ret += $"{StaticTabs}\t\t{m}\r\n";
            }

            return ret;
        }
    }
}
