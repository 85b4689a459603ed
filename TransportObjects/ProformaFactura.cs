/*
 * A flat report row joining shipment, client, waybill, service and cost figures as plain values,
 * with no object references. Every figure is stored as given; nothing here computes Monto from
 * WeightBreak or CostoKg.
 */
using System;

namespace TransportObjects
{
    public class ProformaFactura
    {
        public string GuiaAreaHija { get; set; }
        public string NombreProveedor { get; set; }
        public string NROCASILLERO { get; set; }
        public string NombreCliente { get; set; }
        public string PrimeApellido { get; set; }
        public string DescripcionProducto { get; set; }
        public int Piezas { get; set; }
        public decimal ValorDeclarado { get; set; }
        public decimal PesoBruto { get; set; }
        public decimal PesoVolumetrico { get; set; }
        public decimal PesoReal { get; set; }
        public string GuiaAreaMadre { get; set; }
        /// <summary>
        /// A plain DateTime, so an absent date shows as DateTime.MinValue rather than null, unlike
        /// the nullable dates elsewhere.
        /// </summary>
        public DateTime FechaDespacho { get; set; }
        public string Servicio { get; set; }
        public int DiasStock { get; set; }
        public decimal Monto { get; set; }
        public string TipoEnvio { get; set; }
        public decimal WeightBreak { get; set; }
        public decimal CostoKg { get; set; }
        public int ID { get; set; }
    }
}
