/*
 * Maps rows of the TSI_TELEFONO_SISTEMA table through Castle ActiveRecord and converts them to and
 * from the TelefonoCliente transport object. All seven columns are plain integers or strings with
 * no relations, so the constructor and ToTelefonoCliente are straight field copies that cannot
 * fail on a missing related object. The two static helpers run ToTelefonoCliente over an array to
 * build either an array or a TelefonoClienteCollection.
 */
using System.Collections.Generic;
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("TSI_TELEFONO_SISTEMA")]
    public class TelefonoClienteBO : ActiveRecordBase<TelefonoClienteBO>
    {

        #region Variables Privadas
        
        /// <summary>
        /// On a record made with the parameterless constructor, TELEFONO and EXTENCION start as
        /// empty strings and the integer columns as zero.
        /// </summary>
        private string _EXTENCION = string.Empty;
		
        private int _ID;
		
        private int _NUMERO;
		
        private int _TABLA_ID;
		
        private string _TELEFONO = string.Empty;
		
        private int _TIPO;
		
        private int _TUPLA_ID;

        #endregion


        #region Constructors
        
        public TelefonoClienteBO()
        {}
        
		/// <summary>
		/// Every field is copied, ID included; no field is checked or converted.
		/// </summary>
		public TelefonoClienteBO(  TelefonoCliente tc )
{
			this.ID=tc.ID ;

			this.TABLA_ID=tc.TABLA_ID ;

			this.TUPLA_ID=tc.TUPLA_ID ;

			this.TELEFONO=tc.TELEFONO ;

			this.EXTENCION=tc.EXTENCION ;

			this.TIPO=tc.TIPO ;

			this.NUMERO=tc.NUMERO ;
		}

        #endregion

        #region Propiedades

        [PrimaryKey]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Each [Property] without a column name maps to the column spelled like the property, so
        /// renaming a property here changes the column it reads.
        /// </summary>
        [Property]
        public int TABLA_ID
        {
            get { return _TABLA_ID; }
            set { _TABLA_ID = value; }
        }

        [Property]
        public int TUPLA_ID
        {
            get { return _TUPLA_ID; }
            set { _TUPLA_ID = value; }
        }

        [Property]
        public string TELEFONO
        {
            get { return _TELEFONO; }
            set { _TELEFONO = value; }
        }

        [Property]
        public string EXTENCION
        {
            get { return _EXTENCION; }
            set { _EXTENCION = value; }
        }

        [Property]
        public int TIPO
        {
            get { return _TIPO; }
            set { _TIPO = value; }
        }

        [Property]
        public int NUMERO
        {
            get { return _NUMERO; }
            set { _NUMERO = value; }
        }
        
        #endregion

        #region Convertidores

        public TelefonoCliente ToTelefonoCliente()
        {
            TelefonoCliente tc = new TelefonoCliente();
            tc.ID                = this.ID;
            tc.TABLA_ID          = this.TABLA_ID;
            tc.TUPLA_ID          = this.TUPLA_ID;
            tc.TELEFONO          = this.TELEFONO;
            tc.EXTENCION         = this.EXTENCION;
            tc.TIPO              = this.TIPO;
            tc.NUMERO            = this.NUMERO;

            return tc;
        }
        /// <summary>
        /// A null array returns an empty array. Elements keep their order, and a null element
        /// throws when converted.
        /// </summary>
        public static TelefonoCliente[] ToTelefonoClienteArray(TelefonoClienteBO[] arrayTelefonoCliente)
        {
            List<TelefonoCliente> telefonoClientes = new List<TelefonoCliente>();
            if (arrayTelefonoCliente != null)
            {
                foreach (TelefonoClienteBO tc in arrayTelefonoCliente)
                {
                    telefonoClientes.Add(tc.ToTelefonoCliente());
                }
            }
            return telefonoClientes.ToArray();
        }
        /// <summary>
        /// Same conversion as ToTelefonoClienteArray, but into a TelefonoClienteCollection; a null
        /// array gives an empty collection.
        /// </summary>
        public static TelefonoClienteCollection ToTelefonoClienteCollection(TelefonoClienteBO[] array)
        {
            TelefonoClienteCollection tels = new TelefonoClienteCollection();
            if (array != null)
            {
                foreach (TelefonoClienteBO tc in array)
                {
                    tels.Add(tc.ToTelefonoCliente());
                }
            }
            return tels;
        }
        #endregion
    }
}
