/*
 * Maps the Peso table to an ActiveRecord entity with a key, a name, a state flag and a link to a
 * country. The copying constructor and ToPeso convert it to and from TransportObjects.Peso,
 * carrying only the key, name and state and never the country.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Castle.ActiveRecord;

namespace DataAccess
{
    [ActiveRecord("Peso")]
    public class PesoBO : ActiveRecordBase<PesoBO>
    {

        public PesoBO()
        {

        }

        public PesoBO(TransportObjects.Peso p)
        {
            this.IdPeso = p.IdPeso;
            this.Nombre = p.Nombre;
            this.Estado = p.Estado;
        }

        private int _idPeso;
        [PrimaryKey]
        public int IdPeso
        {
            get { return _idPeso; }
            set { _idPeso = value; }
        }

        private string _nombre = string.Empty;
        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private bool _estado;
        [Property]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        private PAISBO _PAIS;
        /// <summary>
        /// The property named ID holds a PAISBO loaded through the ID column; it is not this
        /// entity's key, which is IdPeso.
        /// </summary>
        [BelongsTo("ID")]
        public PAISBO ID
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }


        /// <summary>
        /// Leaves out the country link, so the transport object carries only IdPeso, Nombre and
        /// Estado.
        /// </summary>
        public TransportObjects.Peso ToPeso()
        {
           TransportObjects.Peso p = new TransportObjects.Peso();
            p.IdPeso = this.IdPeso;
            p.Nombre = this.Nombre;
            p.Estado = this.Estado;
            return p;
        }

    }
}
