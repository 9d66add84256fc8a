/*
 * One measured live tree of a plot, with its species, size and yes/no habitat flags.
 */
namespace PTANonCrown.Data.Models
{
    public class TreeLive
    {
        public int ID { get; set; }
        public int PlotID { get; set; }
        public Plot? Plot { get; set; }
        /// <summary>
        /// Set to one above the plot's highest number when added through the view model;
        /// LiveTreeCount counts rows, not numbers.
        /// </summary>
        public int TreeNumber { get; set; }
        public string TreeSpeciesShortCode { get; set; } = string.Empty;
        public string SearchSpecies { get; set; } = string.Empty;
        public int DBH_cm { get; set; }
        public int Height_m { get; set; }
        public int HeightPredicted_m { get; set; }
        public int PlantedMethod { get; set; }
        public bool AGS { get; set; }
        public bool Cavity { get; set; }
        public bool Diversity { get; set; }
        public bool LIT { get; set; }
        public bool Mast { get; set; }
        public bool SCanopy { get; set; }
    }
}
