/*
 * Maps one barber record as settable properties, holding identity, login, location and home and
 * shop address data, with nullable types where a value may be absent.
 */
namespace HereCut_Cloud_App
{
    using System;
    
    public partial class Barber
    {
        public int id { get; set; }
        public string name { get; set; }
        public string cnic { get; set; }
        public string cellno { get; set; }
        public System.DateTime register_date { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string image_path_name { get; set; }
        /// <summary>
        /// staffcount and barber_experience are nullable, so readers must handle a missing value
        /// instead of assuming zero.
        /// </summary>
        public Nullable<int> staffcount { get; set; }
        public Nullable<int> barber_experience { get; set; }
        /// <summary>
        /// Latitude is named cur_loc_latitude while longitude uses curr_loc_, so use each name
        /// exactly as written.
        /// </summary>
        public string curr_loc_longitude { get; set; }
        public string cur_loc_latitude { get; set; }
        public Nullable<System.DateTime> last_login { get; set; }
        /// <summary>
        /// total_no_of_logins is a string but total_no_of_services is a nullable int, so the two
        /// counts need different handling.
        /// </summary>
        public string total_no_of_logins { get; set; }
        public Nullable<int> total_no_of_services { get; set; }
        public string homeno { get; set; }
        public string home_town { get; set; }
        public string home_city { get; set; }
        public string home_province { get; set; }
        public string home_country { get; set; }
        public string shopno { get; set; }
        public string shop_town { get; set; }
        public string shop_city { get; set; }
        public string shop_province { get; set; }
        public string shop_country { get; set; }
    }
}
