/*
 * A named discrepancy kind with Estado and Sistema flags; data only.
 */
namespace TransportObjects
{
    public class Discrepancia
    {
        public int IdDiscrepancia { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
        public bool Sistema { get; set; }
    }
}
