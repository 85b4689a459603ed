/*
 * A named weight entry with an Estado flag that holds no numeric weight.
 */
namespace TransportObjects
{
    public class Peso
    {
        public int IdPeso { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
    }
}
