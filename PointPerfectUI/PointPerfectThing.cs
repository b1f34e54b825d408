/*
 * Describes one device's service profile: identity, certificate and key, feature flags,
 * subscriptions, MQTT broker, rotating keys and either NTRIP or RTCM credentials. It also derives
 * which service regions the device can use. Regions come from three sources in turn: the stream
 * credentials, the frequency list, and subscription paths whose tail names a region. ThingRegions
 * collapses duplicates by region code, and GetSubscriptionPaths narrows the subscriptions to one
 * region. ToString gives a short label and WriteData a full multi-line dump.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PointPerfectUI
{
    public class PointPerfectThing
    {
        public string DeviceName;
        public string DeviceID;
        public string Certificate;
        public string ClientID;
        public string PrivateKey;

        public bool SupportsLBand;
        public bool SupportsMQTT;

        public string SubscriptionsTitle;

        public Subscription[] Subscriptions;

        public string rotatingKeyTitle;

        // MQTT support
        public string brokerHost;
        public int brokerPort;

        public NTRIPCredentials ntripCredentials = null;
        public RTCMCredentials rtcmCredentials = null;

        public DynamicKeysSet dynamicKeys;

        public List<ThingStreamFrequency> frequencies;

        /// <summary>
        /// NTRIP wins when both credential objects are set, and the result is null when neither is.
        /// </summary>
        public ThingStreamCredentials StreamCredentials
        {
            get
            {
                if (ntripCredentials != null)
                    return ntripCredentials;

                if (rtcmCredentials != null)
                    return rtcmCredentials;

                return null;
            }
        }

        public string[] GetSubscriptionPaths(ThingStreamRegions region)
        {
            // Both prefixes are seven characters, so the two characters from index 7 are the
            // region part. Paths with fewer than two characters after the prefix make Substring
            // throw. Example: "/pp/ip/us" gives "us", which is North America.
            return Subscriptions.Where(sub =>
            {
                // Grab only Lb+ or IP subscriptions
                if (!(sub.path.StartsWith(Subscription.LBAND_PLUS_SUBSCRIPTION) || sub.path.StartsWith(Subscription.IP_SUBSCRIPTION)))
                    return false;

                // Check if the path is the right region
                string subpath = sub.path.Substring(7, 2);
                var subreg = ThingStreamRegions.GetRegion(subpath);

                // GetRegion turns unknown text into Europe, so a Europe result counts only when
                // the text really is "eu". For example, "/pp/Lb/xx" is dropped rather than treated
                // as Europe.
                if (subreg.Code == ThingStreamRegions.RegionCode.eu && subpath != "eu")
                    return false;

                return region.Equals(subreg);
            }).Select(s => s.path).ToArray();
        }

        public IEnumerable<ThingStreamRegions> ThingRegions
        {
            // Because the hash is constant, Distinct compares each region with the kept ones
            // through Equals and keeps the first of each code.
            get { return GetPossibleRegions().Distinct(); }
        }

        /// <summary>
        /// Yields regions lazily, duplicates included. Each enumeration reads the fields again.
        /// </summary>
        public IEnumerable<ThingStreamRegions> GetPossibleRegions()
        {
            // Get NTRIP / RTCM regions
            if (StreamCredentials != null)
            {
                foreach (var reg in StreamCredentials.GetRegions())
                {
                    yield return reg;
                }
            }

            // Get Frequency Regions
            if (frequencies != null)
            {
                foreach (var reg in frequencies.Select(f => ThingStreamRegions.GetRegion(f.Region)))
                {
                    yield return reg;
                }
            }

            // Get Subscription Regions
            if (Subscriptions != null && Subscriptions.Length > 0)
            {
                foreach (var sub in Subscriptions)
                {
                    if (!(sub.path.StartsWith(Subscription.LBAND_PLUS_SUBSCRIPTION) || sub.path.StartsWith(Subscription.IP_SUBSCRIPTION)))
                        continue;

                    // Exactly three slashes means a path like "/pp/ip/eu" with nothing after the
                    // region; "/pp/ip/eu/x" is skipped. The whole remainder is looked up, and
                    // unlike GetSubscriptionPaths there is no check here, so unrecognized text
                    // counts as Europe.
                    if (sub.path.Count(c => c == '/') == 3)
                    {
                        var subpath = sub.path.Substring(7);
                        yield return ThingStreamRegions.GetRegion(subpath);
                    }
                }
            }
        }

        public PointPerfectThing()
        {

        }

        /// <summary>
        /// Copies references, so arrays, keys and credentials are shared with the source object.
        /// rtcmCredentials and frequencies keep their defaults in the copy.
        /// </summary>
        public PointPerfectThing(PointPerfectThing thing)
        {
            DeviceName = thing.DeviceName;
            DeviceID = thing.DeviceID;
            Certificate = thing.Certificate;
            ClientID = thing.ClientID;
            PrivateKey = thing.PrivateKey;

            SupportsLBand = thing.SupportsLBand;

            SubscriptionsTitle = thing.SubscriptionsTitle;

            Subscriptions = thing.Subscriptions;

            rotatingKeyTitle = thing.rotatingKeyTitle;

            SupportsMQTT = thing.SupportsMQTT;
            brokerHost = thing.brokerHost;
            brokerPort = thing.brokerPort;

            dynamicKeys = thing.dynamicKeys;

            ntripCredentials = thing.ntripCredentials;
        }

        public override string ToString()
        {
            string features = "";
            // With neither flag set, the device is labeled RTCM.
            if (SupportsLBand && SupportsMQTT)
                features += "L-Band+MQTT";
            else if (SupportsMQTT)
                features += "MQTT";
            else if (SupportsLBand)
                features += "L-Band";
            else
                features += "RTCM";
            return DeviceName + " (" + features + ")";
        }

        public string WriteData()
        {
            // Null keys or credentials interpolate as empty text, which leaves blank lines.
            return $"Name: " + DeviceName + ", ID: " + DeviceID + "\r\n" +
                   "Client ID: " + ClientID + "\r\n" +
                   $"Supports LBand: {SupportsLBand}, Supports MQTT: {SupportsMQTT}\r\n" +
                   "Subscription Title: " + SubscriptionsTitle + "\r\n" +
                   "Subscriptions:\r\n" + WriteSubscriptions() +
                   "Rotating Key Title: " + rotatingKeyTitle + "\r\n" +
                   $"Broker Host: {brokerHost}, Port: {brokerPort}\r\n" +
                   $"Dynamic Keys:\r\n{dynamicKeys}\r\n" +
                   $"{ntripCredentials}\r\n" +
                   $"{rtcmCredentials}\r\n" +
                   "Certificate:\r\n\t{" + Certificate + "}\r\n" +
                   "Private Key:\r\n\t{" + PrivateKey + "}\r\n";
        }

        private string WriteSubscriptions()
        {
            string ret = "";
            // Subscriptions must be non-null here, whereas GetPossibleRegions tolerates null.
            foreach (Subscription s in Subscriptions)
            {
                ret += $"\t{s}\r\n";
            }
            return ret;
        }
    }
}
