/*
 * Records that one Envio reached one EstadoEnvio, with a nullable FechaEstado. Ordering a
 * shipment's history is left to callers.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class TrackingEnvio
    {
        public int IdTracking { get; set; }
        public DateTime? FechaEstado { get; set; }
        public EstadoEnvio EstadoEnvio { get; set; }
        public Envio Envio { get; set; }
    }

    public class TrackingEnvioCollection : List<TrackingEnvio>
    {
    }
}
