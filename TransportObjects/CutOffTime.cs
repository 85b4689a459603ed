/*
 * Holds a per-PAIS HoraCorte and Estado as plain strings, so no time format is checked here.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class CutOffTime
    {
        public int IdCutOffTime { get; set; }
        public string HoraCorte { get; set; }
        public string Estado { get; set; }
        public PAIS PAIS { get; set; }
    }

    public class CutOffTimeCollection : List<CutOffTime>
    {
    }
}
