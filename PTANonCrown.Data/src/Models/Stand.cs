/*
 * The top record of a survey file: stand details and its plots. Opening a file shows only the
 * stand with the lowest ID.
 */
using System.Collections.ObjectModel;

namespace PTANonCrown.Data.Models
{
    public class Stand
    {
        public int ID { get; set; }
        public int StandNumber { get; set; }
        public string CruiseID { get; set; } = string.Empty;
        public string PlannerID { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public string? Organization { get; set; }
        public int Ecodistrict { get; set; }
        public float? Area_ha { get; set; }
        public string? Comment { get; set; }
        public ObservableCollection<Plot> Plots { get; set; } = new();
    }
}
