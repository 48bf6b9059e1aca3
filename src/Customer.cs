/*
 * Holds one customer record: identity and contact strings, address fields, login credentials,
 * registration and login tracking, and the current location kept as latitude and longitude text.
 */
namespace HereCut_Cloud_App
{
    using System;
    
    public partial class Customer
    {
        public int id { get; set; }
        public string name { get; set; }
        public string cnic { get; set; }
        public string cellno { get; set; }
        public string homeno { get; set; }
        public string town { get; set; }
        public string city { get; set; }
        public string province { get; set; }
        public string country { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public System.DateTime register_date { get; set; }
        /// <summary>
        /// Both login fields are nullable; the tests expect a fresh registration to report one
        /// login.
        /// </summary>
        public Nullable<System.DateTime> last_login { get; set; }
        public Nullable<int> total_no_of_logins { get; set; }
        public string curr_loc_latitude { get; set; }
        public string curr_loc_longitude { get; set; }
    }
}
