/*
 * Entity Framework context over Barbers, BarberServices, Customers, Jobs and Ratings, using the
 * config connection string HereCut_DatabaseEntities4.
 */
namespace HereCut_Cloud_App
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class HereCut_DatabaseEntities4 : DbContext
    {
        public HereCut_DatabaseEntities4()
            : base("name=HereCut_DatabaseEntities4")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Code First model building fails here, so the config entry must carry model metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Barber> Barbers { get; set; }
        public DbSet<BarberService> BarberServices { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<Job> Jobs { get; set; }
        public DbSet<Rating> Ratings { get; set; }
    }
}
