/*
 * Maps the InfoEnvio table, a shipment record with a client, a shipment type and three child
 * lists, and converts it both ways with the InfoEnvio transport object. The constructor copies the
 * scalar fields, wraps the client and type, and rebuilds the discrepancy and service lists.
 * ToInfoEnvio(bool) copies the data back and fills the three child lists only when asked, so child
 * records can convert their parent without walking back into these lists. ToInfoEnvioArray uses
 * the full conversion.
 */
using System.Collections;
using System.Collections.Generic;
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{
    [ActiveRecord("InfoEnvio")]
    public class InfoEnvioBO : ActiveRecordBase<InfoEnvioBO>
    {
        #region fields
        private int _idInfoEnvio;
        private ClienteBoxBO _cliente;
        private string _numeroReferencia = string.Empty;
        private int _piezas;
        private TipoEnvioBO _tipoEnvio;
        /// <summary>
        /// The three lists start empty, so the constructor and ToInfoEnvio can add to them or loop
        /// over them on a new instance without null checks.
        /// </summary>
        private IList _detalle = new ArrayList();
        private IList _discrepancias = new ArrayList();
        private IList _servicios = new ArrayList();
        private bool _completo;
        private decimal _pesoVolumetrico;
        #endregion fields

        #region constructors

        public InfoEnvioBO() { }

        public InfoEnvioBO(InfoEnvio ie)
        {
            NumeroReferencia = ie.NumeroReferencia;
            Piezas = ie.Piezas;
            IdInfoEnvio = ie.IdInfoEnvio;
            // PesoVolumetrico is copied as stored; this class does not compute it from the
            // details.
            PesoVolumetrico = ie.PesoVolumetrico;
            Completo = ie.Completo;
            if (ie.Cliente != null)
            {
                Cliente = new ClienteBoxBO(ie.Cliente);
            }
            if (ie.TipoEnvio != null)
            {
                TipoEnvio = new TipoEnvioBO(ie.TipoEnvio);
            }
            // Each discrepancy and service transport item becomes a new child entity in the
            // matching list.
            foreach (DiscrepanciaInfoEnvio de in ie.Discrepancias)
            {
                Discrepancias.Add(new DiscrepanciaInfoEnvioBO(de));
            }
            foreach (ServicioInfoEnvio sie in ie.Servicios)
            {
                Servicios.Add(new ServicioInfoEnvioBO(sie));
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// The client link is stored in the ID column.
        /// </summary>
        [BelongsTo("ID")]
        public ClienteBoxBO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        [Property]
        public string NumeroReferencia
        {
            get { return _numeroReferencia; }
            set { _numeroReferencia = value; }
        }

        [Property]
        public int Piezas
        {
            get { return _piezas; }
            set { _piezas = value; }
        }

        [BelongsTo("IdTipoEnvio")]
        public TipoEnvioBO TipoEnvio
        {
            get { return _tipoEnvio; }
            set { _tipoEnvio = value; }
        }

        /// <summary>
        /// Inverse means the child rows hold the foreign key, so each child's own parent reference
        /// decides the link when saved; Cascade All saves and deletes the children together with
        /// this record.
        /// </summary>
        [HasMany(typeof(InfoEnvioDetalleBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All)]
        public IList Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [HasMany(typeof(DiscrepanciaInfoEnvioBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All)]
        public IList Discrepancias
        {
            get { return _discrepancias; }
            set { _discrepancias = value; }
        }
        [HasMany(typeof(ServicioInfoEnvioBO), Inverse = true, Cascade = ManyRelationCascadeEnum.All)]
        public IList Servicios
        {
            get { return _servicios; }
            set { _servicios = value; }
        }

        [Property]
        public bool Completo
        {
            get { return _completo; }
            set { _completo = value; }
        }

        [Property]
        public decimal PesoVolumetrico
        {
            get { return _pesoVolumetrico; }
            set { _pesoVolumetrico = value; }
        }
        [PrimaryKey]
        public int IdInfoEnvio
        {
            get { return _idInfoEnvio; }
            set { _idInfoEnvio = value; }
        }

        #endregion properties

        /// <summary>
        /// Full conversion, including all three child lists.
        /// </summary>
        public InfoEnvio ToInfoEnvio()
        {
            return ToInfoEnvio(true);
        }

        public InfoEnvio ToInfoEnvio(bool includeCollections)
        {
            InfoEnvio ie = new InfoEnvio();
            ie.NumeroReferencia = NumeroReferencia;
            ie.Piezas = Piezas;
            ie.IdInfoEnvio = IdInfoEnvio;
            ie.Completo = Completo;
            ie.PesoVolumetrico = PesoVolumetrico;
            // Cliente and TipoEnvio are optional, as in the constructor.
            if (Cliente != null)
            {
                ie.Cliente = Cliente.ToClienteBox();
            }
            if (TipoEnvio != null)
            {
                ie.TipoEnvio = TipoEnvio.ToTipoEnvio();
            }
            // InfoEnvioDetalleBO.ToInfoEnvioDetalle calls this with false for its parent. If the
            // lists were converted there too, each detail would convert its parent, which would
            // convert its details again, without end.
            if (includeCollections)
            {
                foreach (DiscrepanciaInfoEnvioBO dbo in Discrepancias)
                    ie.Discrepancias.Add(dbo.ToDiscrepanciaInfoEnvio());
                foreach (ServicioInfoEnvioBO sie in Servicios)
                    ie.Servicios.Add(sie.ToServicioEnvio());
                foreach (InfoEnvioDetalleBO it in Detalle)
                    ie.Detalle.Add(it.ToInfoEnvioDetalle());
            }
            return ie;
        }

        /// <summary>
        /// Every element gets the full conversion with its child lists; a null array gives an empty
        /// array.
        /// </summary>
        public static InfoEnvio[] ToInfoEnvioArray(InfoEnvioBO[] array)
        {
            List<InfoEnvio> colection = new List<InfoEnvio>();
            if (array != null)
            {
                foreach (InfoEnvioBO it in array)
                {
                    colection.Add(it.ToInfoEnvio());
                }
            }
            return colection.ToArray();
        }
    }
}
