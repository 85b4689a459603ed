/*
 * Maps the InfoEnvioDetalle table, one measured piece of an InfoEnvio with weight, length, width,
 * height, piece number and volumetric weight, and converts it both ways with the InfoEnvioDetalle
 * transport object. The parent link goes through IdInfoEnvio. Converting to the transport object
 * brings the parent along without its child lists. ToInfoEnvioArray returns InfoEnvioDetalle items
 * built the same way.
 */
using Castle.ActiveRecord;
using TransportObjects;
namespace DataAccess
{
    using System.Collections.Generic;


    [ActiveRecord("InfoEnvioDetalle")]
    public class InfoEnvioDetalleBO : ActiveRecordBase<InfoEnvioDetalleBO>
    {
        #region fields

        private int _idInfoDetalle;
        private InfoEnvioBO _infoEnvio;
        private decimal _peso;
        private decimal _largo;
        private decimal _ancho;
        private decimal _alto;
        /// <summary>
        /// NumPieza is copied unchanged; nothing here checks that it is unique within a parent.
        /// </summary>
        private int _numPieza;
        /// <summary>
        /// Stored in its own column and copied as given; nothing here derives it from Largo, Ancho
        /// and Alto.
        /// </summary>
        private decimal _pesoVolumetrico;
        #endregion fields

        #region constructors

        public InfoEnvioDetalleBO() { }

        public InfoEnvioDetalleBO(InfoEnvioDetalle ied)
        {
            IdInfoDetalle = ied.IdInfoDetalle;
            Peso = ied.Peso;
            Alto = ied.Alto;
            Ancho = ied.Ancho;
            Largo = ied.Largo;
            NumPieza = ied.NumPieza;
            PesoVolumetrico = ied.PesoVolumetrico;
            // Wrapping the parent runs the full InfoEnvioBO constructor, which also rebuilds the
            // parent's discrepancy and service lists; a detail with no parent keeps InfoEnvio
            // null.
            if (ied.InfoEnvio != null)
            {
                InfoEnvio = new InfoEnvioBO(ied.InfoEnvio);
            }
        }
        #endregion

        #region properties

        /// <summary>
        /// Many-to-one to the parent through IdInfoEnvio. This side holds the key for the parent's
        /// inverse Detalle list, so it must be set for the detail to stay linked when saved.
        /// </summary>
        [BelongsTo("IdInfoEnvio")]
        public InfoEnvioBO InfoEnvio
        {
            get { return _infoEnvio; }
            set { _infoEnvio = value; }
        }

        [Property]
        public decimal Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }
        [PrimaryKey]
        public int IdInfoDetalle
        {
            get { return _idInfoDetalle; }
            set { _idInfoDetalle = value; }
        }

        #endregion properties

        public InfoEnvioDetalle ToInfoEnvioDetalle()
        {
            InfoEnvioDetalle ied = new InfoEnvioDetalle();
            ied.IdInfoDetalle = IdInfoDetalle;
            ied.Peso = Peso;
            ied.Alto = Alto;
            ied.Ancho = Ancho;
            ied.Largo = Largo;
            ied.NumPieza = NumPieza;
            // Parent converted without collections so it does not loop back into this detail. A
            // detail with no parent leaves InfoEnvio null.
            if (InfoEnvio != null)
            {
                ied.InfoEnvio = InfoEnvio.ToInfoEnvio(false);
            }
            ied.PesoVolumetrico = PesoVolumetrico;
            return ied;
        }

        /// <summary>
        /// A null array gives an empty array; each element is converted with its parent but without
        /// the parent's lists.
        /// </summary>
        public static InfoEnvioDetalle[] ToInfoEnvioArray(InfoEnvioDetalleBO[] array)
        {
            List<InfoEnvioDetalle> colection = new List<InfoEnvioDetalle>();
            if (array != null)
            {
                foreach (InfoEnvioDetalleBO it in array)
                {
                    colection.Add(it.ToInfoEnvioDetalle());
                }
            }
            return colection.ToArray();
        }

        [Property]
        public decimal Largo
        {
            get { return _largo; }
            set { _largo = value; }
        }
        [Property]
        public decimal Ancho
        {
            get { return _ancho; }
            set { _ancho = value; }
        }
        [Property]
        public decimal Alto
        {
            get { return _alto; }
            set { _alto = value; }
        }
        [Property]
        public int NumPieza
        {
            get { return _numPieza; }
            set { _numPieza = value; }
        }

        [Property]
        public decimal PesoVolumetrico
        {
            get { return _pesoVolumetrico; }
            set { _pesoVolumetrico = value; }
        }

    }
}
