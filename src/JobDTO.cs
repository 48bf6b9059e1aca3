/*
 * Carries only a job id and its status string.
 */
namespace HereCut_Cloud_App
{
    public class JobDTO
    {
        public int id;
        public string status;
    }
}
