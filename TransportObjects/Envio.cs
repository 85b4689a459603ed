/*
 * The shipment as passed between layers: scalar fields, references to its client, PAIS, TipoEnvio
 * and GuiaAereaMadre, and three child lists. EnvioBO copies it into a record and back.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class Envio
    {
        public int IdEnvio { get; set; }
        public ClienteBox Cliente { get; set; }
        public PAIS PAIS { get; set; }
        public TipoEnvio TipoEnvio { get; set; }
        public GuiaAereaMadre GuiaAereaMadre { get; set; }
        public string DescripcionProducto { get; set; }
        public string Origen { get; set; }
        public string Carrier { get; set; }
        public decimal ValorDeclarado { get; set; }
        public int Piezas { get; set; }
        public decimal PesoNeto { get; set; }
        public decimal PesoVolumetrico { get; set; }
        public decimal PesoTotal { get; set; }
        public string GuiaAereahija { get; set; }
        public DateTime? FechaArribo { get; set; }
        /// <summary>
        /// The lists start empty, not null. This lets EnvioBO's constructor loop over them, and
        /// ToEnvio(false) leaves them empty.
        /// </summary>
        public List<EnvioDetalle> Detalle { get; set; } = new List<EnvioDetalle>();
        public List<DiscrepanciaEnvio> Discrepancias { get; set; } = new List<DiscrepanciaEnvio>();
        public List<ServicioEnvio> Servicios { get; set; } = new List<ServicioEnvio>();
    }
}
