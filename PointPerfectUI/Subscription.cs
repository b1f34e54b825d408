/*
 * Holds a subscription's description and path. Two subscriptions are equal when their paths match,
 * whatever their descriptions.
 */
namespace PointPerfectUI
{
    public class Subscription
    {
        /// <summary>
        /// Both prefixes are seven characters long, which the region parsing in PointPerfectThing
        /// relies on.
        /// </summary>
        public const string LBAND_PLUS_SUBSCRIPTION = "/pp/Lb/";
        public const string IP_SUBSCRIPTION = "/pp/ip/";
        public string description;
        public string path;

        public Subscription()
        {
        }

        public Subscription(string myDesc, string myPath)
        {
            description = myDesc;
            path = myPath;
        }

        public Subscription(Subscription x)
        {
            description = x.description;
            path = x.path;
        }

        public override int GetHashCode()
        {
            // A constant keeps equal paths hashing alike. Hashed collections then fall back to
            // Equals for every comparison.
            return 1;
        }

        public override bool Equals(object obj)
        {
            Subscription x = obj as Subscription;

            if (x == null)
                return false;

            return path == x.path;
        }

        public override string ToString()
        {
            return path ?? "";
        }
    }
}
