/// <summary>
/// Summary description for PerfilClienteBO
/// </summary>
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using TransportObjects;

namespace DataAccess
{
    /// <summary>
    /// ActiveRecord mapping of the PerfilCliente table: a key, a name and a boolean state.
    /// </summary>
    [ActiveRecord("PerfilCliente")]
    public class PerfilClienteBO : ActiveRecordBase<PerfilClienteBO>
    {
        public PerfilClienteBO()
        {
        }

        /// <summary>
        /// Copies all three values, the key included, from the transport object.
        /// </summary>
        public PerfilClienteBO(TransportObjects.PerfilCliente pc)
        {
            this.IdPerfil = pc.IdPerfil;
            this.Nombre = pc.Nombre;
            this.Estado = pc.Estado;
        }

        private int _idPerfil;
        [PrimaryKey]
        public int IdPerfil
        {
            get { return _idPerfil; }
            set { _idPerfil = value; }
        }

        /// <summary>
        /// Defaults to an empty string, so a new profile never has a null name until one is
        /// assigned.
        /// </summary>
        private string _nombre = string.Empty;
        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private bool _estado;
        [Property]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Inverse of the copying constructor: the same three values go into a new transport
        /// object.
        /// </summary>
        public TransportObjects.PerfilCliente ToPerfilCliente()
        {
            TransportObjects.PerfilCliente pc = new TransportObjects.PerfilCliente();

            pc.IdPerfil = this.IdPerfil;
            pc.Nombre = this.Nombre;
            pc.Estado = this.Estado;

            return pc;
        }
        public static TransportObjects.PerfilClienteCollection ToPerfilClienteCollection(PerfilClienteBO[] collection)
        {
            TransportObjects.PerfilClienteCollection resp = new TransportObjects.PerfilClienteCollection();
            // Unlike the other array converters in these entities, this loop does not check for a
            // null array first; elements are converted in input order.
            foreach (PerfilClienteBO item in collection)
            {
                resp.Add(item.ToPerfilCliente());
            }
            return resp;
        }
    }
}
