/*
 * A named profile with an Estado flag; Usuario refers to one through its IdPerfil property.
 */
using System.Collections.Generic;

namespace TransportObjects
{
    public class PerfilCliente
    {
        public int IdPerfil { get; set; }
        public string Nombre { get; set; }
        public bool Estado { get; set; }
    }

    public class PerfilClienteCollection : List<PerfilCliente>
    {
    }
}
