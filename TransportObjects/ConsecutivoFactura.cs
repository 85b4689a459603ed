/*
 * Holds a per-PAIS number range with start, end and current values. Nothing here keeps ValorActual
 * between ValorInicial and ValorFinal or advances it.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class ConsecutivoFactura
    {
        public int IdConsecutivoFactura { get; set; }
        public int ValorInicial { get; set; }
        public int ValorFinal { get; set; }
        public int ValorActual { get; set; }
        public PAIS PAIS { get; set; }
    }

    public class ConsecutivoFacturaCollection : List<ConsecutivoFactura>
    {
    }
}
