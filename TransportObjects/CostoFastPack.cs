/*
 * Holds a CostoKg and WeightBreak for one TipoEnvio. No computation uses them here.
 */
namespace TransportObjects
{
    public class CostoFastPack
    {
        public int IdCostoFastPack { get; set; }
        public TipoEnvio TipoEnvio { get; set; }
        public decimal CostoKg { get; set; }
        public decimal WeightBreak { get; set; }
    }
}
