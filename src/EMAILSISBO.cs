/*
 * Maps the ESI_EMAIL_SISTEMA table to an ActiveRecord entity with an integer key, two integer
 * references, an address and a number. It converts to TransportObjects.EMAILSIS through a copying
 * constructor and ToEMAIL, and ToEMAILCollection applies ToEMAIL to an array.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;

namespace DataAccess
{
    [ActiveRecord("ESI_EMAIL_SISTEMA")]
    public class EMAILSISBO : ActiveRecordBase<EMAILSISBO>
    {
        public EMAILSISBO()
        {
        }
        /// <summary>
        /// Copies all five values, the key included, from the transport object.
        /// </summary>
        public EMAILSISBO(TransportObjects.EMAILSIS e)
        {
            this.ID = e.ID;
            this.TABLA_ID = e.TABLA_ID;
            this.TUPLA_ID = e.TUPLA_ID;
            this.EMAIL = e.EMAIL;
            this.NUMERO = e.NUMERO;
        }
        private int _ID;
        [PrimaryKey]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _TABLA_ID;
        [Property]
        public int TABLA_ID
        {
            get { return _TABLA_ID; }
            set { _TABLA_ID = value; }
        }

        private int _TUPLA_ID;
        [Property]
        public int TUPLA_ID
        {
            get { return _TUPLA_ID; }
            set { _TUPLA_ID = value; }
        }

        /// <summary>
        /// Starts as an empty string, so an entity built with the parameterless constructor never
        /// reports a null EMAIL until one is assigned.
        /// </summary>
        private string _EMAIL = string.Empty;
        [Property]
        public string EMAIL
        {
            get { return _EMAIL; }
            set { _EMAIL = value; }
        }

        private int _NUMERO;
        [Property]
        public int NUMERO
        {
            get { return _NUMERO; }
            set { _NUMERO = value; }
        }


        /// <summary>
        /// Copies the same five values back into a new transport object.
        /// </summary>
        public TransportObjects.EMAILSIS ToEMAIL()
        {
            TransportObjects.EMAILSIS p = new TransportObjects.EMAILSIS();

            p.ID = this.ID;
            p.TABLA_ID = this.TABLA_ID;
            p.TUPLA_ID = this.TUPLA_ID;
            p.EMAIL = this.EMAIL;
            p.NUMERO = this.NUMERO;

            return p;
        }

        public static TransportObjects.EMAILCollection ToEMAILCollection(EMAILSISBO[] array)
        {
            TransportObjects.EMAILCollection pc = new TransportObjects.EMAILCollection();

            // A null array yields an empty collection rather than an exception; otherwise the
            // elements are converted in array order.
            if (array != null)
            {
                foreach (EMAILSISBO c in array)
                {
                    pc.Add(c.ToEMAIL());
                }
            }

            return pc;
        }
    }
}
