/*
 * Maps rows of the NOTA_TECNICA table through Castle ActiveRecord, with a primary key, a number
 * and a detail text. The constructor copies a NOTA_TECNICA transport object into a record,
 * ToNOTA_TECNICA copies it back, and ToNOTA_TECNICACollection converts an array of records into a
 * NOTA_TECNICACollection.
 */
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("NOTA_TECNICA")]
    public class NOTA_TECNICABO : ActiveRecordBase<NOTA_TECNICABO>
    {

        #region Variables Privadas

        private int _ID_NOTA_TECNICA;
        private int _NUMERO_NT;
        /// <summary>
        /// On a record made with the parameterless constructor, the detail starts as an empty
        /// string and the number as zero.
        /// </summary>
        private string _NOTA_TECNICA_DETALLE = string.Empty;

        #endregion

        #region Constructors

        public NOTA_TECNICABO()
        {
            
        }

        public NOTA_TECNICABO(NOTA_TECNICA t)
        {
            this.ID_NOTA_TECNICA=t.ID_NOTA_TECNICA;
            this.NUMERO_NT = t.NUMERO_NT;
            this.NOTA_TECNICA_DETALLE = t.NOTA_TECNICA_DETALLE;
        }

        #endregion

        #region Propiedades

        [PrimaryKey]
        public int ID_NOTA_TECNICA
        {
            get { return _ID_NOTA_TECNICA; }
            set { _ID_NOTA_TECNICA = value; }
        }
       
        /// <summary>
        /// With no column named, the property maps to the column of the same name.
        /// </summary>
        [Property()]
		public int NUMERO_NT {
			get {
				return _NUMERO_NT;
			}
			set {
				_NUMERO_NT = value;
			}
		}			
		[Property()]
		public string NOTA_TECNICA_DETALLE {
			get {
				return _NOTA_TECNICA_DETALLE;
			}
			set {
				_NOTA_TECNICA_DETALLE = value;
			}
		}

        #endregion

        #region Convertidores

        public NOTA_TECNICA ToNOTA_TECNICA()
        {
            NOTA_TECNICA t = new NOTA_TECNICA();
            
            t.ID_NOTA_TECNICA =   this.ID_NOTA_TECNICA;
            t.NUMERO_NT =         this.NUMERO_NT;
            t.NOTA_TECNICA_DETALLE =  this.NOTA_TECNICA_DETALLE;
            
            return t;
        }
        /// <summary>
        /// A null array returns an empty collection; records are added in array order.
        /// </summary>
        public static NOTA_TECNICACollection ToNOTA_TECNICACollection(NOTA_TECNICABO[] array)
        {
            NOTA_TECNICACollection ret = new NOTA_TECNICACollection();

            if (array != null)
            {
                foreach (NOTA_TECNICABO t in array)
                {
                    ret.Add(t.ToNOTA_TECNICA());
                }
            }

            return ret;
        }
        #endregion
    }
}
