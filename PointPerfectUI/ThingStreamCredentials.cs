/*
 * Abstract base for region-aware stream credentials. Subclasses answer endpoint, port, mount-point
 * and region queries. ToString places the title, username and password lines first, then the
 * subclass's vToString text, then a closing brace.
 */
namespace PointPerfectUI
{
    public abstract class ThingStreamCredentials
    {
        /// <summary>
        /// Empty, so subclass formatting that prefixes StaticTabs adds no indentation.
        /// </summary>
        public const string StaticTabs = "";

        public abstract string Title { get; }

        public string Username { get; set; }
        public string Password { get; set; }

        public abstract string GetEndpoint(ThingStreamRegions region);
        public abstract int    GetHttpPort(ThingStreamRegions region);
        public abstract int    GetHttpsPort(ThingStreamRegions region);
        public abstract string GetMountPoint(ThingStreamRegions region);
        public abstract ThingStreamRegions[] GetRegions();

        public override string ToString()
        {
            return Title + ": {" + "\r\n\tUsername:" + Username +
                                   "\r\n\tPassword:" + Password +
                                   "\r\n" +
                                   vToString() +
                   "}";
        }

        protected abstract string vToString();
    }
}
