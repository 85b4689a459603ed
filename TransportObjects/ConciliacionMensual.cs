/*
 * A flat row with one service charge on one shipment: piece count, total weight, date and amount,
 * with no references to other objects.
 */
using System;

namespace TransportObjects
{
    public class ConciliacionMensual
    {
        public string NombreServicio { get; set; }
        public int IdServicio { get; set; }
        public int IdEnvio { get; set; }
        public int Piezas { get; set; }
        public decimal PesoTotal { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Monto { get; set; }
    }
}
