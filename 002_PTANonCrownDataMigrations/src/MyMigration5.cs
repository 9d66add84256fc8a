using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace PTANonCrown.Data.Migrations
{
    /// <inheritdoc />
    public partial class MyMigration5 : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops every table this migration creates, so all stand and plot data is
            // lost. Tables are dropped before the tables they appear to reference, since
            // reordering could make a drop fail on a foreign key.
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

            migrationBuilder.DropTable(
                name: "Treatments");

            // Plots is dropped only after the tree, debris and treatment tables.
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

            migrationBuilder.DropTable(
                name: "Vegetation");
        }
    }
}
