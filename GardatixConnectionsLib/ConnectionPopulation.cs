using System.Collections.Generic;

namespace GardatixConnectionsLib
{
    /// <summary>
    /// The names found for one kind of link ("COM" or "Bluetooth"), split into the names the
    /// device is likely on and every other name.
    /// </summary>
    public class ConnectionPopulation
    {
        public string ConnectionName;
        public List<string> SuggestedConnectionNames = new List<string>();
        public List<string> AvailableConnectionNames = new List<string>();
    }
}
