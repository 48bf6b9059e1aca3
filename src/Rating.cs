/*
 * Per-star rating counts for one barber: c1 counts one-star ratings, c5 five-star ones.
 */
namespace HereCut_Cloud_App
{
    public partial class Rating
    {
        public int Id { get; set; }
        public int c1 { get; set; }
        public int c2 { get; set; }
        public int c3 { get; set; }
        public int c4 { get; set; }
        public int c5 { get; set; }
    }
}
