/*
 * Maps one ping row for a single barber, holding status, customer id, service and appointment
 * type, separate date and time strings, coordinates and address.
 */
namespace HereCut_Cloud_App
{
    using System;
    
    public partial class PingJob
    {
        public int id { get; set; }
        public string status { get; set; }
        public int customer_id { get; set; }
        public string typeofservice { get; set; }
        public string time { get; set; }
        public string date { get; set; }
        public string location_longitude { get; set; }
        public string location_latitude { get; set; }
        /// <summary>
        /// rate is nullable here, unlike PingDTO's int.
        /// </summary>
        public Nullable<int> rate { get; set; }
        public int barber_id { get; set; }
        public string customerAddress { get; set; }
        public string typeofappointment { get; set; }
    }
}
