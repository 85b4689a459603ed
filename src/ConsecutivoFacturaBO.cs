/*
 * Maps the ConsecutivoFactura table to an ActiveRecord entity holding integer initial, final and
 * current values plus an optional country link, and converts it to and from
 * TransportObjects.ConsecutivoFactura. The constructor and ToConsecutivoFactura copy the same four
 * numbers and build the country only when it is present. ToConsecutivoFacturaArray turns an array
 * into a collection and drops entries whose key is zero.
 */
using Castle.ActiveRecord;
using System.Data.SqlClient;
using TransportObjects;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace DataAccess
{
    [ActiveRecord("ConsecutivoFactura")]
    public class ConsecutivoFacturaBO : ActiveRecordBase<ConsecutivoFacturaBO>
    {
        /// <summary>
        /// Zero is the default key, and ToConsecutivoFacturaArray leaves out any record that still
        /// holds it.
        /// </summary>
        private int _idConsecutivoFactura = 0;
        private int _valorInicial = 0;
        private int _valorFinal = 0;
        private int _valorActual = 0;
        private PAISBO _PAIS;

        public ConsecutivoFacturaBO()
        {
        }

        /// <summary>
        /// cf must not be null. A missing country on cf leaves PAIS null here.
        /// </summary>
        public ConsecutivoFacturaBO(ConsecutivoFactura cf)
        {
            this.IdConsecutivoFactura = cf.IdConsecutivoFactura;
            this.ValorInicial = cf.ValorInicial;
            this.ValorFinal = cf.ValorFinal;
            this.ValorActual = cf.ValorActual;
            if (cf.PAIS != null)
                this.PAIS = new PAISBO(cf.PAIS);
        }

        [PrimaryKey]
        public int IdConsecutivoFactura
        {
            get { return _idConsecutivoFactura; }
            set { _idConsecutivoFactura = value; }
        }

        [Property]
        public int ValorInicial
        {
            get { return _valorInicial; }
            set { _valorInicial = value; }
        }

        [Property]
        public int ValorFinal
        {
            get { return _valorFinal; }
            set { _valorFinal = value; }
        }

        [Property]
        public int ValorActual
        {
            get { return _valorActual; }
            set { _valorActual = value; }
        }

        [BelongsTo("ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        public TransportObjects.ConsecutivoFactura ToConsecutivoFactura()
        {
            TransportObjects.ConsecutivoFactura to = new TransportObjects.ConsecutivoFactura();
            to.IdConsecutivoFactura = this.IdConsecutivoFactura;
            to.ValorActual = this.ValorActual;
            to.ValorFinal = this.ValorFinal;
            to.ValorInicial = this.ValorInicial;

            if (this.PAIS != null)
                to.PAIS = this.PAIS.ToPAIS();

            return to;
        }

        /// <summary>
        /// Returns a ConsecutivoFacturaCollection. For keys {0, 4, 7}, the result holds the entries
        /// with keys 4 and 7, in that order. A null array gives an empty collection.
        /// </summary>
        public static TransportObjects.ConsecutivoFacturaCollection ToConsecutivoFacturaArray(ConsecutivoFacturaBO[] array)
        {
            TransportObjects.ConsecutivoFacturaCollection collection = new TransportObjects.ConsecutivoFacturaCollection();

            if (array != null)
            {
                foreach (ConsecutivoFacturaBO item in array)
                {
                    // The check reads the private field directly, so a record whose key was never
                    // set is skipped. A null element still throws at this check.
                    if (item._idConsecutivoFactura != 0)
                        collection.Add(item.ToConsecutivoFactura());
                }
            }
            return collection;
        }
    }
}
