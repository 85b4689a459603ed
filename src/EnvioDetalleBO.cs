/*
 * Maps the EnvioDetalle table to an ActiveRecord entity holding one package of a shipment: its
 * dimensions, weights, piece cost and number. The entity belongs to a parent EnvioBO and also
 * links to PesoBO and MedidaBO. The copying constructor and ToEnvioDetalle convert to and from
 * TransportObjects.EnvioDetalle, carrying the parent shipment but not the weight or measure links.
 * ToEnvioDetalleArray applies that conversion to a whole array.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;

namespace DataAccess
{
    [ActiveRecord("EnvioDetalle")]
    public class EnvioDetalleBO : ActiveRecordBase<EnvioDetalleBO>
    {
        public EnvioDetalleBO()
        {
        }

        /// <summary>
        /// Copies the ten scalar values and the key; IdPeso and IdMedida are not taken from the
        /// transport object and stay null.
        /// </summary>
        public EnvioDetalleBO(TransportObjects.EnvioDetalle ed)
        {
            this.Alto = ed.Alto;
            this.Ancho = ed.Ancho;
            this.Largo = ed.Largo;
            this.PesoBruto = ed.PesoBruto;
            this.PesoNeto = ed.PesoNeto;
            this.PesoReal = ed.PesoReal;
            this.PesoVolumetrico = ed.PesoVolumetrico;
            this.CostoPieza = ed.CostoPieza;
            this.IdEnvioDetalle = ed.IdEnvioDetalle;
            this.NumPieza = ed.NumPieza;
            
            // The parent is rebuilt as a new EnvioBO only when the transport object has one, so a
            // detail without a shipment keeps IdEnvio null.
            if (ed.IdEnvio != null)
            {
                this.IdEnvio = new EnvioBO(ed.IdEnvio);
            }
        }



        private EnvioBO _envio;
        /// <summary>
        /// Despite the Id prefix, this property holds the parent EnvioBO entity; the IdEnvio column
        /// is the foreign key behind it.
        /// </summary>
        [BelongsTo("IdEnvio")]
        public EnvioBO IdEnvio
        {
            get { return _envio; }
            set { _envio = value; }
        }

        private decimal _alto;
        [Property]
        public decimal Alto
        {
            get { return _alto; }
            set { _alto = value; }
        }


        private decimal _ancho;
        [Property]
        public decimal Ancho
        {
            get { return _ancho; }
            set { _ancho = value; }
        }


        private decimal _largo;
        [Property]
        public decimal Largo
        {
            get { return _largo; }
            set { _largo = value; }
        }

        private decimal _pesoBruto;
        [Property]
        public decimal PesoBruto
        {
            get { return _pesoBruto; }
            set { _pesoBruto = value; }
        }


        private decimal _pesoNeto;
        [Property]
        public decimal PesoNeto
        {
            get { return _pesoNeto; }
            set { _pesoNeto = value; }
        }


        private decimal _pesoReal;
        [Property]
        public decimal PesoReal
        {
            get { return _pesoReal; }
            set { _pesoReal = value; }
        }


        private decimal _pesoVolumetrico;
        [Property]
        public decimal PesoVolumetrico
        {
            get { return _pesoVolumetrico; }
            set { _pesoVolumetrico = value; }
        }


        private decimal _costoPieza;
        [Property]
        public decimal CostoPieza
        {
            get { return _costoPieza; }
            set { _costoPieza = value; }
        }

        private int _numPieza;
        [Property]
        public int NumPieza
        {
            get { return _numPieza; }
            set { _numPieza = value; }
        }


        /// <summary>
        /// Mapped through the IdPeso column but not carried by either conversion, so a transport
        /// object never sees this link.
        /// </summary>
        private PesoBO _peso;
        [BelongsTo("IdPeso")]
        public PesoBO IdPeso
        {
            get { return _peso; }
            set { _peso = value; }
        }

        private MedidaBO _medida;
        /// <summary>
        /// Mapped through the IdMedida column; like IdPeso, neither conversion carries it.
        /// </summary>
        [BelongsTo("IdMedida")]
        public MedidaBO IdMedida
        {
            get { return _medida; }
            set { _medida = value; }
        }


        private int _idEnvioDetalle;
        [PrimaryKey]
        public int IdEnvioDetalle
        {
            get { return _idEnvioDetalle; }
            set { _idEnvioDetalle = value; }
        }

        /// <summary>
        /// Copies the scalar values and key into a new transport object; the weight and measure
        /// links are left out.
        /// </summary>
        public TransportObjects.EnvioDetalle ToEnvioDetalle()
        {
            TransportObjects.EnvioDetalle a = new TransportObjects.EnvioDetalle();
            a.Alto = this.Alto;
            a.Ancho = this.Ancho;
            a.Largo = this.Largo;
            a.PesoBruto = this.PesoBruto;
            a.PesoNeto = this.PesoNeto;
            a.PesoReal = this.PesoReal;
            a.PesoVolumetrico = this.PesoVolumetrico;
            a.CostoPieza = this.CostoPieza;
            a.IdEnvioDetalle = this.IdEnvioDetalle;
            a.NumPieza = this.NumPieza;
            // A detail with no parent shipment leaves IdEnvio null. The false argument is passed
            // straight to ToEnvio.
            if (IdEnvio != null)
            {
                a.IdEnvio = IdEnvio.ToEnvio(false);
            }
            return a;
        }

        public static TransportObjects.EnvioDetalle[] ToEnvioDetalleArray(EnvioDetalleBO[] array)
        {
            List<TransportObjects.EnvioDetalle> c = new List<TransportObjects.EnvioDetalle>();
            // A null array gives an empty array; otherwise the output keeps the input order, one
            // transport object per entity.
            if (array != null)
            {
                foreach (EnvioDetalleBO item in array)
                {
                    c.Add(item.ToEnvioDetalle());
                }
            }
            return c.ToArray();
        }
    }
}
