/*
 * Entity Framework context that adds Pictures to the sets of the earlier contexts, using the
 * config connection string named HereCut_DatabaseEntities5.
 */
namespace HereCut_Cloud_App
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class HereCut_DatabaseEntities5 : DbContext
    {
        public HereCut_DatabaseEntities5()
            : base("name=HereCut_DatabaseEntities5")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Code First is refused, so the named connection must supply mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Barber> Barbers { get; set; }
        public DbSet<BarberService> BarberServices { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<Job> Jobs { get; set; }
        /// <summary>
        /// Each Picture row holds raw image bytes keyed by Id.
        /// </summary>
        public DbSet<Picture> Pictures { get; set; }
        public DbSet<Rating> Ratings { get; set; }
    }
}
