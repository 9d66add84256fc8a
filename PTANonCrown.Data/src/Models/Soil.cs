/*
 * Soil lookup row keyed by its short code, which Plot.SoilCode refers to; ID is a plain column.
 */
using System.ComponentModel.DataAnnotations;

namespace PTANonCrown.Data.Models
{
    public class Soil
    {
        [Key]
        public string ShortCode { get; set; } = string.Empty;
        public int ID { get; set; }
        public string? Name { get; set; }
        public string? SoilPhaseShort { get; set; }
        public int SoilType { get; set; }
    }
}
