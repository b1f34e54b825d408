/*
 * Bundles a domain's ID and name with an auth key and secret, all set once through the constructor
 * and stored as public fields.
 */
namespace PointPerfectUI
{
    public class ThingstreamObject
    {
        public string domainId;
        public string domainName;
        public string authKey;
        public string authSecret;

        public ThingstreamObject(string DomainID, string DomainName, string AuthKey, string AuthSecret)
        {
            this.domainId =  DomainID;
            this.domainName = DomainName;
            this.authKey = AuthKey;
            this.authSecret = AuthSecret;
        }
    }
}
