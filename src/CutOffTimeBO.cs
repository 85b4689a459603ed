/*
 * Maps rows of the CutOffTime table through Castle ActiveRecord and converts them to and from the
 * CutOffTime transport object. The constructor copies the scalar fields and wraps PAIS only when
 * it is present, while ToCutOffTime copies the fields back and converts PAIS. The two static
 * helpers run ToCutOffTime over an array to build either an array or a CutOffTimeCollection.
 */
using System.Collections.Generic;
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("CutOffTime")]
    public class CutOffTimeBO : ActiveRecordBase<CutOffTimeBO>
    {
        #region Variables Privadas

        private int _idCutOffTime;
        private PAISBO _PAIS;
        /// <summary>
        /// On a record built with the parameterless constructor, HoraCorte and Estado start as
        /// empty strings rather than null.
        /// </summary>
        private string _horaCorte = string.Empty;
        private string _estado = string.Empty;

        #endregion

        #region Constructors

        public CutOffTimeBO()
        {
        }
        public CutOffTimeBO(CutOffTime ct)
        {
            this.IdCutOffTime = ct.IdCutOffTime;
            this.HoraCorte = ct.HoraCorte;
            this.Estado = ct.Estado;
            if (ct.PAIS != null)
            {
                this.PAIS = new PAISBO(ct.PAIS);
            }
        }

        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdCutOffTime
        {
            get { return _idCutOffTime; }
            set { _idCutOffTime = value; }
        }
        /// <summary>
        /// The foreign key to PAISBO is the column named ID.
        /// </summary>
        [BelongsTo("ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }
        [Property]
        public string HoraCorte
        {
            get { return _horaCorte; }
            set { _horaCorte = value; }
        }
        [Property]
        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        #endregion

        #region Convertidores

        public CutOffTime ToCutOffTime()
        {
            CutOffTime ct = new CutOffTime();
            ct.Estado = this.Estado;
            ct.HoraCorte = this.HoraCorte;
            ct.IdCutOffTime = this.IdCutOffTime;
            // PAIS must be set; it is converted without a null check, so a record with no PAIS
            // throws here.
            ct.PAIS = PAIS.ToPAIS();
            return ct;

        }
        public static CutOffTime[] ToCutOffTimeArray(CutOffTimeBO[] array)
        {
            List<CutOffTime> CTs = new List<CutOffTime>();
            if (array != null)
            {
                foreach (CutOffTimeBO ctbo in array)
                {
                    CTs.Add(ctbo.ToCutOffTime());
                }
            }
            return CTs.ToArray();
        }
        /// <summary>
        /// Same conversion as ToCutOffTimeArray, but into a CutOffTimeCollection; a null array
        /// gives an empty collection.
        /// </summary>
        public static CutOffTimeCollection ToCutOffTimeCollection(CutOffTimeBO[] array)
        {
            CutOffTimeCollection cutOffTimes = new CutOffTimeCollection();
            if (array != null)
            {
                foreach (CutOffTimeBO ctbo in array)
                {
                    cutOffTimes.Add(ctbo.ToCutOffTime());
                }
            }
            return cutOffTimes;
        }
        #endregion
    }
}
