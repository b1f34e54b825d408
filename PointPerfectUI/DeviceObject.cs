/*
 * Holds a device's given name and entity ID, and derives the device ID from the entity ID.
 */
namespace PointPerfectUI
{
    public class DeviceObject
    {
        public string GivenName;
        public string EntityID;
        public string DeviceID
        {
            get
            {
                string result = EntityID;
                // Contains matches anywhere, but Substring(7) drops the first seven characters, so
                // "device:abc" gives "abc".
                if (EntityID.Contains("device:"))
                    result = EntityID.Substring(7);
                return result;
            }
        }
        public DeviceObject(string name, string deviceID)
        {
            this.GivenName = name;
            this.EntityID = deviceID;
        }
    }
}
