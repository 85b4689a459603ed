/*
 * Maps the Tarifa table through Castle ActiveRecord. Each record holds a Peso, a Precio and an
 * Automatico flag, tied to a country through PAI_ID. A TarifaBO can be loaded by id through its
 * int constructor, built from a Tarifa transport object, or converted back with ToTarifa. Two
 * implicit operators wrap those conversions and map null to null.
 */
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccess;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("Tarifa")]
    public class TarifaBO : ActiveRecordBase<TarifaBO>
    {
        #region Atributos

        private int _idTarifa;
        private decimal _peso;
        private decimal _precio;
        private PAISBO _PAIS;
        private bool _automatico;

        #endregion

        #region Constructores

        public TarifaBO() { }

        /// <summary>
        /// Loads the stored record with ActiveRecord's Find and copies its fields into this new
        /// instance. PAIS is the same PAISBO reference that the loaded record holds.
        /// </summary>
        public TarifaBO(int IdTarifa)
        {
            TarifaBO tarifa = Find(IdTarifa);

            this.IdTarifa = tarifa.IdTarifa;
            this.PAIS = tarifa.PAIS;
            this.Peso = tarifa.Peso;
            this.Precio = tarifa.Precio;
            this.Automatico = tarifa.Automatico;

        }

        public TarifaBO(Tarifa tarifa)
        {
            this.IdTarifa = tarifa.IdTarifa;
            this.Peso = tarifa.Peso;
            this.Precio = tarifa.Precio;
            this.PAIS = new PAISBO(tarifa.PAIS);
            this.Automatico = tarifa.Automatico;

        }
        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdTarifa
        {
            get { return _idTarifa; }
            set { _idTarifa = value; }
        }

        [Property]
        public decimal Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }

        [Property]
        public decimal Precio
        {
            get { return _precio; }
            set { _precio = value; }
        }

        [BelongsTo("PAI_ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        [Property]
        public bool Automatico
        {
            get { return _automatico; }
            set { _automatico = value; }
        }
        #endregion

        #region Cast

        public TransportObjects.Tarifa ToTarifa()
        {
            Tarifa tarifa = new Tarifa();

            tarifa.IdTarifa = this.IdTarifa;
            tarifa.Peso = this.Peso;
            tarifa.Precio = this.Precio;
            // PAIS must be set, because it is dereferenced without a check; a TarifaBO with no
            // country throws here.
            tarifa.PAIS = this.PAIS.ToPAIS();
            tarifa.Automatico = this.Automatico;

            return tarifa;
        }

        /// <summary>
        /// Lets a TarifaBO be used where a Tarifa is expected; a null TarifaBO becomes null instead
        /// of throwing.
        /// </summary>
        public static implicit operator TransportObjects.Tarifa(TarifaBO tarifa)
        {
            if (tarifa == null)
            {
                return null;
            }
            return tarifa.ToTarifa();
        }

        /// <summary>
        /// The reverse conversion builds a new TarifaBO through the Tarifa constructor, again
        /// mapping null to null.
        /// </summary>
        public static implicit operator TarifaBO(TransportObjects.Tarifa tarifa)
        {
            if (tarifa == null)
            {
                return null;
            }
            return new TarifaBO(tarifa);
        }

        public static TarifaCollection ToTarifaCollection(TarifaBO[] array)
        {
            TarifaCollection tarifas = new TarifaCollection();

            // Elements are added in array order. The array itself must not be null, since a
            // foreach over null throws.
            foreach (TarifaBO t in array)
                tarifas.Add(t);

            return tarifas;
        }
        #endregion

    }
}
