/*
 * Same shape as DiscrepanciaEnvio, but it points to an InfoEnvio, uses a bool Estado and has no
 * approval date.
 */
namespace TransportObjects
{
    public class DiscrepanciaInfoEnvio
    {
        public int IdDiscrepanciaEnvio { get; set; }
        public string Comentario { get; set; }
        public bool Estado { get; set; }
        public Discrepancia Discrepancia { get; set; }
        public InfoEnvio Envio { get; set; }
        public Usuario UsuarioAprobador { get; set; }
    }
}
