/*
 * Maps the ImpuestoAduanal table, a charge with a concept and an amount that may belong to one
 * shipment row, and converts it to and from the ImpuestoAduanal transport object. The constructor
 * wraps the transport shipment in a new EnvioBO. The reverse direction converts the shipment
 * without its collections. The two static helpers apply ToImpuestoAduanal across an array.
 */
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{
    using System.Collections.Generic;

    [ActiveRecord("ImpuestoAduanal")]
    public class ImpuestoAduanalBO : ActiveRecordBase<ImpuestoAduanalBO>
    {
        #region fields

        private int _idImpuestoAduanal;
        private string _concepto = string.Empty;
        /// <summary>
        /// decimal keeps amounts exact; neither conversion rounds the value.
        /// </summary>
        private decimal _monto;
        /// <summary>
        /// Optional parent shipment, linked through the IdEnvio column.
        /// </summary>
        private EnvioBO _envio;
        #endregion fields

        #region constructors

        public ImpuestoAduanalBO() { }

        public ImpuestoAduanalBO(ImpuestoAduanal ia)
        {
            IdImpuestoAduanal = ia.IdImpuestoAduanal;
            Concepto = ia.Concepto;
            Monto = ia.Monto;
            // The shipment is wrapped only when present, so a charge without one keeps Envio null
            // and saves with an empty IdEnvio.
            if (ia.Envio != null)
            {
                Envio = new EnvioBO(ia.Envio);
            }
        }
        #endregion

        #region properties

        [PrimaryKey]
        public int IdImpuestoAduanal
        {
            get { return _idImpuestoAduanal; }
            set { _idImpuestoAduanal = value; }
        }
        [Property]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        [Property]
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }
        [BelongsTo("IdEnvio")]
        public EnvioBO Envio
        {
            get { return _envio; }
            set { _envio = value; }
        }

        #endregion properties

        public ImpuestoAduanal ToImpuestoAduanal()
        {
            ImpuestoAduanal ia = new ImpuestoAduanal();
            ia.IdImpuestoAduanal = IdImpuestoAduanal;
            ia.Concepto = Concepto;
            ia.Monto = Monto;
            // A charge with no shipment leaves Envio null. Passing false asks ToEnvio to leave out
            // its collections, so converting a charge does not pull in the whole shipment graph.
            if (Envio != null)
            {
                ia.Envio = Envio.ToEnvio(false);
            }
            return ia;
        }

        /// <summary>
        /// Both list helpers return an empty result for a null input; each item goes through
        /// ToImpuestoAduanal.
        /// </summary>
        public static ImpuestoAduanal[] ToImpuestoAduanalArray(ImpuestoAduanalBO[] array)
        {
            List<ImpuestoAduanal> colection = new List<ImpuestoAduanal>();
            if (array != null)
            {
                foreach (ImpuestoAduanalBO it in array)
                {
                    colection.Add(it.ToImpuestoAduanal());
                }
            }
            return colection.ToArray();
        }

        public static ImpuestoAduanalCollection ToImpuestoAduanalCollection(ImpuestoAduanalBO[] array)
        {
            ImpuestoAduanalCollection colection = new ImpuestoAduanalCollection();
            if (array != null)
            {
                foreach (ImpuestoAduanalBO it in array)
                {
                    colection.Add(it.ToImpuestoAduanal());
                }
            }
            return colection;
        }
    }
}
