/*
 * Carries customer details and login credentials as public fields, with a single home address
 * split into parts.
 */
namespace HereCut_Cloud_App
{
    public class CustomerDTO
    {
        public string Name;
        public string Cnic;
        public string Cellno;
        public string Homeno;
        public string Town;
        public string City;
        public string Province;
        public string Country;
        public string Username;
        public string Password;
    }
}
