/*
 * Ecosite lookup row keyed by its short code, which Plot.EcositeCode refers to.
 */
using System.ComponentModel.DataAnnotations;

namespace PTANonCrown.Data.Models
{
    public class Ecosite
    {
        [Key]
        public string ShortCode { get; set; } = string.Empty;
        public int ID { get; set; }
        public string? Name { get; set; }
    }
}
