/*
 * Maps the ServicioInfoEnvio table through Castle ActiveRecord. Each record holds an amount tied
 * to one ServicioBO through IdServicio and one InfoEnvioBO through IdInfoEnvio. The constructor
 * wraps each linked transport object only when it is present. ToServicioEnvio returns a
 * ServicioInfoEnvio and converts both links without checking them. ToServicioEnvioArray applies it
 * across an array.
 */
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccess;
using TransportObjects;
using System.Collections.Generic;

namespace DataAccess
{
    [ActiveRecord("ServicioInfoEnvio")]
    public class ServicioInfoEnvioBO : ActiveRecordBase<ServicioInfoEnvioBO>
    {
        #region Atributos

        private ServicioBO _servicio;
        private InfoEnvioBO _envio;
        private int _idServicioEnvio;
        private decimal _monto;
        #endregion

        #region Constructores

        public ServicioInfoEnvioBO() { }

        /// <summary>
        /// Scalars are copied as given. Servicio and Envio stay null when se lacks them.
        /// </summary>
        public ServicioInfoEnvioBO(ServicioInfoEnvio se)
        {
            this.IdServicioEnvio = se.IdServicioEnvio;
            this.Monto = se.Monto;

            if (se.Servicio != null)
            {
                this.Servicio = new ServicioBO(se.Servicio);
            }

            if (se.Envio != null)
            {
                this.Envio = new InfoEnvioBO(se.Envio);
            }
        }
        #endregion

        #region Propiedades

        [BelongsTo("IdServicio")]
        public ServicioBO Servicio
        {
            get { return _servicio; }
            set { _servicio = value; }
        }

        /// <summary>
        /// The Envio property holds an InfoEnvioBO, not an EnvioBO, keyed by the IdInfoEnvio
        /// column.
        /// </summary>
        [BelongsTo("IdInfoEnvio")]
        public InfoEnvioBO Envio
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
        #endregion

        #region Cast

        /// <summary>
        /// Servicio and Envio must both be set before calling, because each is dereferenced without
        /// a null check. An object built from a transport object that lacked either link throws
        /// here.
        /// </summary>
        public ServicioInfoEnvio ToServicioEnvio()
        {
            ServicioInfoEnvio se = new ServicioInfoEnvio();

            se.IdServicioEnvio = this.IdServicioEnvio;
            se.Monto = this.Monto;
            se.Servicio = Servicio.ToServicio();
            se.Envio = this.Envio.ToInfoEnvio(false);

            return se;
        }

        /// <summary>
        /// A null array gives an empty array, and element order is kept.
        /// </summary>
        public static ServicioInfoEnvio[] ToServicioEnvioArray(ServicioInfoEnvioBO[] arrayServicioEnvio)
        {
            List<ServicioInfoEnvio> listado = new List<ServicioInfoEnvio>();

            if (arrayServicioEnvio != null)
            {
                foreach (ServicioInfoEnvioBO bo in arrayServicioEnvio)
                {
                    listado.Add(bo.ToServicioEnvio());
                }
            }

            return listado.ToArray();
        }
        #endregion

    }
}
