/*
 * An Entity Framework Core migration that builds and removes a SQLite schema for stands, the plots
 * inside them, tree and woody-debris tallies per plot, and the plot-to-treatment links. Up first
 * creates lookup tables keyed by text short codes, plus Stands and Treatments. It then creates
 * Plots, which points at those tables, and finally the per-plot child tables, followed by indexes
 * on their foreign-key columns. Down drops the same tables with dependents before the tables they
 * reference. Rows cascade from a stand to its plots and on to each plot's child rows.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PTANonCrown.Data.Migrations
{
    /// <inheritdoc />
    public partial class MyMigration5 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Ecosite is keyed by its text ShortCode, not by ID. The ID column has no key,
            // uniqueness or autoincrement, so two rows may share an ID value while their short
            // codes must differ.
            migrationBuilder.CreateTable(
                name: "Ecosite",
                columns: table => new
                {
                    ShortCode = table.Column<string>(type: "TEXT", nullable: false),
                    ID = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // ShortCode is the key because Plots.EcositeCode references it. Renaming or
                    // re-keying this column also requires changing that foreign key.
                    table.PrimaryKey("PK_Ecosite", x => x.ShortCode);
                });

            // EcositeSoilVeg maps a soil, vegetation and group combination to an ecosite code. It
            // declares no foreign keys, so its codes are not checked against Soil, Vegetation or
            // Ecosite, and Down can drop it at any point.
            migrationBuilder.CreateTable(
                name: "EcositeSoilVeg",
                columns: table => new
                {
                    SoilCode = table.Column<string>(type: "TEXT", nullable: false),
                    VegCode = table.Column<string>(type: "TEXT", nullable: false),
                    EcositeGroup = table.Column<string>(type: "TEXT", nullable: false),
                    EcositeCode = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows one EcositeCode per soil, vegetation and group
                    // triple. For example, rows ("X","Y","G1") and ("X","Y","G2") can coexist, but
                    // a second ("X","Y","G1") row is rejected even when its EcositeCode differs.
                    table.PrimaryKey("PK_EcositeSoilVeg", x => new { x.SoilCode, x.VegCode, x.EcositeGroup });
                });

            // Soil follows the same short-code-keyed pattern as Ecosite. SoilType is a non-null
            // integer, so every row must supply it, and SoilPhaseShort may be null.
            migrationBuilder.CreateTable(
                name: "Soil",
                columns: table => new
                {
                    ShortCode = table.Column<string>(type: "TEXT", nullable: false),
                    ID = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    SoilPhaseShort = table.Column<string>(type: "TEXT", nullable: true),
                    SoilType = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Soil", x => x.ShortCode);
                });

            // Stands is the root of the cascade chain. Deleting a stand removes its plots and,
            // through them, every row in CoarseWoodys, PlotTreatments, TreesDead and TreesLive
            // that belongs to those plots.
            migrationBuilder.CreateTable(
                name: "Stands",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Area_ha = table.Column<float>(type: "REAL", nullable: true),
                    Comment = table.Column<string>(type: "TEXT", nullable: true),
                    CruiseID = table.Column<string>(type: "TEXT", nullable: false),
                    Ecodistrict = table.Column<int>(type: "INTEGER", nullable: false),
                    Location = table.Column<string>(type: "TEXT", nullable: false),
                    Organization = table.Column<string>(type: "TEXT", nullable: true),
                    PlannerID = table.Column<string>(type: "TEXT", nullable: false),
                    StandNumber = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The autoincrement annotation emits SQLite AUTOINCREMENT. Stand IDs therefore
                    // keep rising and are not reused after deletes, so a later stand never takes
                    // an old stand's ID.
                    table.PrimaryKey("PK_Stands", x => x.ID);
                });

            // Treatments has an integer surrogate key, and Name and ShortCode are both nullable
            // with no uniqueness, so duplicate short codes are allowed here.
            migrationBuilder.CreateTable(
                name: "Treatments",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    ShortCode = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Treatments", x => x.ID);
                });

            // TreeSpecies is keyed by ShortCode. The bool columns LIT and LT use INTEGER storage
            // because SQLite has no boolean type, so EF reads 0 as false and 1 as true.
            migrationBuilder.CreateTable(
                name: "TreeSpecies",
                columns: table => new
                {
                    ShortCode = table.Column<string>(type: "TEXT", nullable: false),
                    CustomOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    HardwoodSoftwood = table.Column<int>(type: "INTEGER", nullable: false),
                    ID = table.Column<int>(type: "INTEGER", nullable: false),
                    LIT = table.Column<bool>(type: "INTEGER", nullable: false),
                    LT = table.Column<bool>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only Plots.AgeTreeSpeciesShortCode references this key. Other
                    // species-looking columns in Plots and TreesLive are plain values with no
                    // constraint against this table.
                    table.PrimaryKey("PK_TreeSpecies", x => x.ShortCode);
                });

            // Vegetation mirrors Ecosite and Soil: a text key referenced by Plots.VegCode, with a
            // non-key ID.
            migrationBuilder.CreateTable(
                name: "Vegetation",
                columns: table => new
                {
                    ShortCode = table.Column<string>(type: "TEXT", nullable: false),
                    ID = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Vegetation", x => x.ShortCode);
                });

            // Plots is created after the lookup tables, Stands and Treatments, so that every table
            // it references already exists. StandID is the only required reference. Its ecosite,
            // soil, vegetation and age-tree species codes are nullable, so a plot can be saved
            // before they are chosen.
            migrationBuilder.CreateTable(
                name: "Plots",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AgeTreeSpeciesShortCode = table.Column<string>(type: "TEXT", nullable: true),
                    EcositeCode = table.Column<string>(type: "TEXT", nullable: true),
                    SoilCode = table.Column<string>(type: "TEXT", nullable: true),
                    StandID = table.Column<int>(type: "INTEGER", nullable: false),
                    VegCode = table.Column<string>(type: "TEXT", nullable: true),
                    AGSPatches = table.Column<int>(type: "INTEGER", nullable: false),
                    AgeTreeAge = table.Column<int>(type: "INTEGER", nullable: false),
                    AgeTreeDBH = table.Column<int>(type: "INTEGER", nullable: false),
                    AgeTreeSpeciesCode = table.Column<string>(type: "TEXT", nullable: true),
                    AverageSampleTreeAge = table.Column<int>(type: "INTEGER", nullable: false),
                    AverageSampleTreeDBH_cm = table.Column<int>(type: "INTEGER", nullable: false),
                    AverageSampleTreeSpecies = table.Column<int>(type: "INTEGER", nullable: false),
                    Blowdown = table.Column<int>(type: "INTEGER", nullable: false),
                    Comment = table.Column<string>(type: "TEXT", nullable: true),
                    Easting = table.Column<int>(type: "INTEGER", nullable: false),
                    Ecodistrict = table.Column<int>(type: "INTEGER", nullable: false),
                    EcositeGroup = table.Column<int>(type: "INTEGER", nullable: false),
                    Exposure = table.Column<string>(type: "TEXT", nullable: true),
                    HasOldGrowth = table.Column<bool>(type: "INTEGER", nullable: false),
                    HorizontalStructure = table.Column<int>(type: "INTEGER", nullable: false),
                    IsPlanted = table.Column<bool>(type: "INTEGER", nullable: false),
                    Northing = table.Column<int>(type: "INTEGER", nullable: false),
                    OGFSampleTreeAge = table.Column<int>(type: "INTEGER", nullable: false),
                    OGFSampleTreeDBH_cm = table.Column<int>(type: "INTEGER", nullable: false),
                    OGFSampleTreeSpecies = table.Column<int>(type: "INTEGER", nullable: false),
                    OGTreeSpeciesCode = table.Column<string>(type: "TEXT", nullable: true),
                    OldGrowthAge = table.Column<int>(type: "INTEGER", nullable: false),
                    OldGrowthDBH = table.Column<int>(type: "INTEGER", nullable: false),
                    OldGrowthSpeciesID = table.Column<int>(type: "INTEGER", nullable: false),
                    OneCohortSenescent = table.Column<bool>(type: "INTEGER", nullable: false),
                    PlantedType = table.Column<int>(type: "INTEGER", nullable: false),
                    PlotNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    RegenHeightHWLIT = table.Column<bool>(type: "INTEGER", nullable: false),
                    RegenHeightSWLIT = table.Column<bool>(type: "INTEGER", nullable: false),
                    StockingBeechRegeneration = table.Column<int>(type: "INTEGER", nullable: false),
                    StockingLITSeedTree = table.Column<int>(type: "INTEGER", nullable: false),
                    StockingRegenCommercialSpecies = table.Column<int>(type: "INTEGER", nullable: false),
                    StockingRegenLITSpecies = table.Column<int>(type: "INTEGER", nullable: false),
                    TransectDirection = table.Column<int>(type: "INTEGER", nullable: false),
                    TransectLength = table.Column<decimal>(type: "TEXT", nullable: false),
                    UnderstoryDominated = table.Column<int>(type: "INTEGER", nullable: false),
                    UnderstoryStrata = table.Column<int>(type: "INTEGER", nullable: false),
                    UnevenAged = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The key is the autoincrement ID, so nothing in the schema stops two plots in
                    // the same stand from sharing a PlotNumber.
                    table.PrimaryKey("PK_Plots", x => x.ID);
                    // This foreign key and the soil, species and vegetation keys use the default
                    // NoAction. While foreign keys are enforced, deleting a lookup row that some
                    // plot still references is refused rather than nulling or deleting the plot. A
                    // null code passes the check.
                    table.ForeignKey(
                        name: "FK_Plots_Ecosite_EcositeCode",
                        column: x => x.EcositeCode,
                        principalTable: "Ecosite",
                        principalColumn: "ShortCode");
                    table.ForeignKey(
                        name: "FK_Plots_Soil_SoilCode",
                        column: x => x.SoilCode,
                        principalTable: "Soil",
                        principalColumn: "ShortCode");
                    // Cascade links each plot's life to its stand. Removing this onDelete would
                    // make deleting a stand with plots fail instead of clearing them.
                    table.ForeignKey(
                        name: "FK_Plots_Stands_StandID",
                        column: x => x.StandID,
                        principalTable: "Stands",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // The key targets AgeTreeSpeciesShortCode, not AgeTreeSpeciesCode. Only the
                    // former is constrained and indexed.
                    table.ForeignKey(
                        name: "FK_Plots_TreeSpecies_AgeTreeSpeciesShortCode",
                        column: x => x.AgeTreeSpeciesShortCode,
                        principalTable: "TreeSpecies",
                        principalColumn: "ShortCode");
                    table.ForeignKey(
                        name: "FK_Plots_Vegetation_VegCode",
                        column: x => x.VegCode,
                        principalTable: "Vegetation",
                        principalColumn: "ShortCode");
                });

            // CoarseWoodys holds tally rows per diameter range (DBH_start to DBH_end) for a plot.
            // Nothing here enforces start below end, and ranges may overlap or repeat.
            migrationBuilder.CreateTable(
                name: "CoarseWoodys",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PlotID = table.Column<int>(type: "INTEGER", nullable: false),
                    DBH_end = table.Column<int>(type: "INTEGER", nullable: false),
                    DBH_start = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Cavity = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Hardwood = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Softwood = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Unknown = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CoarseWoodys", x => x.ID);
                    // Cascade removes a plot's tallies with the plot. Because Plots also cascades
                    // from Stands, a stand delete reaches this table in two steps.
                    table.ForeignKey(
                        name: "FK_CoarseWoodys_Plots_PlotID",
                        column: x => x.PlotID,
                        principalTable: "Plots",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // PlotTreatments is a join table between Plots and Treatments. IsActive lets a link be
            // switched off without deleting the row. The ID column is not part of the key and has
            // no autoincrement, so its value comes from the application.
            migrationBuilder.CreateTable(
                name: "PlotTreatments",
                columns: table => new
                {
                    PlotId = table.Column<int>(type: "INTEGER", nullable: false),
                    TreatmentId = table.Column<int>(type: "INTEGER", nullable: false),
                    ID = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key allows each treatment at most once per plot, so re-adding
                    // an existing pair fails instead of creating a duplicate.
                    table.PrimaryKey("PK_PlotTreatments", x => new { x.PlotId, x.TreatmentId });
                    table.ForeignKey(
                        name: "FK_PlotTreatments_Plots_PlotId",
                        column: x => x.PlotId,
                        principalTable: "Plots",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    // Cascading from both sides means deleting either the plot or the treatment
                    // removes the link row.
                    table.ForeignKey(
                        name: "FK_PlotTreatments_Treatments_TreatmentId",
                        column: x => x.TreatmentId,
                        principalTable: "Treatments",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // TreesDead has the same shape as CoarseWoodys: per-plot tallies by diameter range,
            // deleted with the plot.
            migrationBuilder.CreateTable(
                name: "TreesDead",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PlotID = table.Column<int>(type: "INTEGER", nullable: false),
                    DBH_end = table.Column<int>(type: "INTEGER", nullable: false),
                    DBH_start = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Cavity = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Hardwood = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Softwood = table.Column<int>(type: "INTEGER", nullable: false),
                    Tally_Unknown = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TreesDead", x => x.ID);
                    table.ForeignKey(
                        name: "FK_TreesDead_Plots_PlotID",
                        column: x => x.PlotID,
                        principalTable: "Plots",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // TreesLive stores one row per measured live tree. SearchSpecies and
            // TreeSpeciesShortCode are required text, but TreeSpeciesShortCode has no foreign key,
            // so a code absent from TreeSpecies is still accepted.
            migrationBuilder.CreateTable(
                name: "TreesLive",
                columns: table => new
                {
                    ID = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PlotID = table.Column<int>(type: "INTEGER", nullable: false),
                    AGS = table.Column<bool>(type: "INTEGER", nullable: false),
                    Cavity = table.Column<bool>(type: "INTEGER", nullable: false),
                    DBH_cm = table.Column<int>(type: "INTEGER", nullable: false),
                    Diversity = table.Column<bool>(type: "INTEGER", nullable: false),
                    HeightPredicted_m = table.Column<int>(type: "INTEGER", nullable: false),
                    Height_m = table.Column<int>(type: "INTEGER", nullable: false),
                    LIT = table.Column<bool>(type: "INTEGER", nullable: false),
                    Legacy = table.Column<bool>(type: "INTEGER", nullable: false),
                    Mast = table.Column<bool>(type: "INTEGER", nullable: false),
                    PlantedMethod = table.Column<int>(type: "INTEGER", nullable: false),
                    SCanopy = table.Column<bool>(type: "INTEGER", nullable: false),
                    SearchSpecies = table.Column<string>(type: "TEXT", nullable: false),
                    TreeNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    TreeSpeciesShortCode = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TreesLive", x => x.ID);
                    // Cascade deletes a plot's live trees with the plot. Since plots cascade from
                    // stands, a stand delete reaches these rows too.
                    table.ForeignKey(
                        name: "FK_TreesLive_Plots_PlotID",
                        column: x => x.PlotID,
                        principalTable: "Plots",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index on each child table's PlotID speeds loading one plot's rows and the
            // lookups that a cascading plot delete performs.
            migrationBuilder.CreateIndex(
                name: "IX_CoarseWoodys_PlotID",
                table: "CoarseWoodys",
                column: "PlotID");

            // Each Plots foreign-key column gets its own index so that checks on lookup deletes
            // and filters by code or stand avoid scanning Plots.
            migrationBuilder.CreateIndex(
                name: "IX_Plots_AgeTreeSpeciesShortCode",
                table: "Plots",
                column: "AgeTreeSpeciesShortCode");

            migrationBuilder.CreateIndex(
                name: "IX_Plots_EcositeCode",
                table: "Plots",
                column: "EcositeCode");

            migrationBuilder.CreateIndex(
                name: "IX_Plots_SoilCode",
                table: "Plots",
                column: "SoilCode");

            migrationBuilder.CreateIndex(
                name: "IX_Plots_StandID",
                table: "Plots",
                column: "StandID");

            migrationBuilder.CreateIndex(
                name: "IX_Plots_VegCode",
                table: "Plots",
                column: "VegCode");

            // Only TreatmentId is indexed because PlotId already leads the composite primary key,
            // and that key's index serves lookups by plot.
            migrationBuilder.CreateIndex(
                name: "IX_PlotTreatments_TreatmentId",
                table: "PlotTreatments",
                column: "TreatmentId");

            migrationBuilder.CreateIndex(
                name: "IX_TreesDead_PlotID",
                table: "TreesDead",
                column: "PlotID");

            migrationBuilder.CreateIndex(
                name: "IX_TreesLive_PlotID",
                table: "TreesLive",
                column: "PlotID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops tables with no dependents first, then the tables they referenced: links
            // and per-plot rows, then Treatments and Plots, then Plots' lookups and Stands. No
            // foreign key is left pointing at a table that is already gone.
            migrationBuilder.DropTable(
                name: "CoarseWoodys");

            migrationBuilder.DropTable(
                name: "EcositeSoilVeg");

            migrationBuilder.DropTable(
                name: "PlotTreatments");

            migrationBuilder.DropTable(
                name: "TreesDead");

            migrationBuilder.DropTable(
                name: "TreesLive");

            // Treatments is dropped only after PlotTreatments, the sole table referencing it.
            migrationBuilder.DropTable(
                name: "Treatments");

            // Plots goes after all four child tables that reference it and before Ecosite, Soil,
            // Stands and TreeSpecies, which it references.
            migrationBuilder.DropTable(
                name: "Plots");

            migrationBuilder.DropTable(
                name: "Ecosite");

            migrationBuilder.DropTable(
                name: "Soil");

            migrationBuilder.DropTable(
                name: "Stands");

            migrationBuilder.DropTable(
                name: "TreeSpecies");

            // Vegetation is last. Its only dependent, Plots, is already dropped by this point.
            migrationBuilder.DropTable(
                name: "Vegetation");
        }
    }
}
