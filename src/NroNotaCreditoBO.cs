/*
 * Maps the NroNotaCredito table to an ActiveRecord entity with a key, a number and a link to a
 * country entity.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Castle.ActiveRecord;


namespace DataAccess
{
    /// <summary>
    /// Summary description for NroNotaCreditoBO
    /// </summary>
     [ActiveRecord("NroNotaCredito")]
     public class NroNotaCreditoBO : ActiveRecordBase<NroNotaCreditoBO>  
    {
        private int _idNroNotaCredito;
        private int _numero;
        private PAISBO _PAIS;



        [PrimaryKey]
        public int IdNroNotaCredito
        {
            get { return _idNroNotaCredito; }
            set { _idNroNotaCredito = value; }
        }

        [Property]
        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }


        /// <summary>
        /// The country is loaded through the column named ID on this table, and not through the
        /// table's own primary key IdNroNotaCredito.
        /// </summary>
        [BelongsTo("ID")]
        public PAISBO PAIS
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }


    }
}
