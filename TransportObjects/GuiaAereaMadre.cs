/*
 * Holds NroGuiaMadre, CostoTotal, volume and net weight totals, TotalBolsas, a nullable dispatch
 * date and a PAIS. The totals are stored values and are not summed here.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class GuiaAereaMadre
    {
        public int IdguaAereaMadre { get; set; }
        public string NroGuiaMadre { get; set; }
        public decimal CostoTotal { get; set; }
        public decimal TotalPesoVOL { get; set; }
        public decimal TotalPesoNETO { get; set; }
        public int TotalBolsas { get; set; }
        public DateTime? FechaDespachoGuia { get; set; }
        public PAIS PAIS { get; set; }
    }

    public class GuiaAereaMadreCollection : List<GuiaAereaMadre>
    {
    }
}
