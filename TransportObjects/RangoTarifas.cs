/*
 * Holds a RangoDesde to RangoHasta range with its Incremento. Nothing here checks the bounds'
 * order or whether they are inclusive.
 */
namespace TransportObjects
{
    public class RangoTarifas
    {
        public int IdRangoTarifas { get; set; }
        public decimal RangoDesde { get; set; }
        public decimal RangoHasta { get; set; }
        public decimal Incremento { get; set; }
    }
}
