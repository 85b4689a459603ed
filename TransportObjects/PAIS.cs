/*
 * Holds a country row: name, INICIAL, NUMERO, address and audit fields. Program sets only NOMBRE
 * and INICIAL. Many other types here carry a PAIS reference, and nothing here checks its fields.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class PAIS
    {
        public int ID { get; set; }
        public string NOMBRE { get; set; }
        public string OBSERVACIONES { get; set; }
        public string CREO { get; set; }
        public string MODIFICO { get; set; }
        public DateTime? FECHACREO { get; set; }
        public DateTime? FECHAMODIFICO { get; set; }
        public string INICIAL { get; set; }
        public int NUMERO { get; set; }
        public string DIRECCION { get; set; }
    }

    public class PAISCollection : List<PAIS>
    {
    }
}
