/*
 * Tree species lookup row keyed by its short code; Plot.AgeTreeSpecies refers to it through
 * AgeTreeSpeciesShortCode.
 */
using System.ComponentModel.DataAnnotations;

namespace PTANonCrown.Data.Models
{
    public class TreeSpecies
    {
        [Key]
        public string ShortCode { get; set; } = string.Empty;
        public int ID { get; set; }
        public string? Name { get; set; }
        public int CustomOrder { get; set; }
        public int HardwoodSoftwood { get; set; }
        public bool LIT { get; set; }
        public bool LT { get; set; }
    }
}
