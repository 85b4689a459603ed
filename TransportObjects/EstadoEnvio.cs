/*
 * A named shipment state with a key; EstadoEnvioBO copies it both ways.
 */
namespace TransportObjects
{
    public class EstadoEnvio
    {
        public int IdEstadoEnvio { get; set; }
        public string Nombre { get; set; }
    }
}
