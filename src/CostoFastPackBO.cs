/*
 * Maps rows of the CostoFastPack table through Castle ActiveRecord and converts between that
 * record and the CostoFastPack transport object. The constructor builds a record from a transport
 * object, wrapping its TipoEnvio only when one is present. ToCostoFastPack goes the other way, and
 * ToCostoFastPackArray applies it to each element of an array.
 */
using System.Collections.Generic;
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("CostoFastPack")]
    public class CostoFastPackBO : ActiveRecordBase<CostoFastPackBO>
    {

        #region Variables Privadas

        private int _IdCostoFastPack;
        private TipoEnvioBO _tipoEnvio;
        private decimal _costoKg;
        private decimal _weightBreak;

        #endregion

        #region Constructors

        public CostoFastPackBO()
        {
        }
        public CostoFastPackBO(CostoFastPack cfp)
        {
            this.IdCostoFastPack = cfp.IdCostoFastPack;
            this.CostoKg = cfp.CostoKg;
            this.WeightBreak = cfp.WeightBreak;

            if (cfp.TipoEnvio != null)
            {
                tipoEnvio = new TipoEnvioBO( cfp.TipoEnvio);
            }
        }

        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdCostoFastPack
        {
            get { return _IdCostoFastPack; }
            set { _IdCostoFastPack = value; }
        }
        /// <summary>
        /// Loaded through the IdTipoEnvio foreign key column.
        /// </summary>
        [BelongsTo("IdTipoEnvio")]
        public TipoEnvioBO tipoEnvio
        {
            get { return _tipoEnvio; }
            set { _tipoEnvio = value; }
        }
        [Property]
		public decimal CostoKg {
			get {
				return _costoKg;
			}
			set {
				_costoKg = value;
			}
		}			
		[Property]
		public decimal WeightBreak {
			get {
				return _weightBreak;
			}
			set {
				_weightBreak = value;
			}
		}

        #endregion

        #region Convertidores

        /// <summary>
        /// Expects tipoEnvio to be set: unlike in the constructor, it is dereferenced without a
        /// null check, so a record with no TipoEnvio throws here.
        /// </summary>
        public CostoFastPack ToCostoFastPack()
        {
            CostoFastPack cfp = new CostoFastPack();
            cfp.IdCostoFastPack = IdCostoFastPack;
            cfp.TipoEnvio = tipoEnvio.ToTipoEnvio();
            cfp.CostoKg = CostoKg;
            cfp.WeightBreak = WeightBreak;
            return cfp;
        }
        /// <summary>
        /// A null array yields an empty array, not null; elements keep their order.
        /// </summary>
        public static CostoFastPack[] ToCostoFastPackArray(CostoFastPackBO[] array)
		{
            List<CostoFastPack> CFPs = new List<CostoFastPack>();
            if (array != null)
            {
                foreach (CostoFastPackBO cfbo in array)
                {
                    CFPs.Add(cfbo.ToCostoFastPack());
                }
            }
            return CFPs.ToArray();
		}

        #endregion
    }
}
