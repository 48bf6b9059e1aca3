/*
 * Mirrors Picture as public fields, with image renamed img.
 */
namespace HereCut_Cloud_App
{
    public class PictureDTO
    {
        public byte[] img;   
        public int id;

    }
}
