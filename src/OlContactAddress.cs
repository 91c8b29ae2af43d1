/*
 * Five address parts; GetAddress returns null when all are empty.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public class OlContactAddress
    {
        public string City;
        public string Country;
        public string Zip;
        public string State;
        public string Street;
    }
}
