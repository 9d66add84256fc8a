/*
 * One snag tally row of a plot: a diameter range and four counts; the snag tally sums all four
 * over every row.
 */
namespace PTANonCrown.Data.Models
{
    public class TreeDead
    {
        public int ID { get; set; }
        public int PlotID { get; set; }
        public Plot? Plot { get; set; }
        public int DBH_start { get; set; }
        public int DBH_end { get; set; }
        public int Tally_Hardwood { get; set; }
        public int Tally_Softwood { get; set; }
        public int Tally_Unknown { get; set; }
        public int Tally_Cavity { get; set; }
    }
}
