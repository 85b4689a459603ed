/*
 * Holds an id, a name and an active flag as plain properties. It has no ActiveRecord mapping and
 * no conversion to a transport object, so nothing here loads or saves it.
 */
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DataAccess;
using TransportObjects;

namespace DataAccess
{
    public class TipoProductoBO
    {
        private bool _estado;
        private int _idTipoProducto;
        private string _nombre;

        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public int IdTipoProducto
        {
            get { return _idTipoProducto; }
            set { _idTipoProducto = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
