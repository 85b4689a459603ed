/*
 * Maps the TIPO_TELEFONO table, an id and a DESCRIPCION, through Castle ActiveRecord, and copies
 * both fields to and from the TipoTelefono transport object.
 */
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DataAccess;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("TIPO_TELEFONO")]
    public class TipoTelefonoBO : ActiveRecordBase<TipoTelefonoBO>
    {
        private int _ID;
        /// <summary>
        /// Defaults to an empty string, so a new instance does not report a null description until
        /// one is assigned.
        /// </summary>
        private string _DESCRIPCION = string.Empty;

        public TipoTelefonoBO()
        { }

        public TipoTelefonoBO(TipoTelefono t)
        {
            this.ID = t.ID;
            this.DESCRIPCION = t.DESCRIPCION;
        }

        [PrimaryKey]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [Property]
        public string DESCRIPCION
        {
            get { return _DESCRIPCION; }
            set { _DESCRIPCION = value; }
        }

        public TipoTelefono ToTipoTelefono()
        {
            TipoTelefono t = new TipoTelefono();

            t.ID = this.ID;
            t.DESCRIPCION = this.DESCRIPCION;

            return t;
        }

        /// <summary>
        /// A null array yields an empty collection. Elements keep their order, and a null element
        /// throws on conversion.
        /// </summary>
        public static TipoTelefonoCollection ToTipoTelefonoCollection(TipoTelefonoBO[] array)
        {
            TipoTelefonoCollection coll = new TipoTelefonoCollection();

            if (array != null)
            {
                foreach (TipoTelefonoBO bo in array)
                {
                    coll.Add(bo.ToTipoTelefono());
                }
            }
            return coll;
        }

    }
}
