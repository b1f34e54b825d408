using GenericUILib;

namespace PointPerfectUI
{
    /// <summary>
    /// Kept in the settings file. ApiAddress is the web API's host and path start without the
    /// scheme (https is always used); runs against the local stand-in set it to localhost/.
    /// </summary>
    public class PointPerfectOptions : Options
    {
        public string ApiAddress;
    }
}
