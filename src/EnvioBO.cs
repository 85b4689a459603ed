/*
 * Copies a shipment between the Envio transport object and its persisted record in both
 * directions. The Envio constructor copies the scalars, wraps each non-null reference in its
 * matching BO and wraps every child; ToEnvio walks the same members back into a new Envio. When a
 * field is added, both directions must change together, or it drops out on a round trip.
 */
using System;
using System.Collections;
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{
    /// <summary>
    /// Maps the Envio table: a shipment with its client, country, type and master waybill, and three
    /// child lists that are saved and deleted along with it.
    /// </summary>
    [ActiveRecord("Envio")]
    public class EnvioBO : ActiveRecordBase<EnvioBO>
    {
        #region fields
        private int _idEnvio;
        private ClienteBoxBO _cliente;
        private PAISBO _PAIS;
        private TipoEnvioBO _tipoEnvio;
        private GuiaAereaMadreBO _guiaAereaMadre;
        /// <summary>
        /// Strings start empty, so a new record holds "" rather than null, though the Envio
        /// constructor may copy null in.
        /// </summary>
        private string _descripcionProducto = string.Empty;
        private string _origen = string.Empty;
        private string _carrier = string.Empty;
        private decimal _valorDeclarado;
        private int _piezas;
        private decimal _pesoNeto;
        private decimal _pesoVolumetrico;
        private decimal _pesoTotal;
        private string _guiaAereahija = string.Empty;
        private DateTime? _fechaArribo = null;
        /// <summary>
        /// The lists start as empty ArrayLists so children can be added before the first save.
        /// After a load, the setters swap in the collection the data layer supplies.
        /// </summary>
        private IList _detalle = new ArrayList();
        private IList _discrepancias = new ArrayList();
        private IList _servicios = new ArrayList();
        #endregion fields

        #region constructors

        public EnvioBO() { }

        /// <summary>
        /// References are wrapped only when present, so a null stays null and its column is written
        /// as null. Each child list must be non-null; Envio's initializers guarantee that unless a
        /// caller replaced one with null.
        /// </summary>
        public EnvioBO(Envio e)
        {
            // The id is copied as is. An Envio with IdEnvio 0 becomes a new row on Save, while one
            // with IdEnvio 15 updates row 15.
            IdEnvio = e.IdEnvio;
            DescripcionProducto = e.DescripcionProducto;
            Origen = e.Origen;
            Carrier = e.Carrier;
            ValorDeclarado = e.ValorDeclarado;
            Piezas = e.Piezas;
            PesoNeto = e.PesoNeto;
            PesoVolumetrico = e.PesoVolumetrico;
            PesoTotal = e.PesoTotal;
            GuiaAereahija = e.GuiaAereahija;
            FechaArribo = e.FechaArribo;
            if (e.Cliente != null)
                Cliente = new ClienteBoxBO(e.Cliente);
            if (e.PAIS != null)
                PAIS = new PAISBO(e.PAIS);
            if (e.TipoEnvio != null)
                TipoEnvio = new TipoEnvioBO(e.TipoEnvio);
            if (e.GuiaAereaMadre != null)
                GuiaAereaMadre = new GuiaAereaMadreBO(e.GuiaAereaMadre);
            foreach (EnvioDetalle ed in e.Detalle)
                Detalle.Add(new EnvioDetalleBO(ed));
            foreach (DiscrepanciaEnvio de in e.Discrepancias)
                Discrepancias.Add(new DiscrepanciaEnvioBO(de));
            foreach (ServicioEnvio se in e.Servicios)
                Servicios.Add(new ServicioEnvioBO(se));
        }
        #endregion

        #region properties

        /// <summary>
        /// Assigned by the database on insert, so it reads 0 until the first Save.
        /// </summary>
        [PrimaryKey]
        public int IdEnvio
        {
            get { return _idEnvio; }
            set { _idEnvio = value; }
        }

        /// <summary>
        /// Writes the client's key into this table's ID column. Unlike the lists, this reference is
        /// not cascaded, so the client must already be saved.
        /// </summary>
        [BelongsTo("ID")]
        public ClienteBoxBO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [BelongsTo("PAI_ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        /// <summary>
        /// TipoEnvio and GuiaAereaMadre may stay null; both copy directions skip null references.
        /// </summary>
        [BelongsTo("IdTipoEnvio")]
        public TipoEnvioBO TipoEnvio
        {
            get { return _tipoEnvio; }
            set { _tipoEnvio = value; }
        }

        [BelongsTo("IdguaAereaMadre")]
        public GuiaAereaMadreBO GuiaAereaMadre
        {
            get { return _guiaAereaMadre; }
            set { _guiaAereaMadre = value; }
        }

        [Property]
        public string DescripcionProducto
        {
            get { return _descripcionProducto; }
            set { _descripcionProducto = value; }
        }

        [Property]
        public string Origen
        {
            get { return _origen; }
            set { _origen = value; }
        }

        [Property]
        public string Carrier
        {
            get { return _carrier; }
            set { _carrier = value; }
        }

        [Property]
        public decimal ValorDeclarado
        {
            get { return _valorDeclarado; }
            set { _valorDeclarado = value; }
        }

        [Property]
        public int Piezas
        {
            get { return _piezas; }
            set { _piezas = value; }
        }

        [Property]
        public decimal PesoNeto
        {
            get { return _pesoNeto; }
            set { _pesoNeto = value; }
        }

        [Property]
        public decimal PesoVolumetrico
        {
            get { return _pesoVolumetrico; }
            set { _pesoVolumetrico = value; }
        }

        /// <summary>
        /// Stored as given; nothing here derives it from PesoNeto and PesoVolumetrico. Program sets
        /// only this one, to 4.5.
        /// </summary>
        [Property]
        public decimal PesoTotal
        {
            get { return _pesoTotal; }
            set { _pesoTotal = value; }
        }

        [Property]
        public string GuiaAereahija
        {
            get { return _guiaAereahija; }
            set { _guiaAereahija = value; }
        }

        /// <summary>
        /// Nullable, so a shipment with no arrival date keeps null through both copies.
        /// </summary>
        [Property]
        public DateTime? FechaArribo
        {
            get { return _fechaArribo; }
            set { _fechaArribo = value; }
        }

        /// <summary>
        /// Inverse: each child must have its shipment set for the link to be written.
        /// </summary>
        [HasMany(typeof(EnvioDetalleBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All)]
        public IList Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [HasMany(typeof(DiscrepanciaEnvioBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All)]
        public IList Discrepancias
        {
            get { return _discrepancias; }
            set { _discrepancias = value; }
        }

        [HasMany(typeof(ServicioEnvioBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All)]
        public IList Servicios
        {
            get { return _servicios; }
            set { _servicios = value; }
        }

        #endregion properties

        /// <summary>
        /// Children call back with false, so a child's copy of its shipment carries no lists.
        /// </summary>
        public Envio ToEnvio(bool includeCollections)
        {
            // Builds a fresh Envio on each call, so edits to the result never reach this record
            // unless copied back and saved.
            Envio e = new Envio();
            e.IdEnvio = IdEnvio;
            e.DescripcionProducto = DescripcionProducto;
            e.Origen = Origen;
            e.Carrier = Carrier;
            e.ValorDeclarado = ValorDeclarado;
            e.Piezas = Piezas;
            e.PesoNeto = PesoNeto;
            e.PesoVolumetrico = PesoVolumetrico;
            e.PesoTotal = PesoTotal;
            e.GuiaAereahija = GuiaAereahija;
            e.FechaArribo = FechaArribo;
            if (Cliente != null)
                e.Cliente = Cliente.ToClienteBox();
            if (PAIS != null)
                e.PAIS = PAIS.ToPAIS();
            if (TipoEnvio != null)
                e.TipoEnvio = TipoEnvio.ToTipoEnvio();
            if (GuiaAereaMadre != null)
                e.GuiaAereaMadre = GuiaAereaMadre.ToGuiaAereaMadre();
            // With false, the lists stay empty, not null, from Envio's initializers. Passing true
            // from a child would recurse between shipment and child without end.
            if (includeCollections)
            {
                // The foreach casts each item to EnvioDetalleBO, so any other object in Detalle
                // throws InvalidCastException here. The loops below have the same rule.
                foreach (EnvioDetalleBO ed in Detalle)
                    e.Detalle.Add(ed.ToEnvioDetalle());
                foreach (DiscrepanciaEnvioBO de in Discrepancias)
                    e.Discrepancias.Add(de.ToDiscrepanciaEnvio());
                foreach (ServicioEnvioBO se in Servicios)
                    e.Servicios.Add(se.ToServicioEnvio());
            }
            return e;
        }
    }
}
