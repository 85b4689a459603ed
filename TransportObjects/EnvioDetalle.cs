/*
 * Holds one piece of a shipment: three dimensions, four weights, its cost and NumPieza.
 */
namespace TransportObjects
{
    public class EnvioDetalle
    {
        public int IdEnvioDetalle { get; set; }
        /// <summary>
        /// Despite its name, IdEnvio holds the whole parent Envio object, not a key.
        /// </summary>
        public Envio IdEnvio { get; set; }
        public decimal Alto { get; set; }
        public decimal Ancho { get; set; }
        public decimal Largo { get; set; }
        public decimal PesoBruto { get; set; }
        public decimal PesoNeto { get; set; }
        public decimal PesoReal { get; set; }
        public decimal PesoVolumetrico { get; set; }
        public decimal CostoPieza { get; set; }
        public int NumPieza { get; set; }
    }
}
