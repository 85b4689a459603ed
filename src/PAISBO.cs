/// <summary>
/// Summary description for PAISBO
/// </summary>
using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;

namespace DataAccess
{
    /// <summary>
    /// ActiveRecord mapping of the PAI_PAIS table. The copying constructor and ToPAIS convert
    /// between this entity and TransportObjects.PAIS, and ZONABO uses both for its nested country.
    /// </summary>
    [ActiveRecord("PAI_PAIS")]
    public class PAISBO : ActiveRecordBase<PAISBO>
    {
        public PAISBO()
        {
        }

        /// <summary>
        /// Copies all ten values, the key included, so the entity takes the identity of the
        /// transport object.
        /// </summary>
        public PAISBO(TransportObjects.PAIS p)
        {
            this.ID = p.ID;
            this.NOMBRE = p.NOMBRE;
            this.OBSERVACIONES = p.OBSERVACIONES;
            this.CREO = p.CREO;
            this.MODIFICO = p.MODIFICO;
            this.FECHACREO = p.FECHACREO;
            this.FECHAMODIFICO = p.FECHAMODIFICO;
            this.INICIAL = p.INICIAL;
            this.NUMERO = p.NUMERO;
            this.DIRECCION = p.DIRECCION;
        }

        private int _ID;
        [PrimaryKey]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Every string column starts as an empty string, so a new entity exposes empty text rather
        /// than null until values are assigned.
        /// </summary>
        private string _NOMBRE = string.Empty;
        [Property]
        public string NOMBRE
        {
            get { return _NOMBRE; }
            set { _NOMBRE = value; }
        }

        private string _OBSERVACIONES = string.Empty;
        [Property]
        public string OBSERVACIONES
        {
            get { return _OBSERVACIONES; }
            set { _OBSERVACIONES = value; }
        }

        private string _CREO = string.Empty;
        [Property]
        public string CREO
        {
            get { return _CREO; }
            set { _CREO = value; }
        }

        private string _MODIFICO = string.Empty;
        [Property]
        public string MODIFICO
        {
            get { return _MODIFICO; }
            set { _MODIFICO = value; }
        }

        /// <summary>
        /// Both dates start as null, unlike the string fields, so an unset audit date is distinct
        /// from any real date.
        /// </summary>
        private DateTime? _FECHACREO = null;
        [Property]
        public DateTime? FECHACREO
        {
            get { return _FECHACREO; }
            set { _FECHACREO = value; }
        }

        private DateTime? _FECHAMODIFICO = null;
        [Property]
        public DateTime? FECHAMODIFICO
        {
            get { return _FECHAMODIFICO; }
            set { _FECHAMODIFICO = value; }
        }

        private string _INICIAL = string.Empty;
        [Property]
        public string INICIAL
        {
            get { return _INICIAL; }
            set { _INICIAL = value; }
        }

        private int _NUMERO;
        [Property]
        public int NUMERO
        {
            get { return _NUMERO; }
            set { _NUMERO = value; }
        }

        private string _DIRECCION = string.Empty;
        [Property]
        public string DIRECCION
        {
            get { return _DIRECCION; }
            set { _DIRECCION = value; }
        }

        /// <summary>
        /// Copies the same ten values back into a new transport object, the exact inverse of the
        /// copying constructor.
        /// </summary>
        public TransportObjects.PAIS ToPAIS()
        {
            TransportObjects.PAIS p = new TransportObjects.PAIS();

            p.ID = this.ID;
            p.NOMBRE = this.NOMBRE;
            p.OBSERVACIONES = this.OBSERVACIONES;
            p.CREO = this.CREO;
            p.MODIFICO = this.MODIFICO;
            p.FECHACREO = this.FECHACREO;
            p.FECHAMODIFICO = this.FECHAMODIFICO;
            p.INICIAL = this.INICIAL;
            p.NUMERO = this.NUMERO;
            p.DIRECCION = this.DIRECCION;

            return p;
        }

        public static TransportObjects.PAISCollection ToPAISCollection(PAISBO[] array)
        {
            TransportObjects.PAISCollection pc = new TransportObjects.PAISCollection();

            // A null array gives an empty collection; otherwise elements are converted in array
            // order.
            if (array != null)
            {
                foreach (PAISBO c in array)
                {
                    pc.Add(c.ToPAIS());
                }
            }

            return pc;
        }

        /// <summary>
        /// Delegates to ToPAISCollection and copies the result into an array, so a null input
        /// yields an empty array as well.
        /// </summary>
        public static TransportObjects.PAIS[] ToPAISArray(PAISBO[] array)
        {
            return ToPAISCollection(array).ToArray();
        }
    }
}
