/*
 * Maps one row of the RangoTarifas table through Castle ActiveRecord and converts it to and from
 * the RangoTarifas transport object. Each row holds a lower bound, an upper bound and an
 * Incremento. The constructor and ToRangoTarifas copy the same four fields, so a round trip gives
 * back equal values. No method here reads or compares the bounds.
 */
using System.Security.Cryptography;
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DataAccess;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("RangoTarifas")]
    public class RangoTarifasBO : ActiveRecordBase<RangoTarifasBO>
    {

        private int _idRangoTarifas;
        private decimal _rangoDesde;
        private decimal _rangoHasta;
        private decimal _incremento;

        public RangoTarifasBO()
        { }

        /// <summary>
        /// Copies the transport object's four fields as given, id included; no bound is checked or
        /// adjusted.
        /// </summary>
        public RangoTarifasBO(RangoTarifas rt)
        {
            this.IdRangoTarifas = rt.IdRangoTarifas;
            this.RangoDesde = rt.RangoDesde;
            this.RangoHasta = rt.RangoHasta;
            this.Incremento = rt.Incremento;
        }

        [PrimaryKey]
        public int IdRangoTarifas
        {
            get { return _idRangoTarifas; }
            set { _idRangoTarifas = value; }
        }

        [Property]
        public decimal RangoDesde
        {
            get { return _rangoDesde; }
            set { _rangoDesde = value; }
        }

        [Property]
        public decimal RangoHasta
        {
            get { return _rangoHasta; }
            set { _rangoHasta = value; }
        }

        [Property]
        public decimal Incremento
        {
            get { return _incremento; }
            set { _incremento = value; }
        }
        /// <summary>
        /// Builds a new transport object on each call, so changes to it do not reach this instance.
        /// </summary>
        public RangoTarifas ToRangoTarifas()
        {
            RangoTarifas rt = new RangoTarifas();

            rt.IdRangoTarifas = this.IdRangoTarifas;
            rt.RangoDesde = this.RangoDesde;
            rt.RangoHasta = this.RangoHasta;
            rt.Incremento = this.Incremento;

            return rt;

        }
    }
}
