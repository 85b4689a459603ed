/*
 * Holds a Categoria key, name, Estado flag, Arancel amount and owning PAIS, with no logic.
 */
namespace TransportObjects
{
    public class Categoria
    {
        public int IdCategoria { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
        public decimal Arancel { get; set; }
        public PAIS PAIS { get; set; }
    }
}
