/*
 * Holds a user's login, Password, name, Estado flag, email, secret question and answer, profile
 * and PAIS, all stored as given.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class Usuario
    {
        public int IdUsuario { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
        /// <summary>
        /// Holds the whole PerfilCliente object despite the Id name.
        /// </summary>
        public PerfilCliente IdPerfil { get; set; }
        public string Email { get; set; }
        public string PreguntaSecreta { get; set; }
        public string Respuesta { get; set; }
        public PAIS PAIS { get; set; }
    }

    public class UsuarioCollection : List<Usuario>
    {
    }
}
