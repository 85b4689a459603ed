/*
 * Maps the TipoEnvio table through Castle ActiveRecord and converts between TipoEnvioBO and the
 * TipoEnvio transport object. The constructor and ToTipoEnvio copy id, Nombre and Estado and
 * convert the country link only when it is set, so both directions work without a PAIS.
 * ToTipoEnvioArray applies ToTipoEnvio across an array.
 */
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DataAccess;
using TransportObjects;
using System.Collections.Generic;

namespace DataAccess
{
    [ActiveRecord("TipoEnvio")]
    public class TipoEnvioBO : ActiveRecordBase<TipoEnvioBO>
    {
        #region Atributos

        private int _idTipoEnvio;
        /// <summary>
        /// Starts empty, so a new instance reports an empty Nombre rather than null until a value
        /// is assigned.
        /// </summary>
        private string _nombre = string.Empty;
        private bool _estado;
        private PAISBO _PAIS;

        #endregion

        #region Constructores

        public TipoEnvioBO() { }

        /// <summary>
        /// Nombre is copied as given and can replace the empty default with null.
        /// </summary>
        public TipoEnvioBO(TipoEnvio te)
        {
            this.IdTipoEnvio = te.IdTipoEnvio;
            this.Nombre = te.Nombre;
            this.Estado = te.Estado;

            if (te.PAIS != null)
            {
                this.PAIS = new PAISBO(te.PAIS);
            }
        }
        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdTipoEnvio
        {
            get { return _idTipoEnvio; }
            set { _idTipoEnvio = value; }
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
        /// The country foreign key here is the column ID, where ServicioBO and TarifaBO use PAI_ID.
        /// </summary>
        [BelongsTo("ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }
        #endregion

        #region Cast

        /// <summary>
        /// PAIS is copied to the transport object when present.
        /// </summary>
        public TipoEnvio ToTipoEnvio()
        {
            TipoEnvio te = new TipoEnvio();

            te.IdTipoEnvio = this.IdTipoEnvio;
            te.Nombre = this.Nombre;
            te.Estado = this.Estado;
            if (this.PAIS != null)
            {
                te.PAIS = this.PAIS.ToPAIS();
            }

            return te;
        }
        /// <summary>
        /// A null array yields an empty array, and element order is kept.
        /// </summary>
        public static TipoEnvio[] ToTipoEnvioArray(TipoEnvioBO[] array)
        {
            List<TipoEnvio> listado = new List<TipoEnvio>();

            if (array != null)
            {
                foreach (TipoEnvioBO bo in array)
                {
                    listado.Add(bo.ToTipoEnvio());
                }
            }

            return listado.ToArray();
        }

        #endregion

    }
}
