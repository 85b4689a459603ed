/*
 * A per-PAIS shipment type with name and Estado flag, referenced by Envio and InfoEnvio.
 */
namespace TransportObjects
{
    public class TipoEnvio
    {
        public int IdTipoEnvio { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
        public PAIS PAIS { get; set; }
    }
}
