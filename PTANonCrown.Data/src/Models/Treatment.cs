/*
 * A named treatment; PlotTreatments lists the plots linked to it through PlotTreatment rows.
 */
using System.Collections.ObjectModel;

namespace PTANonCrown.Data.Models
{
    public class Treatment
    {
        public int ID { get; set; }
        public string? Name { get; set; }
        public string? ShortCode { get; set; }
        public ObservableCollection<PlotTreatment> PlotTreatments { get; set; } = new();
    }
}
