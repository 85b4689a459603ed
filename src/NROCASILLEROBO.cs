/// <summary>
/// Summary description for NROCASILLEROBO
/// </summary>
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;

namespace DataAccess
{
    /// <summary>
    /// ActiveRecord mapping of the NROCASILLERO table with a primary key, a number and an initial;
    /// it has no conversion methods and only the implicit parameterless constructor.
    /// </summary>
    [ActiveRecord("NROCASILLERO")]

    public class NROCASILLEROBO : ActiveRecordBase<NROCASILLEROBO>
    {
        private int _NROCASILLERO_ID;
        private int _numero;
        /// <summary>
        /// Has no initializer, so INICIAL is null until it is set or loaded.
        /// </summary>
        private string _INICIAL;

        [PrimaryKey]
        public int NROCASILLERO_ID
        {
            get { return _NROCASILLERO_ID; }
            set { _NROCASILLERO_ID = value; }
        }
        [Property]
        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        [Property]
        public string INICIAL
        {
            get { return _INICIAL; }
            set { _INICIAL = value; }
        }
    }
}
