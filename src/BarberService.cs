/*
 * Maps one barber service row: the owning barber_id, a name, an integer rate and a type.
 */
namespace HereCut_Cloud_App
{
    public partial class BarberService
    {
        public int id { get; set; }
        public int barber_id { get; set; }
        public string service_name { get; set; }
        public int service_rate { get; set; }
        public string service_type { get; set; }
    }
}
