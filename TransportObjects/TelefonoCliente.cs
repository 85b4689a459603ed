/*
 * Holds TELEFONO and EXTENCION strings with integer TABLA_ID, TUPLA_ID, TIPO and NUMERO fields,
 * the same id layout as EMAILSIS; none are checked.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class TelefonoCliente
    {
        public int ID { get; set; }
        public int TABLA_ID { get; set; }
        public int TUPLA_ID { get; set; }
        public string TELEFONO { get; set; }
        public string EXTENCION { get; set; }
        public int TIPO { get; set; }
        public int NUMERO { get; set; }
    }

    public class TelefonoClienteCollection : List<TelefonoCliente>
    {
    }
}
