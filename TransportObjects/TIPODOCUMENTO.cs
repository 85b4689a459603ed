/*
 * A document type's key and name; ClienteBox carries one beside its own NUMERODOCUMENTO string.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class TIPODOCUMENTO
    {
        public int TIPODOCUMENTO_ID { get; set; }
        public string Nombre { get; set; }
    }

    public class TIPODOCUMENTOCollection : List<TIPODOCUMENTO>
    {
    }
}
