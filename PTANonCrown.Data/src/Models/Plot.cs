/*
 * A survey plot of a stand: its place, site codes, stand-structure measurements and the rows
 * recorded in it. The live tree, snag, coarse woody and treatment collections hang off the plot,
 * so rows added to them are inserted with it once its stand is tracked by a context.
 */
using System.Collections.ObjectModel;

namespace PTANonCrown.Data.Models
{
    public class Plot
    {
        public int ID { get; set; }
        /// <summary>
        /// EF fills StandID when a plot added to Stand.Plots is saved; the view model sets neither
        /// this nor Stand.
        /// </summary>
        public int StandID { get; set; }
        public Stand? Stand { get; set; }
        public int PlotNumber { get; set; }
        public int Easting { get; set; }
        public int Northing { get; set; }
        public string? Comment { get; set; }
        public int Ecodistrict { get; set; }
        /// <summary>
        /// A null EcositeCode, SoilCode or VegCode leaves the plot without that lookup; each code
        /// matches the lookup's short code.
        /// </summary>
        public string? EcositeCode { get; set; }
        public Ecosite? Ecosite { get; set; }
        public int EcositeGroup { get; set; }
        public string? SoilCode { get; set; }
        public Soil? Soil { get; set; }
        public string? VegCode { get; set; }
        public Vegetation? Vegetation { get; set; }
        public string? Exposure { get; set; }
        public int AGSPatches { get; set; }
        public int AgeTreeAge { get; set; }
        public int AgeTreeDBH { get; set; }
        public string? AgeTreeSpeciesCode { get; set; }
        /// <summary>
        /// By EF naming convention (navigation name plus principal key name) this is the foreign
        /// key of AgeTreeSpecies; AgeTreeSpeciesCode is a plain column.
        /// </summary>
        public string? AgeTreeSpeciesShortCode { get; set; }
        public TreeSpecies? AgeTreeSpecies { get; set; }
        public int AverageSampleTreeAge { get; set; }
        public int AverageSampleTreeDBH_cm { get; set; }
        public int AverageSampleTreeSpecies { get; set; }
        public int Blowdown { get; set; }
        public bool HasOldGrowth { get; set; }
        public int HorizontalStructure { get; set; }
        public bool IsPlanted { get; set; }
        public int PlantedType { get; set; }
        public int OGFSampleTreeAge { get; set; }
        public int OGFSampleTreeDBH_cm { get; set; }
        public int OGFSampleTreeSpecies { get; set; }
        public string? OGTreeSpeciesCode { get; set; }
        public int OldGrowthAge { get; set; }
        public int OldGrowthDBH { get; set; }
        public int OldGrowthSpeciesID { get; set; }
        public bool OneCohortSenescent { get; set; }
        public bool RegenHeightHWLIT { get; set; }
        public bool RegenHeightSWLIT { get; set; }
        public int StockingBeechRegeneration { get; set; }
        public int StockingLITSeedTree { get; set; }
        public int StockingRegenCommercialSpecies { get; set; }
        public int StockingRegenLITSpecies { get; set; }
        public int TransectDirection { get; set; }
        public decimal TransectLength { get; set; }
        public int UnderstoryDominated { get; set; }
        public int UnderstoryStrata { get; set; }
        public bool UnevenAged { get; set; }
        /// <summary>
        /// These start empty rather than null, so rows can be added to a new plot at once; being
        /// observable, bound lists refresh as rows are added.
        /// </summary>
        public ObservableCollection<TreeLive> PlotTreeLive { get; set; } = new();
        public ObservableCollection<TreeDead> PlotTreeDead { get; set; } = new();
        public ObservableCollection<CoarseWoody> PlotCoarseWoody { get; set; } = new();
        public ObservableCollection<PlotTreatment> PlotTreatments { get; set; } = new();
    }
}
