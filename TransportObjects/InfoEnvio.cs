/*
 * A shipment notice with client, reference number, piece count, type, Completo flag and volumetric
 * weight, plus three child lists.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class InfoEnvio
    {
        public int IdInfoEnvio { get; set; }
        public ClienteBox Cliente { get; set; }
        public string NumeroReferencia { get; set; }
        public int Piezas { get; set; }
        public TipoEnvio TipoEnvio { get; set; }
        public bool Completo { get; set; }
        public decimal PesoVolumetrico { get; set; }
        /// <summary>
        /// The lists start empty. Each child type points back to an InfoEnvio, so code walking both
        /// links must stop itself.
        /// </summary>
        public List<InfoEnvioDetalle> Detalle { get; set; } = new List<InfoEnvioDetalle>();
        public List<DiscrepanciaInfoEnvio> Discrepancias { get; set; } = new List<DiscrepanciaInfoEnvio>();
        public List<ServicioInfoEnvio> Servicios { get; set; } = new List<ServicioInfoEnvio>();
    }
}
