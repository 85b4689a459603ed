/*
 * Holds a per-PAIS named PorcentajeImpuesto with an Estado flag. Nothing here fixes the
 * percentage's scale or range.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class Impuesto
    {
        public int IdImpuesto { get; set; }
        public string Nombre { get; set; }
        public decimal PorcentajeImpuesto { get; set; }
        public bool Estado { get; set; }
        public PAIS PAIS { get; set; }
    }

    public class ImpuestoCollection : List<Impuesto>
    {
    }
}
