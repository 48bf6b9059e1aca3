/*
 * Carries one customer's ping for a list of barbers, with date, time and coordinates as strings
 * and rate as a plain int.
 */
using System.Collections.Generic;

namespace HereCut_Cloud_App
{
    public class PingDTO
    {
        public int customer_id;
        public List<int> barber_id_list;
        public string typeOfService;
        public string time;
        public string date;
        public string loc_longitude;
        public string loc_latitude;
        public int rate;
        public string status;
        public string customerAddress;
        public string typeOfAppointment;      
    }
}
