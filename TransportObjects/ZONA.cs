/*
 * Holds a zone row with code, name, OBSERVACION and audit fields under a PAIS. AREA points to a
 * ZONA, and ClienteBox carries both.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class ZONA
    {
        public int ID { get; set; }
        public PAIS PAIS { get; set; }
        public string CODIGO { get; set; }
        public string NOMBRE { get; set; }
        public string OBSERVACION { get; set; }
        public DateTime? FECHACREO { get; set; }
        public DateTime? FECHAMODIFICO { get; set; }
        public string USUARIOCREO { get; set; }
        public string USUARIOMODIFICO { get; set; }
    }

    public class ZONACollection : List<ZONA>
    {
    }
}
