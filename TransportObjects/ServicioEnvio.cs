/*
 * Joins one Servicio to one Envio with the Monto charged. EnvioBO keeps these in its Servicios
 * list.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class ServicioEnvio
    {
        public int IdServicioEnvio { get; set; }
        public decimal Monto { get; set; }
        public Envio Envio { get; set; }
        public Servicio Servicio { get; set; }
    }

    public class ServicioEnvioCollection : List<ServicioEnvio>
    {
    }
}
