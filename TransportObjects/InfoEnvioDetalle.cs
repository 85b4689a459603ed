/*
 * Holds one piece's weight, dimensions, NumPieza and PesoVolumetrico. The volumetric weight is
 * stored as given, not computed here.
 */
namespace TransportObjects
{
    public class InfoEnvioDetalle
    {
        public int IdInfoDetalle { get; set; }
        public InfoEnvio InfoEnvio { get; set; }
        public decimal Peso { get; set; }
        public decimal Largo { get; set; }
        public decimal Ancho { get; set; }
        public decimal Alto { get; set; }
        public int NumPieza { get; set; }
        public decimal PesoVolumetrico { get; set; }
    }
}
