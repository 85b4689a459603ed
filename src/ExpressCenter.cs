/*
 * Holds an express center's id, place name and boolean Estado as a plain object. It has no
 * ActiveRecord mapping, base class or converters, so nothing here reads or writes the database.
 */
using TransportObjects;

namespace DataAccess
{
    public class ExpressCenter
    {

        #region Variables Privadas

        private int _idExpressCenter;
        private string _nombreLugar;
        private bool _estado;

        #endregion

        #region Propiedades

        public int IdExpressCenter
        {
            get { return _idExpressCenter; }
            set { _idExpressCenter = value; }
        }
        public string NombreLugar
        {
            get { return _nombreLugar; }
            set { _nombreLugar = value; }
        }
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        #endregion

    }
}
