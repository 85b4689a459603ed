/*
 * Maps rows of the Usuario table through Castle ActiveRecord and converts them to and from the
 * Usuario transport object. The constructor that takes a Usuario fills the mapped properties from
 * it. ToUsuario builds a transport object back from them, and ToUsuarioCollection and the implicit
 * operator both go through ToUsuario. Profile and country are held as related records, not as raw
 * ids.
 */
using System;
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("Usuario")]
    public class UsuarioBO : Castle.ActiveRecord.ActiveRecordBase<UsuarioBO>
    {
        private int _idUsuario;
        
        private string _loginName = String.Empty;
        private string _password = String.Empty;
        private string _nombre = String.Empty;
        private bool _estado;
        private PerfilClienteBO _perfil;

        private string _email = String.Empty;
        private string _preguntaSecreta = String.Empty;
        private string _respuesta = String.Empty;

        private PAISBO _PAIS;



        public UsuarioBO()
        {

        }

        /// <summary>
        /// Copies each field of the transport object. A null PAIS is skipped, so the ID property
        /// stays null instead of holding an empty country record.
        /// </summary>
        public UsuarioBO(Usuario u)
        {
            IdUsuario = u.IdUsuario;
            LoginName = u.LoginName;
            Password = u.Password;
            Nombre = u.Nombre;
            Estado = u.Estado;
            IdPerfil = new PerfilClienteBO(u.IdPerfil);
            Email = u.Email;
            Respuesta = u.Respuesta;
            PreguntaSecreta = u.PreguntaSecreta;
            if(u.PAIS != null)
                ID = new PAISBO(u.PAIS);
        }

        [PrimaryKey]
        public int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        [Property]
        public string LoginName
        {
            get { return _loginName; }
            set { _loginName = value; }
        }

        [Property]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [Property]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [Property]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Many-to-one link stored in column IdPerfil. ToUsuario dereferences it, so it must be set
        /// before conversion.
        /// </summary>
        [BelongsTo("IdPerfil")]
        public PerfilClienteBO IdPerfil
        {
            get { return _perfil; }
            set { _perfil = value; }
        }

        /// <summary>
        /// Country link stored in column ID. It may be null, and ToUsuario treats null as the
        /// catch-all country.
        /// </summary>
        [BelongsTo("ID")]
        public PAISBO ID
        {
            get { return _PAIS; }
            set { _PAIS = value; }
        }

        [Property]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        [Property]
        public string PreguntaSecreta
        {
            get { return _preguntaSecreta; }
            set { _preguntaSecreta = value; }
        }

        
        [Property]
        public string Respuesta
        {
            get { return _respuesta; }
            set { _respuesta = value; }
        }
        
        /// <summary>
        /// Builds a new Usuario by copying the fields one to one. The profile and country are
        /// converted through their own record types.
        /// </summary>
        public Usuario ToUsuario()
        {
            Usuario usuarioTO = new Usuario();
            usuarioTO.IdUsuario = IdUsuario;
            usuarioTO.LoginName = LoginName;
            usuarioTO.Password = Password;
            usuarioTO.Nombre = Nombre;
            usuarioTO.Estado = Estado;
            usuarioTO.IdPerfil = IdPerfil.ToPerfilCliente();
            usuarioTO.PreguntaSecreta = PreguntaSecreta;
            usuarioTO.Respuesta = Respuesta;
            usuarioTO.Email = Email;

            if (this.ID == null)
            {
                PAIS paisEmpty = new PAIS();
                paisEmpty.NOMBRE = "Todos";
                paisEmpty.ID = 0;
                usuarioTO.PAIS = paisEmpty;
            }
            else
            {
                usuarioTO.PAIS = this.ID.ToPAIS();
            }

            return usuarioTO;
        } //ToUsuario

        /// <summary>
        /// Converts each element in array order; the array itself must not be null.
        /// </summary>
        public static UsuarioCollection ToUsuarioCollection(UsuarioBO[] array)
        {
            UsuarioCollection usuarioCollection = new UsuarioCollection();

            foreach (UsuarioBO usuarioBO in array)
            {
                usuarioCollection.Add(usuarioBO.ToUsuario());                
            }

            return usuarioCollection;
        } //ToUsuarioCollection

        /// <summary>
        /// Lets a UsuarioBO be assigned where a Usuario is expected; a null record yields null
        /// instead of throwing.
        /// </summary>
        public static implicit operator Usuario(UsuarioBO usuario)
        {
            if (usuario == null)
                return null;

            return usuario.ToUsuario();
        }



    } //Class : UsuarioBO



} //Namespace : DataAccess
