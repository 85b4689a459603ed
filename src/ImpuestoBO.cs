/*
 * Maps the Impuesto table, a named tax with a percentage, an on/off flag and an optional country,
 * and converts it both ways with the Impuesto transport object. The country link sits in the
 * PAI_ID column and is converted with PAISBO's constructor and ToPAIS. The static helpers apply
 * ToImpuesto to each element of an array.
 */
using Castle.ActiveRecord;
using TransportObjects;
using System.Collections.Generic;
namespace DataAccess
{
    [ActiveRecord("Impuesto")]
    public class ImpuestoBO : ActiveRecordBase<ImpuestoBO>
    {

        private int _idImpuesto;
        private string _nombre = string.Empty;
        /// <summary>
        /// Stored and copied unchanged; nothing here checks its range, so its scale is whatever
        /// callers write.
        /// </summary>
        private decimal _porcentajeImpuesto;
        private bool _estado;
        private PAISBO _PAIS;

        public ImpuestoBO() { }

        public ImpuestoBO(Impuesto i)
        {
            IdImpuesto = i.IdImpuesto;
            PorcentajeImpuesto = i.PorcentajeImpuesto;
            Nombre = i.Nombre;
            Estado = i.Estado;
            // A tax with no country keeps PAIS null; otherwise a new PAISBO is built from the
            // transport country.
            if (i.PAIS != null)
            {
                PAIS = new PAISBO(i.PAIS);
            }

        }

        #region Propiedades
        [PrimaryKey]
        public int IdImpuesto
        {
            get { return _idImpuesto; }
            set { _idImpuesto = value; }
        }

        /// <summary>
        /// The foreign key to the country row is stored in PAI_ID.
        /// </summary>
        [BelongsTo("PAI_ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [Property]
        public decimal PorcentajeImpuesto
        {
            get { return _porcentajeImpuesto; }
            set { _porcentajeImpuesto = value; }
        }
        [Property]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        #endregion
        public Impuesto ToImpuesto()
        {
            Impuesto i = new Impuesto();
            i.IdImpuesto = IdImpuesto;
            i.PorcentajeImpuesto = PorcentajeImpuesto;
            i.Nombre = Nombre;
            i.Estado = Estado;
            // As in the constructor, a tax row with no country leaves PAIS null.
            if (PAIS != null)
            {
                i.PAIS = PAIS.ToPAIS();
            }
            return i;
        }

        /// <summary>
        /// Returns an empty array for null input; each element goes through ToImpuesto.
        /// </summary>
        public static Impuesto[] ToImpuestoArray(ImpuestoBO[] array)
        {
            List<Impuesto> colection = new List<Impuesto>();
            if (array != null)
            {
                foreach (ImpuestoBO it in array)
                {
                    colection.Add(it.ToImpuesto());
                }
            }
            return colection.ToArray();
        }

        /// <summary>
        /// A null array yields an empty collection, matching ToImpuestoArray.
        /// </summary>
        public static ImpuestoCollection ToImpuestoCollection(ImpuestoBO[] array)
        {
            ImpuestoCollection colection = new ImpuestoCollection();
            if (array != null)
            {
                foreach (ImpuestoBO it in array)
                {
                    colection.Add(it.ToImpuesto());
                }
            }
            return colection;
        }
    }

}
