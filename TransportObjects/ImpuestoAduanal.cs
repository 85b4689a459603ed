/*
 * Holds a Concepto and Monto tied to one Envio object, with a plain List subclass for groups of
 * them.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class ImpuestoAduanal
    {
        public int IdImpuestoAduanal { get; set; }
        public string Concepto { get; set; }
        public decimal Monto { get; set; }
        public Envio Envio { get; set; }
    }

    public class ImpuestoAduanalCollection : List<ImpuestoAduanal>
    {
    }
}
