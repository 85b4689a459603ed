/*
 * Copies a shipment state between the EstadoEnvio transport object and its persisted record. The
 * constructor takes both fields in, and ToEstadoEnvio returns them in a new object. With no
 * references or lists, a round trip gives back the same two values.
 */
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    /// <summary>
    /// Maps the EstadoEnvio table: the states that a shipment's tracking rows point to.
    /// </summary>
    [ActiveRecord("EstadoEnvio")]
    public class EstadoEnvioBO : ActiveRecordBase<EstadoEnvioBO>
    {
        #region Atributos

        private int _idEstadoEnvio;
        private string _nombre = string.Empty;

        #endregion

        #region Constructores

        public EstadoEnvioBO() { }

        /// <summary>
        /// A copied nonzero IdEstadoEnvio makes a later Save update that row instead of inserting a
        /// new one.
        /// </summary>
        public EstadoEnvioBO(EstadoEnvio ee)
        {
            this.IdEstadoEnvio = ee.IdEstadoEnvio;
            this.Nombre = ee.Nombre;
        }
        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdEstadoEnvio
        {
            get { return _idEstadoEnvio; }
            set { _idEstadoEnvio = value; }
        }

        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion

        #region Cast

        public EstadoEnvio ToEstadoEnvio()
        {
            EstadoEnvio ee = new EstadoEnvio();
            ee.IdEstadoEnvio = this.IdEstadoEnvio;
            ee.Nombre = this.Nombre;
            return ee;
        }

        #endregion
    }
}
