/*
 * The same join as ServicioEnvio, but for an InfoEnvio instead of an Envio.
 */
namespace TransportObjects
{
    public class ServicioInfoEnvio
    {
        public int IdServicioEnvio { get; set; }
        public decimal Monto { get; set; }
        public Servicio Servicio { get; set; }
        public InfoEnvio Envio { get; set; }
    }
}
