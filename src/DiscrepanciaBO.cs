/*
 * Maps rows of the Discrepancia table through Castle ActiveRecord: an id, a name and two boolean
 * flags, Estado and Sistema. The constructor and ToDiscrepancia copy all four fields one to one
 * between this record and the Discrepancia transport object, and ToDiscrepanciaArray converts a
 * whole array.
 */
using System.Collections.Generic;
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("Discrepancia")]
    public class DiscrepanciaBO : ActiveRecordBase<DiscrepanciaBO>
    {

        #region Variables Privadas

        private int _idDiscrepancia;
        /// <summary>
        /// On a record made with the parameterless constructor, Nombre starts as an empty string
        /// and both flags start as false.
        /// </summary>
        private string _nombre = string.Empty;
        private bool _estado;
        private bool _sistema;

        #endregion

        #region Constructors

        public DiscrepanciaBO()
        {
        }
        public DiscrepanciaBO(Discrepancia d)
        {
            this.IdDiscrepancia = d.IdDiscrepancia;
            this.Nombre = d.Nombre;
            this.Estado = d.Estado;
            this.Sistema = d.Sistema;
        }

        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdDiscrepancia {
			get {
				return _idDiscrepancia;
			}
			set {
				_idDiscrepancia = value;
			}
		}			
		[Property]
		public string Nombre {
			get {
				return _nombre;
			}
			set {
				_nombre = value;
			}
		}
		[Property]
		public bool Estado {
			get {
				return _estado;
			}
			set {
				_estado = value;
			}
		}
        [Property]
        public bool Sistema
        {
            get
            {
                return _sistema;
            }
            set
            {
                _sistema = value;
            }
        }

        #endregion

        #region Convertidores

        /// <summary>
        /// There are no related records to follow, so unlike the other converters this one cannot
        /// fail on a missing relation.
        /// </summary>
        public Discrepancia ToDiscrepancia()
        {
            Discrepancia d = new Discrepancia();
            d.IdDiscrepancia = this.IdDiscrepancia;
            d.Nombre = this.Nombre;
            d.Estado = this.Estado;
            d.Sistema = this.Sistema;           
            return d;
        }
        /// <summary>
        /// Converts in array order. A null array returns an empty array, and a null element throws
        /// when its converter is called.
        /// </summary>
        public static Discrepancia[] ToDiscrepanciaArray(DiscrepanciaBO[] array)
        {
            List<Discrepancia> ds = new List<Discrepancia>();
            if (array != null)
            {
                foreach (DiscrepanciaBO dbo in array)
                {
                    ds.Add(dbo.ToDiscrepancia());
                }
            }
            return ds.ToArray();
        }

        #endregion
    }
}
