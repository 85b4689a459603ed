/*
 * Holds a phone type's ID and DESCRIPCION; TelefonoCliente's TIPO is a plain int, not this object.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class TipoTelefono
    {
        public int ID { get; set; }
        public string DESCRIPCION { get; set; }
    }

    public class TipoTelefonoCollection : List<TipoTelefono>
    {
    }
}
