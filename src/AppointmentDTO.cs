/*
 * Holds an appointment request as public fields, keeping the date, time and coordinates as plain
 * strings.
 */
namespace HereCut_Cloud_App
{
    public class AppointmentDTO
    {
        public int service_id;
        public int customer_id;
        public string type_of_appointment;
        public string date_time;
        public string curr_loc_longitude;
        public string curr_loc_lattitude;
        public string job_address;
        public int barber_id;
    }
}
