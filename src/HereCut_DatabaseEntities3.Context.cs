/*
 * Entity Framework context adding BarberServices and Jobs to the Barbers and Customers sets, bound
 * to the connection string HereCut_DatabaseEntities3.
 */
namespace HereCut_Cloud_App
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class HereCut_DatabaseEntities3 : DbContext
    {
        public HereCut_DatabaseEntities3()
            : base("name=HereCut_DatabaseEntities3")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF calls this only when building a Code First model, which happens when the
            // connection lacks model metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Barber> Barbers { get; set; }
        public DbSet<BarberService> BarberServices { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<Job> Jobs { get; set; }
    }
}
