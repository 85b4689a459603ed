/*
 * Maps the ZON_ZONA table to an ActiveRecord entity that belongs to a country through the PAI_ID
 * column. The copying constructor and ToZONA convert it to and from TransportObjects.ZONA, and the
 * nested country is converted with PAISBO's own constructor and ToPAIS. ToZONACollection applies
 * ToZONA to an array.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;

namespace DataAccess
{
    [ActiveRecord("ZON_ZONA")]
    public class ZONABO : ActiveRecordBase<ZONABO>
    {
        public ZONABO()
        {
        }

        /// <summary>
        /// Copies the eight scalar values and the key from the transport object.
        /// </summary>
        public ZONABO(TransportObjects.ZONA p)
        {
            this.ID = p.ID;
            this.CODIGO = p.CODIGO;
            this.NOMBRE = p.NOMBRE;
            this.OBSERVACION = p.OBSERVACION;
            this.FECHACREO = p.FECHACREO;
            this.FECHAMODIFICO = p.FECHAMODIFICO;
            this.USUARIOCREO = p.USUARIOCREO;
            this.USUARIOMODIFICO = p.USUARIOMODIFICO;
            // The country entity is rebuilt only when the transport object has one, so a zone
            // without a country keeps PAIS null.
            if (p.PAIS != null)
            {
                this.PAIS = new PAISBO(p.PAIS);
            }
        }

        private int _ID;
        [PrimaryKey]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private PAISBO _PAIS;
        /// <summary>
        /// The country is loaded through the PAI_ID column of ZON_ZONA.
        /// </summary>
        [BelongsTo("PAI_ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        private string _CODIGO = string.Empty;
        [Property]
        public string CODIGO
        {
            get { return _CODIGO; }
            set { _CODIGO = value; }
        }

        private string _NOMBRE = string.Empty;
        [Property]
        public string NOMBRE
        {
            get { return _NOMBRE; }
            set { _NOMBRE = value; }
        }

        private string _OBSERVACION = string.Empty;
        [Property]
        public string OBSERVACION
        {
            get { return _OBSERVACION; }
            set { _OBSERVACION = value; }
        }

        /// <summary>
        /// Both dates start as DateTime.MinValue, not null as in PAISBO, so an unset date on a new
        /// zone shows up as the minimum date; the copying constructor then overwrites it with
        /// whatever the transport object holds, null included.
        /// </summary>
        private DateTime? _FECHACREO = DateTime.MinValue;
        [Property]
        public DateTime? FECHACREO
        {
            get { return _FECHACREO; }
            set { _FECHACREO = value; }
        }

        private DateTime? _FECHAMODIFICO = DateTime.MinValue;
        [Property]
        public DateTime? FECHAMODIFICO
        {
            get { return _FECHAMODIFICO; }
            set { _FECHAMODIFICO = value; }
        }

        private string _USUARIOCREO = string.Empty;
        [Property]
        public string USUARIOCREO
        {
            get { return _USUARIOCREO; }
            set { _USUARIOCREO = value; }
        }

        private string _USUARIOMODIFICO = string.Empty;
        [Property]
        public string USUARIOMODIFICO
        {
            get { return _USUARIOMODIFICO; }
            set { _USUARIOMODIFICO = value; }
        }

        /// <summary>
        /// Copies the scalar values and key and, when a country is present, nests ToPAIS's
        /// transport copy of it; otherwise the transport PAIS stays unassigned.
        /// </summary>
        public TransportObjects.ZONA ToZONA()
        {
            TransportObjects.ZONA p = new TransportObjects.ZONA();

            p.ID = this.ID;
            p.CODIGO = this.CODIGO;
            p.NOMBRE = this.NOMBRE;
            p.OBSERVACION = this.OBSERVACION;
            p.FECHACREO = this.FECHACREO;
            p.FECHAMODIFICO = this.FECHAMODIFICO;
            p.USUARIOCREO = this.USUARIOCREO;
            p.USUARIOMODIFICO = this.USUARIOMODIFICO;
            if (this.PAIS != null)
            {
                p.PAIS = this.PAIS.ToPAIS();
            }

            return p;
        }

        public static TransportObjects.ZONACollection ToZONACollection(ZONABO[] array)
        {
            TransportObjects.ZONACollection pc = new TransportObjects.ZONACollection();

            // A null array gives an empty collection; otherwise zones are converted in array
            // order.
            if (array != null)
            {
                foreach (ZONABO c in array)
                {
                    pc.Add(c.ToZONA());
                }
            }

            return pc;
        }
    }
}
