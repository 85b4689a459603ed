/*
 * Holds a per-PAIS service with name, flags, Concepto, Guia and two amounts. PagoProveedor and
 * CobroCliente are stored apart, and no margin is computed here.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class Servicio
    {
        public int IdServicio { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
        public PAIS PAIS { get; set; }
        public bool Sistema { get; set; }
        public string Concepto { get; set; }
        public string Guia { get; set; }
        public decimal PagoProveedor { get; set; }
        public decimal CobroCliente { get; set; }
    }

    public class ServicioCollection : List<Servicio>
    {
    }
}
