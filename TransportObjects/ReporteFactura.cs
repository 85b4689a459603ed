/*
 * A flat row for one charged service on a bill: client contact, shipment figures, service amount,
 * tax and exchange rate, all as plain values.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class ReporteFactura
    {
        public int IdFactura { get; set; }
        public int NumFactura { get; set; }
        public string NROCASILLERO { get; set; }
        public string NombreCliente { get; set; }
        public string CorreoElectronico { get; set; }
        public string NroTelefono1 { get; set; }
        public string DescripcionProducto { get; set; }
        public string Origen { get; set; }
        public decimal ValorDeclarado { get; set; }
        public decimal PesoTotal { get; set; }
        public string GuiaAreaHija { get; set; }
        public int Piezas { get; set; }
        public string NombreServicio { get; set; }
        public decimal Monto { get; set; }
        /// <summary>
        /// A tax name string, not an Impuesto object; only its percentage is carried beside it.
        /// </summary>
        public string Impuesto { get; set; }
        public decimal PorcentajeImpuesto { get; set; }
        public string CedulaCliente { get; set; }
        /// <summary>
        /// Stored as given; nothing here derives it from Monto, PorcentajeImpuesto or TipoCambio.
        /// </summary>
        public decimal Total { get; set; }
        public int IdServicioEnvio { get; set; }
        public decimal TipoCambio { get; set; }
    }

    public class ReporteFacturaCollection : List<ReporteFactura>
    {
    }
}
