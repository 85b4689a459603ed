/*
 * Pairs one NOTA_TECNICA with one Categoria under its own key. The collection type is an unchanged
 * List of these pairs.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class CATEGORIA_NOTA_TECNICA
    {
        public int idCategoria_NOTA_TECNICA { get; set; }
        public NOTA_TECNICA NOTA_TECNICA { get; set; }
        public Categoria Categoria { get; set; }
    }

    public class CATEGORIA_NOTA_TECNICACollection : List<CATEGORIA_NOTA_TECNICA>
    {
    }
}
