/*
 * Links one plot to one treatment; the pair of ids is the key, so ID is a plain column.
 */
namespace PTANonCrown.Data.Models
{
    public class PlotTreatment
    {
        public int PlotId { get; set; }
        public Plot? Plot { get; set; }
        public int TreatmentId { get; set; }
        public Treatment? Treatment { get; set; }
        public int ID { get; set; }
        public bool IsActive { get; set; }
    }
}
