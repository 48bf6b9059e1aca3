/*
 * Maps one job row, linking a customer, barber and service by id, with a status string, a DateTime
 * date and coordinates kept as strings.
 */
namespace HereCut_Cloud_App
{
    using System;
    
    public partial class Job
    {
        public int id { get; set; }
        public int service_id { get; set; }
        public int customer_id { get; set; }
        public string status { get; set; }
        public string type_of_appointment { get; set; }
        public System.DateTime date_time { get; set; }
        public string curr_loc_longitude { get; set; }
        public string curr_loc_lattitude { get; set; }
        public string job_address { get; set; }
        public int barber_id { get; set; }
    }
}
