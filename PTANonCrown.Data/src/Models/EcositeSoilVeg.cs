/*
 * Row keyed by soil, vegetation and ecosite group codes together, as the context sets; it gives an
 * ecosite code.
 */
namespace PTANonCrown.Data.Models
{
    public class EcositeSoilVeg
    {
        public string SoilCode { get; set; } = string.Empty;
        public string VegCode { get; set; } = string.Empty;
        public string EcositeGroup { get; set; } = string.Empty;
        public string EcositeCode { get; set; } = string.Empty;
    }
}
