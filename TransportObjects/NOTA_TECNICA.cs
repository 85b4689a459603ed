/*
 * Holds a NUMERO_NT and detail text. Categories link to it through CATEGORIA_NOTA_TECNICA, not
 * from here.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class NOTA_TECNICA
    {
        public int ID_NOTA_TECNICA { get; set; }
        public int NUMERO_NT { get; set; }
        public string NOTA_TECNICA_DETALLE { get; set; }
    }

    public class NOTA_TECNICACollection : List<NOTA_TECNICA>
    {
    }
}
