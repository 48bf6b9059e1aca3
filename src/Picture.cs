/*
 * Maps an image stored as raw bytes with an integer Id.
 */
namespace HereCut_Cloud_App
{
    public partial class Picture
    {
        public int Id { get; set; }
        public byte[] image { get; set; }
    }
}
