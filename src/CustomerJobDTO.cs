/*
 * Describes a job with a typed DateTime, unlike AppointmentDTO's string date.
 */
using System;

namespace HereCut_Cloud_App
{
    public class CustomerJobDTO
    {
        public int job_id;
        public string type_of_appointment;
        public DateTime date_time;
        public string job_address;
    }
}
