/*
 * Maps the Medida table, a named unit with an on/off flag and a country link held in a property
 * named ID, and converts it both ways with the Medida transport object. The conversions copy only
 * IdMedida, Nombre and Estado; neither one touches the country link.
 */
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{

    [ActiveRecord("Medida")]
    public class MedidaBO : ActiveRecordBase<MedidaBO>
    {

        private int _idMedida;
        private string _nombre = string.Empty;
        private bool _estado;
        private PAISBO _PAIS;

        public MedidaBO() { }

        public MedidaBO(Medida m)
        {
            IdMedida = m.IdMedida;
            Nombre = m.Nombre;
            Estado = m.Estado;
        }

        #region Propiedades
        [PrimaryKey]
        public int IdMedida
        {
            get { return _idMedida; }
            set { _idMedida = value; }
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
        /// Many-to-one to a PAISBO row through the ID column; it is set only directly, since
        /// neither conversion reads or writes it.
        /// </summary>
        [BelongsTo("ID")]
        public PAISBO ID
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }


        #endregion

        public Medida ToMedida()
        {
            Medida m = new Medida();
            m.IdMedida = IdMedida;
            m.Nombre = Nombre;
            m.Estado = Estado;
            return m;
        }
    }
}
