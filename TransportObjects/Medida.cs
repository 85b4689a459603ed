/*
 * A named measure with an Estado flag; no unit value is stored.
 */
namespace TransportObjects
{
    public class Medida
    {
        public int IdMedida { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
    }
}
