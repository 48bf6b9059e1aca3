/*
 * Entity Framework context covering every entity set here, including PingJobs, using the config
 * connection string named HereCut_DatabaseEntities8.
 */
namespace HereCut_Cloud_App
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class HereCut_DatabaseEntities8 : DbContext
    {
        public HereCut_DatabaseEntities8()
            : base("name=HereCut_DatabaseEntities8")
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
        public DbSet<Picture> Pictures { get; set; }
        /// <summary>
        /// PingJob has a single barber_id while PingDTO carries a list, so one DTO may map to
        /// several rows.
        /// </summary>
        public DbSet<PingJob> PingJobs { get; set; }
        public DbSet<Rating> Ratings { get; set; }
    }
}
