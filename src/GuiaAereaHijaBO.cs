/*
 * Maps the GuiaAereaHija table to an ActiveRecord entity and converts it to and from the
 * GuiaAereaHija transport object. The constructor and ToGuiaAereaHija copy the same five values,
 * IdGuia, Minimo, Maximo, Actual and Nombre, in opposite directions, so a field added to one must
 * be added to the other.
 */
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{
    [ActiveRecord("GuiaAereaHija")]
    public class GuiaAereaHijaBO : ActiveRecordBase<GuiaAereaHijaBO>
    {

        private int _minimo;
        private int _maximo;
        private int _actual;
        private int _idGuia;
        private string _nombre = string.Empty;

        public GuiaAereaHijaBO() { }

        public GuiaAereaHijaBO(GuiaAereaHija gah)
        {
            // The key comes from the transport object, so the caller decides which row this
            // instance stands for.
            IdGuia = gah.IdGuia;
            Minimo = gah.Minimo;
            Maximo = gah.Maximo;
            Actual = gah.Actual;
            Nombre = gah.Nombre;

        }

        #region properties

        [Property]
        public int Minimo
        {
            get { return _minimo; }
            set { _minimo = value; }
        }
        [Property]
        public int Maximo
        {
            get { return _maximo; }
            set { _maximo = value; }
        }
        [Property]
        public int Actual
        {
            get { return _actual; }
            set { _actual = value; }
        }
        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [PrimaryKey]
        public int IdGuia
        {
            get { return _idGuia; }
            set { _idGuia = value; }
        }
        #endregion properties

        public GuiaAereaHija ToGuiaAereaHija()
        {
            // A new transport object is built on each call; nothing links it back to this record.
            GuiaAereaHija gah = new GuiaAereaHija();

            gah.IdGuia = IdGuia;
            gah.Minimo = Minimo;
            gah.Maximo = Maximo;
            gah.Actual = Actual;
            gah.Nombre = Nombre;

            return gah;
        }
    }
}
