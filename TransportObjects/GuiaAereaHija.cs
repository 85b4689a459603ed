/*
 * Holds a named integer range from Minimo to Maximo, with an Actual value that nothing here
 * bounds.
 */
namespace TransportObjects
{
    public class GuiaAereaHija
    {
        public int IdGuia { get; set; }
        public int Minimo { get; set; }
        public int Maximo { get; set; }
        public int Actual { get; set; }
        public string Nombre { get; set; }
    }
}
