/*
 * Maps region numbers, short codes and country or region names onto a small set of service
 * regions, each carried as a code plus a display name. The constructor is private, so instances
 * come only from the GetRegion overloads, which build a new object on every call. Equality
 * therefore rests on Code alone. The string overload never yields notfound, because any name it
 * does not know becomes Europe. The integer overload instead returns Unknown for numbers outside 0
 * to 5.
 */
using System;
using System.Globalization;
using System.Net.Mime;

namespace PointPerfectUI
{
    public class ThingStreamRegions
    {
        public enum RegionCode
        {
            na = 0b000,
            eu = 0b001,
            au = 0b010,
            jp = 0b011,
            kr = 0b100,
            sa = 0b101,
            /// <summary>
            /// Value 8 lies outside the 0 to 5 range used by real regions.
            /// </summary>
            notfound = 0b1000,
        }

        public RegionCode Code;

        public string RegionName = "";

        private ThingStreamRegions(string name, RegionCode code)
        {
            RegionName = name;
            Code = code;
        }

        public static ThingStreamRegions GetRegion(RegionInfo region)
        {
            // Uses the English name, for example "United States" for the US region, which the
            // string overload maps to North America.
            return GetRegion(region.EnglishName);
        }

        public static ThingStreamRegions GetRegion(int regionNum)
        {
            // The cast does not validate, so 7 or -1 reach the default branch and give Unknown.
            switch ((RegionCode)regionNum)
            {
                case RegionCode.na:
                    return new ThingStreamRegions("North America", RegionCode.na);

                case RegionCode.eu:
                    return new ThingStreamRegions("Europe", RegionCode.eu);

                case RegionCode.au:
                    return new ThingStreamRegions("Australia", RegionCode.au);

                case RegionCode.jp:
                    return new ThingStreamRegions("Japan", RegionCode.jp);

                case RegionCode.kr:
                    return new ThingStreamRegions("Korea", RegionCode.kr);

                case RegionCode.sa:
                    return new ThingStreamRegions("South America", RegionCode.sa);
                    
                case RegionCode.notfound:
                default:
                    return new ThingStreamRegions("Unknown", RegionCode.notfound);
            }
        }
        public static ThingStreamRegions GetRegion(string name)
        {
            // Matching is case-insensitive through ToLower, and name must be non-null.
            switch (name.ToLower())
            {
                case "north america":
                case "united states":
                case "canada":
                case "mexico":
                case "us":
                case "na":
                    return new ThingStreamRegions("North America", RegionCode.na);

                case "south america":
                case "french guiana":
                case "guyana":
                case "brazil":
                case "sa":
                case "venezuela":
                case "argentina":
                case "colombia":
                case "suriname":
                case "paraguay":
                case "ecuador":
                case "bolivia":
                case "uruguay":
                case "peru":
                case "chile":
                case "galapagos islands":
                    return new ThingStreamRegions("South America", RegionCode.sa);

                case "jp":
                case "japan":
                    return new ThingStreamRegions("Japan", RegionCode.jp);

                case "kr":
                case "korea":
                case "south korea":
                case "north korea":
                    return new ThingStreamRegions("Korea", RegionCode.kr);

                case "au":
                case "australia":
                case "new zealand":
                    return new ThingStreamRegions("Australia", RegionCode.au);

                // Any unlisted text lands here, including "eu", "Germany" and typos.
                // GetSubscriptionPaths therefore checks the raw text before accepting a Europe
                // result.
                default:
                    return new ThingStreamRegions("Europe", RegionCode.eu);
            }
        }
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals by code. Distinct and similar calls
            // then decide by Equals.
            return 1;
        }

        public override bool Equals(object obj)
        {
            ThingStreamRegions TSR = obj as ThingStreamRegions;

            if (TSR == null)
                return false;

            // RegionName is ignored, so any two regions with the same code compare equal.
            return (Code == TSR.Code);
        }

        public override string ToString()
        {
            return RegionName ?? "";
        }
    }
}
