/*
 * Maps the Servicio table through Castle ActiveRecord and converts between ServicioBO and the
 * Servicio transport object. The constructor and ToServicio copy the same eight scalar fields.
 * Both convert the country link through PAISBO only when it is set, so a service without a country
 * keeps PAIS null through a round trip. ToServicioArray and ToCollectionEnvio apply ToServicio to
 * each element of an array and differ only in the container they return.
 */
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccess;
using TransportObjects;
using System.Collections.Generic;

namespace DataAccess
{
    [ActiveRecord("Servicio")]
    public class ServicioBO : ActiveRecordBase<ServicioBO>
    {
        #region Atributos

        private int _idServicio;
        /// <summary>
        /// Nombre, Concepto and Guia start as empty strings, so a ServicioBO built with the
        /// parameterless constructor does not report null for them until a setter assigns null.
        /// </summary>
        private string _nombre = string.Empty;
        private bool _estado;
        private PAISBO _PAIS;
        private bool _sistema;
        private string _concepto = string.Empty;
        private string _guia = string.Empty;
        private decimal _pagoProveedor;
        private decimal _cobroCliente;

        #endregion

        #region Constructores

        public ServicioBO()
        {
        }

        /// <summary>
        /// Copies fields from the transport object as given, so null strings in s replace the
        /// empty-string defaults.
        /// </summary>
        public ServicioBO(Servicio s)
        {
            this.IdServicio = s.IdServicio;
            this.Nombre = s.Nombre;
            this.Estado = s.Estado;
            this.Concepto = s.Concepto;
            this.Guia = s.Guia;
            this.Sistema = s.Sistema;
            this.CobroCliente = s.CobroCliente;
            this.PagoProveedor = s.PagoProveedor;

            if (s.PAIS != null)
            {
                this.PAIS = new PAISBO(s.PAIS);
            }
        }
        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdServicio
        {
            get { return _idServicio; }
            set { _idServicio = value; }
        }

        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [Property]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// The country link is stored in the PAI_ID column of Servicio and resolved to a PAISBO by
        /// ActiveRecord.
        /// </summary>
        [BelongsTo("PAI_ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        [Property]
        public bool Sistema
        {
            get { return _sistema; }
            set { _sistema = value; }
        }

        [Property]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        [Property]
        public string Guia
        {
            get { return this._guia; }
            set { this._guia = value; }
        }
        /// <summary>
        /// Stored and copied as given; no code here computes it or checks it against CobroCliente.
        /// </summary>
        [Property]
        public decimal PagoProveedor
        {
            get { return this._pagoProveedor; }
            set {
                this._pagoProveedor = value;
                
            }
        }
        [Property]
        public decimal CobroCliente
        {
            get { return this._cobroCliente; }
            set { this._cobroCliente = value; }
        }
        #endregion

        #region Cast

        /// <summary>
        /// As in the constructor, a service without a country leaves PAIS null.
        /// </summary>
        public Servicio ToServicio()
        {
            Servicio servicio = new Servicio();

            servicio.IdServicio = this.IdServicio;
            servicio.Nombre = this.Nombre;
            servicio.Estado = this.Estado;
            servicio.Concepto = this.Concepto;
            servicio.Guia = this.Guia;
            servicio.PagoProveedor = this.PagoProveedor;
            servicio.Sistema = this.Sistema;
            servicio.CobroCliente = this.CobroCliente;
            if (this.PAIS != null)
            {
                servicio.PAIS = this.PAIS.ToPAIS();
            }

            return servicio;
        }

        /// <summary>
        /// A null array returns an empty array. Elements keep their order, and a null element
        /// throws when ToServicio is called on it.
        /// </summary>
        public static Servicio[] ToServicioArray(ServicioBO[] arrayServicio)
        {
            List<Servicio> listado = new List<Servicio>();

            if (arrayServicio != null)
            {
                foreach (ServicioBO servicioBO in arrayServicio)
                {
                    listado.Add(servicioBO.ToServicio());
                }
            }

            return listado.ToArray();
        }

        /// <summary>
        /// Does the same conversion as ToServicioArray but into a ServicioCollection; a null input
        /// gives an empty collection.
        /// </summary>
        public static ServicioCollection ToCollectionEnvio(ServicioBO[] array)
        {
            ServicioCollection collection = new ServicioCollection();

            if (array != null)
            {
                foreach (ServicioBO item in array)
                {
                    collection.Add(item.ToServicio());
                }
            }
            return collection;
        }
        #endregion

    }
}
