/*
 * Maps the ServicioEnvio table through Castle ActiveRecord. Each record holds a Monto for one
 * EnvioBO, linked through IdEnvio, and one ServicioBO, linked through IdServicio. The constructor
 * wraps each linked transport object only when it is present. ToServicioEnvio always converts
 * Envio but converts Servicio only when it is set. The static helpers apply ToServicioEnvio across
 * an array, or wrap a single record in an array.
 */
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccess;
using TransportObjects;
using System.Collections.Generic;

namespace DataAccess
{
    [ActiveRecord("ServicioEnvio")]
    public class ServicioEnvioBO : ActiveRecordBase<ServicioEnvioBO>
    {
        #region Atributos

        private int _idServicioEnvio;
        private decimal _monto;
        private EnvioBO _envio;
        private ServicioBO _servicio;

        #endregion

        #region Constructores

        public ServicioEnvioBO() { }

        /// <summary>
        /// Monto is copied as given. Each linked object that is present is wrapped in a new EnvioBO
        /// or ServicioBO instance.
        /// </summary>
        public ServicioEnvioBO(ServicioEnvio se)
        {
            this.IdServicioEnvio = se.IdServicioEnvio;
            this.Monto = se.Monto;

            if (se.Envio != null)
            {
                this.Envio = new EnvioBO(se.Envio);
            }

            if (se.Servicio != null)
            {
                this.Servicio = new ServicioBO(se.Servicio);
            }
        }
        #endregion

        #region Propiedades

        [BelongsTo("IdEnvio")]
        public EnvioBO Envio
        {
            get { return _envio; }
            set { _envio = value; }
        }

        [PrimaryKey]
        public int IdServicioEnvio
        {
            get { return _idServicioEnvio; }
            set { _idServicioEnvio = value; }
        }

        [Property]
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }

        [BelongsTo("IdServicio")]
        public ServicioBO Servicio
        {
            get { return _servicio; }
            set { _servicio = value; }
        }
        #endregion

        #region Cast

        public ServicioEnvio ToServicioEnvio()
        {
            ServicioEnvio se = new ServicioEnvio();

            se.IdServicioEnvio = this.IdServicioEnvio;
            se.Monto = this.Monto;
            // Envio must be set before calling, because it is dereferenced without a check, unlike
            // Servicio below. The false argument is passed straight to EnvioBO.ToEnvio.
            se.Envio = this.Envio.ToEnvio(false);

            if (Servicio != null)
            {
                se.Servicio = Servicio.ToServicio();
            }

            return se;
        }

        /// <summary>
        /// A null array yields an empty array, and order is kept.
        /// </summary>
        public static ServicioEnvio[] ToServicioEnvioArray(ServicioEnvioBO[] array)
        {
            List<ServicioEnvio> listado = new List<ServicioEnvio>();

            if (array != null)
            {
                foreach (ServicioEnvioBO bo in array)
                {
                    listado.Add(bo.ToServicioEnvio());
                }
            }

            return listado.ToArray();
        }

        /// <summary>
        /// Wraps a single record in a one-element array; serEnvio must not be null.
        /// </summary>
        public static ServicioEnvio[] AgregaToServicioEnvioArray(ServicioEnvioBO serEnvio)
        {
            List<ServicioEnvio> listado = new List<ServicioEnvio>();

            listado.Add(serEnvio.ToServicioEnvio());

            return listado.ToArray();
        }

        /// <summary>
        /// Does the same per-element conversion as ToServicioEnvioArray, collected into a
        /// ServicioEnvioCollection; a null input gives an empty collection.
        /// </summary>
        public static ServicioEnvioCollection ToServicioEnvioCollection(ServicioEnvioBO[] array)
        {
            ServicioEnvioCollection collection = new ServicioEnvioCollection();

            if (array != null)
            {
                foreach (ServicioEnvioBO bo in array)
                {
                    collection.Add(bo.ToServicioEnvio());
                }
            }
            return collection;
        }

        #endregion

    }
}
