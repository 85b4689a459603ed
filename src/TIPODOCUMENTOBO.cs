/*
 * Maps the TIPODOCUMENTO table, a key and a name, and converts between it and the TIPODOCUMENTO
 * transport object. The constructor and ToTIPODOCUMENTO copy both fields, and the static helper
 * converts an array into a TIPODOCUMENTOCollection.
 */
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{
    [ActiveRecord("TIPODOCUMENTO")]
    public class TIPODOCUMENTOBO : ActiveRecordBase<TIPODOCUMENTOBO>
    {

        private int _TIPODOCUMENTO_ID;
        private string _nombre = string.Empty;

        public TIPODOCUMENTOBO() { }

        public TIPODOCUMENTOBO(TIPODOCUMENTO i)
        {
            TIPODOCUMENTO_ID = i.TIPODOCUMENTO_ID;
            Nombre = i.Nombre;
        }

        #region Propiedades
        /// <summary>
        /// The key is copied from the transport object, so the caller picks the row.
        /// </summary>
        [PrimaryKey]
        public int TIPODOCUMENTO_ID
        {
            get { return _TIPODOCUMENTO_ID; }
            set { _TIPODOCUMENTO_ID = value; }
        }
        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }


        #endregion
        public TIPODOCUMENTO ToTIPODOCUMENTO()
        {
            TIPODOCUMENTO i = new TIPODOCUMENTO();
            i.TIPODOCUMENTO_ID = TIPODOCUMENTO_ID;
            i.Nombre = Nombre;
            return i;
        }

        /// <summary>
        /// A null array yields an empty collection; otherwise there is one item per entity, in
        /// array order.
        /// </summary>
        public static TIPODOCUMENTOCollection ToTIPODOCUMENTOCollection(TIPODOCUMENTOBO[] array)
        {
            TIPODOCUMENTOCollection colection = new TIPODOCUMENTOCollection();
            if (array != null)
            {
                foreach (TIPODOCUMENTOBO it in array)
                {
                    colection.Add(it.ToTIPODOCUMENTO());
                }
            }
            return colection;
        }

    }

}
