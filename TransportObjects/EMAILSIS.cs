/*
 * Holds an EMAIL string with ID, TABLA_ID, TUPLA_ID and NUMERO integers, none checked here. Its
 * list type is named EMAILCollection.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class EMAILSIS
    {
        public int ID { get; set; }
        public int TABLA_ID { get; set; }
        public int TUPLA_ID { get; set; }
        public string EMAIL { get; set; }
        public int NUMERO { get; set; }
    }

    public class EMAILCollection : List<EMAILSIS>
    {
    }
}
