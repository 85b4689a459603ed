/*
 * Holds a per-PAIS Precio for a Peso value with an Automatico flag; no weight lookup happens here.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class Tarifa
    {
        public int IdTarifa { get; set; }
        public decimal Peso { get; set; }
        public decimal Precio { get; set; }
        public PAIS PAIS { get; set; }
        public bool Automatico { get; set; }
    }

    public class TarifaCollection : List<Tarifa>
    {
    }
}
