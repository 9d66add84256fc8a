using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using PTANonCrown.Data.Context;

#nullable disable

namespace PTANonCrown.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251119220234_MyMigration5")]
    partial class MyMigration5
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.4");

            modelBuilder.Entity("PTANonCrown.Data.Models.CoarseWoody", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DBH_end")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DBH_start")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PlotID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Cavity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Hardwood")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Softwood")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Unknown")
                        .HasColumnType("INTEGER");

                    b.HasKey("ID");

                    b.HasIndex("PlotID");

                    b.ToTable("CoarseWoodys");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Ecosite", b =>
                {
                    b.Property<string>("ShortCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("ID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("ShortCode");

                    b.ToTable("Ecosite");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.EcositeSoilVeg", b =>
                {
                    b.Property<string>("SoilCode")
                        .HasColumnType("TEXT");

                    b.Property<string>("VegCode")
                        .HasColumnType("TEXT");

                    b.Property<string>("EcositeGroup")
                        .HasColumnType("TEXT");

                    b.Property<string>("EcositeCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("SoilCode", "VegCode", "EcositeGroup");

                    b.ToTable("EcositeSoilVeg");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Plot", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AGSPatches")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AgeTreeAge")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AgeTreeDBH")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AgeTreeSpeciesCode")
                        .HasColumnType("TEXT");

                    b.Property<string>("AgeTreeSpeciesShortCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("AverageSampleTreeAge")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AverageSampleTreeDBH_cm")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AverageSampleTreeSpecies")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Blowdown")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<int>("Easting")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Ecodistrict")
                        .HasColumnType("INTEGER");

                    b.Property<string>("EcositeCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("EcositeGroup")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Exposure")
                        .HasColumnType("TEXT");

                    b.Property<bool>("HasOldGrowth")
                        .HasColumnType("INTEGER");

                    b.Property<int>("HorizontalStructure")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsPlanted")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Northing")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OGFSampleTreeAge")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OGFSampleTreeDBH_cm")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OGFSampleTreeSpecies")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OGTreeSpeciesCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("OldGrowthAge")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OldGrowthDBH")
                        .HasColumnType("INTEGER");

                    b.Property<int>("OldGrowthSpeciesID")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("OneCohortSenescent")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PlantedType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PlotNumber")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RegenHeightHWLIT")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RegenHeightSWLIT")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SoilCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("StandID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StockingBeechRegeneration")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StockingLITSeedTree")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StockingRegenCommercialSpecies")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StockingRegenLITSpecies")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TransectDirection")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("TransectLength")
                        .HasColumnType("TEXT");

                    b.Property<int>("UnderstoryDominated")
                        .HasColumnType("INTEGER");

                    b.Property<int>("UnderstoryStrata")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("UnevenAged")
                        .HasColumnType("INTEGER");

                    b.Property<string>("VegCode")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("AgeTreeSpeciesShortCode");

                    b.HasIndex("EcositeCode");

                    b.HasIndex("SoilCode");

                    b.HasIndex("StandID");

                    b.HasIndex("VegCode");

                    b.ToTable("Plots");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.PlotTreatment", b =>
                {
                    b.Property<int>("PlotId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TreatmentId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ID")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    b.HasKey("PlotId", "TreatmentId");

                    b.HasIndex("TreatmentId");

                    b.ToTable("PlotTreatments");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Soil", b =>
                {
                    b.Property<string>("ShortCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("ID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("SoilPhaseShort")
                        .HasColumnType("TEXT");

                    b.Property<int>("SoilType")
                        .HasColumnType("INTEGER");

                    b.HasKey("ShortCode");

                    b.ToTable("Soil");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Stand", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<float?>("Area_ha")
                        .HasColumnType("REAL");

                    b.Property<string>("Comment")
                        .HasColumnType("TEXT");

                    b.Property<string>("CruiseID")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("Ecodistrict")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Location")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Organization")
                        .HasColumnType("TEXT");

                    b.Property<string>("PlannerID")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("StandNumber")
                        .HasColumnType("INTEGER");

                    b.HasKey("ID");

                    b.ToTable("Stands");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Treatment", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("ShortCode")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.ToTable("Treatments");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.TreeDead", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("DBH_end")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DBH_start")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PlotID")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Cavity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Hardwood")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Softwood")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tally_Unknown")
                        .HasColumnType("INTEGER");

                    b.HasKey("ID");

                    b.HasIndex("PlotID");

                    b.ToTable("TreesDead");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.TreeLive", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AGS")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Cavity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DBH_cm")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Diversity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("HeightPredicted_m")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Height_m")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LIT")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Legacy")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Mast")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PlantedMethod")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PlotID")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SCanopy")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SearchSpecies")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("TreeNumber")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TreeSpeciesShortCode")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.HasIndex("PlotID");

                    b.ToTable("TreesLive");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.TreeSpecies", b =>
                {
                    b.Property<string>("ShortCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("CustomOrder")
                        .HasColumnType("INTEGER");

                    b.Property<int>("HardwoodSoftwood")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ID")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LIT")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LT")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("ShortCode");

                    b.ToTable("TreeSpecies");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Vegetation", b =>
                {
                    b.Property<string>("ShortCode")
                        .HasColumnType("TEXT");

                    b.Property<int>("ID")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("ShortCode");

                    b.ToTable("Vegetation");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.CoarseWoody", b =>
                {
                    b.HasOne("PTANonCrown.Data.Models.Plot", "Plot")
                        .WithMany("PlotCoarseWoody")
                        .HasForeignKey("PlotID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Plot");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Plot", b =>
                {
                    b.HasOne("PTANonCrown.Data.Models.TreeSpecies", "AgeTreeSpecies")
                        .WithMany()
                        .HasForeignKey("AgeTreeSpeciesShortCode");

                    b.HasOne("PTANonCrown.Data.Models.Ecosite", "Ecosite")
                        .WithMany()
                        .HasForeignKey("EcositeCode");

                    b.HasOne("PTANonCrown.Data.Models.Soil", "Soil")
                        .WithMany()
                        .HasForeignKey("SoilCode");

                    b.HasOne("PTANonCrown.Data.Models.Stand", "Stand")
                        .WithMany("Plots")
                        .HasForeignKey("StandID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("PTANonCrown.Data.Models.Vegetation", "Vegetation")
                        .WithMany()
                        .HasForeignKey("VegCode");

                    b.Navigation("AgeTreeSpecies");

                    b.Navigation("Ecosite");

                    b.Navigation("Soil");

                    b.Navigation("Stand");

                    b.Navigation("Vegetation");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.PlotTreatment", b =>
                {
                    b.HasOne("PTANonCrown.Data.Models.Plot", "Plot")
                        .WithMany("PlotTreatments")
                        .HasForeignKey("PlotId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("PTANonCrown.Data.Models.Treatment", "Treatment")
                        .WithMany("PlotTreatments")
                        .HasForeignKey("TreatmentId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Plot");

                    b.Navigation("Treatment");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.TreeDead", b =>
                {
                    b.HasOne("PTANonCrown.Data.Models.Plot", "Plot")
                        .WithMany("PlotTreeDead")
                        .HasForeignKey("PlotID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Plot");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.TreeLive", b =>
                {
                    b.HasOne("PTANonCrown.Data.Models.Plot", "Plot")
                        .WithMany("PlotTreeLive")
                        .HasForeignKey("PlotID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Plot");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Plot", b =>
                {
                    b.Navigation("PlotCoarseWoody");

                    b.Navigation("PlotTreatments");

                    b.Navigation("PlotTreeDead");

                    b.Navigation("PlotTreeLive");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Stand", b =>
                {
                    b.Navigation("Plots");
                });

            modelBuilder.Entity("PTANonCrown.Data.Models.Treatment", b =>
                {
                    b.Navigation("PlotTreatments");
                });
#pragma warning restore 612, 618
        }
    }
}
