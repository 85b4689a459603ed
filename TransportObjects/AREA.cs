/*
 * Plain data for an area row: code, name, notes and audit fields, tied to one ZONA. AREACollection
 * adds nothing to List<AREA>.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class AREA
    {
        public int ID { get; set; }
        public ZONA ZONA { get; set; }
        public string CODIGO { get; set; }
        public string NOMBRE { get; set; }
        public string OBSERVACIONES { get; set; }
        public DateTime? FECHACREO { get; set; }
        public DateTime? FECHAMODIFICO { get; set; }
        public string USUARIOCREO { get; set; }
        public string USUARIOMODIFICO { get; set; }
    }

    public class AREACollection : List<AREA>
    {
    }
}
