/*
 * Mirrors BarberService as public fields, renaming id to service_id.
 */
namespace HereCut_Cloud_App
{
    public class BarberServiceDTO
    {
        public int service_id;
        public int barber_id;
        public string service_name;
        public int service_rate;
        public string service_type;
    }
}
