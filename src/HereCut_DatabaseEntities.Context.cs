/*
 * Entity Framework context over Barbers and Customers, using the config connection string named
 * HereCut_DatabaseEntities.
 */
namespace HereCut_Cloud_App
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class HereCut_DatabaseEntities : DbContext
    {
        public HereCut_DatabaseEntities()
            : base("name=HereCut_DatabaseEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Refuses Code First, so the named connection must supply mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Barber> Barbers { get; set; }
        public DbSet<Customer> Customers { get; set; }
    }
}
