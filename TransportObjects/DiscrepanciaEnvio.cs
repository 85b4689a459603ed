/*
 * Links one Discrepancia to one Envio with a comment, a string Estado and the approving Usuario.
 * FechaAprobacion stays null until something sets it.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class DiscrepanciaEnvio
    {
        public int IdDiscrepanciaEnvio { get; set; }
        public string Comentario { get; set; }
        public string Estado { get; set; }
        public DateTime? FechaAprobacion { get; set; }
        public Discrepancia Discrepancia { get; set; }
        public Envio Envio { get; set; }
        public Usuario UsuarioAprobador { get; set; }
    }

    public class DiscrepanciaEnvioCollection : List<DiscrepanciaEnvio>
    {
    }
}
