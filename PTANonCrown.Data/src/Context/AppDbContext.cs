/*
 * An Entity Framework Core context over the SQLite file at the given path: it exposes the survey
 * tables (stands, plots and their rows) and the lookup tables, and sets the keys and links that
 * naming conventions do not find on their own.
 */
using Microsoft.EntityFrameworkCore;
using PTANonCrown.Data.Models;

namespace PTANonCrown.Data.Context
{
    // One context per data file: the path is the document the user made or opened.
    public class AppDbContext : DbContext
    {
        private readonly string _path;

        public AppDbContext(string path)
        {
            _path = path;
        }

        public DbSet<Stand> Stands { get; set; }
        public DbSet<Plot> Plots { get; set; }
        public DbSet<TreeLive> TreesLive { get; set; }
        public DbSet<TreeDead> TreesDead { get; set; }
        public DbSet<CoarseWoody> CoarseWoodys { get; set; }
        public DbSet<PlotTreatment> PlotTreatments { get; set; }
        public DbSet<Treatment> Treatments { get; set; }
        public DbSet<Ecosite> Ecosite { get; set; }
        public DbSet<EcositeSoilVeg> EcositeSoilVeg { get; set; }
        public DbSet<Soil> Soil { get; set; }
        public DbSet<TreeSpecies> TreeSpecies { get; set; }
        public DbSet<Vegetation> Vegetation { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite($"Data Source={_path}");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Composite keys: each soil, vegetation and ecosite group triple, and each plot and
            // treatment pair, can appear only once.
            modelBuilder.Entity<EcositeSoilVeg>()
                .HasKey(e => new { e.SoilCode, e.VegCode, e.EcositeGroup });

            modelBuilder.Entity<PlotTreatment>()
                .HasKey(pt => new { pt.PlotId, pt.TreatmentId });

            // Plots point to each lookup by its string code, matched against the lookup's [Key]
            // short code; WithMany() with no argument leaves the lookups with no navigation back
            // to plots.
            modelBuilder.Entity<Plot>().HasOne(p => p.Ecosite).WithMany().HasForeignKey(p => p.EcositeCode);
            modelBuilder.Entity<Plot>().HasOne(p => p.Soil).WithMany().HasForeignKey(p => p.SoilCode);
            modelBuilder.Entity<Plot>().HasOne(p => p.Vegetation).WithMany().HasForeignKey(p => p.VegCode);
        }
    }
}
