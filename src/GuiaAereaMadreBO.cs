/*
 * Maps the GuiaAereaMadre table, with its cost and weight totals, bag count, dispatch date and
 * optional country, and converts between it and the GuiaAereaMadre transport object. The
 * constructor builds the entity from the transport object and ToGuiaAereaMadre goes the other way.
 * The two static helpers run ToGuiaAereaMadre over an array of entities. In both directions the
 * country is converted through PAISBO's own constructor and ToPAIS.
 */
using System;
using System.Collections.Generic;
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{
    [ActiveRecord("GuiaAereaMadre")]
    public class GuiaAereaMadreBO : ActiveRecordBase<GuiaAereaMadreBO>
    {
        private int _idguiaAereaMadre;
        private string _nroGuiaMadre = string.Empty;
        private decimal _costoTotal;
        private decimal _totalPesoVOL;
        private decimal _totalPesoNETO;
        private int _totalBolsas;
        /// <summary>
        /// Nullable, so a guide can be stored with no dispatch date; both conversions pass null
        /// straight through.
        /// </summary>
        private DateTime? _fechaDespachoGuia = null;
        private PAISBO _PAIS;

        public GuiaAereaMadreBO() { }

        public GuiaAereaMadreBO(GuiaAereaMadre gam)
        {
            IdguaAereaMadre = gam.IdguaAereaMadre;
            NroGuiaMadre = gam.NroGuiaMadre;
            CostoTotal = gam.CostoTotal;
            TotalPesoVOL = gam.TotalPesoVOL;
            TotalPesoNETO = gam.TotalPesoNETO;
            TotalBolsas = gam.TotalBolsas;
            FechaDespachoGuia = gam.FechaDespachoGuia;
            // A transport object with no country leaves PAIS null instead of creating an empty
            // PAISBO.
            if (gam.PAIS != null)
            {
                PAIS = new PAISBO(gam.PAIS);
            }
        }

        #region properties
        [PrimaryKey]
        public int IdguaAereaMadre
        {
            get { return _idguiaAereaMadre; }
            set { _idguiaAereaMadre = value; }
        }
        [Property]
        public string NroGuiaMadre
        {
            get { return _nroGuiaMadre; }
            set { _nroGuiaMadre = value; }
        }
        [Property]
        public decimal CostoTotal
        {
            get { return _costoTotal; }
            set { _costoTotal = value; }
        }

        [Property]
        public decimal TotalPesoVOL
        {
            get { return _totalPesoVOL; }
            set { _totalPesoVOL = value; }
        }
        [Property]
        public decimal TotalPesoNETO
        {
            get { return _totalPesoNETO; }
            set { _totalPesoNETO = value; }
        }
        [Property]
        public int TotalBolsas
        {
            get { return _totalBolsas; }
            set { _totalBolsas = value; }
        }
        [Property]
        public DateTime? FechaDespachoGuia
        {
            get { return _fechaDespachoGuia; }
            set { _fechaDespachoGuia = value; }
        }
        /// <summary>
        /// Many-to-one link to a PAISBO row, stored in this table's ID column.
        /// </summary>
        [BelongsTo("ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        #endregion properties

        public GuiaAereaMadre ToGuiaAereaMadre()
        {
            GuiaAereaMadre gam = new GuiaAereaMadre();
            gam.IdguaAereaMadre = IdguaAereaMadre;
            gam.NroGuiaMadre = NroGuiaMadre;
            gam.CostoTotal = CostoTotal;
            gam.TotalPesoVOL = TotalPesoVOL;
            gam.TotalPesoNETO = TotalPesoNETO;
            gam.TotalBolsas = TotalBolsas;
            gam.FechaDespachoGuia = FechaDespachoGuia;
            // Mirrors the null check in the constructor, so a missing country round-trips as null.
            if (PAIS != null)
            {
                gam.PAIS = PAIS.ToPAIS();
            }
            return gam;
        }

        /// <summary>
        /// A null or empty array yields an empty array; otherwise there is one transport object per
        /// entity, in array order.
        /// </summary>
        public static GuiaAereaMadre[] ToGuiaAereaMadreArray(GuiaAereaMadreBO[] array)
        {
            List<GuiaAereaMadre> colection = new List<GuiaAereaMadre>();
            if (array != null)
            {
                foreach (GuiaAereaMadreBO it in array)
                {
                    colection.Add(it.ToGuiaAereaMadre());
                }
            }
            return colection.ToArray();
        }

        /// <summary>
        /// Same per-item conversion as ToGuiaAereaMadreArray, filled into a
        /// GuiaAereaMadreCollection in array order.
        /// </summary>
        public static GuiaAereaMadreCollection ToGuiaAereaMadreCollection(GuiaAereaMadreBO[] array)
        {
            GuiaAereaMadreCollection colection = new GuiaAereaMadreCollection();
            foreach (GuiaAereaMadreBO it in array)
            {
                colection.Add(it.ToGuiaAereaMadre());
            }
            return colection;
        }
    }
}
