/*
 * Maps rows of the DiscrepanciaInfoEnvio table through Castle ActiveRecord. Each row links a
 * Discrepancia to an InfoEnvio and carries a comment, a boolean Estado and an approving user. Both
 * conversions are partial: the constructor and ToDiscrepanciaInfoEnvio each carry only some of the
 * related objects. ToDiscrepanciaInfoEnvioArray maps an array element by element.
 */
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("DiscrepanciaInfoEnvio")]
    public class DiscrepanciaInfoEnvioBO : ActiveRecordBase<DiscrepanciaInfoEnvioBO>
    {

        #region Variables Privadas

        private string _comentario = string.Empty;

        private DiscrepanciaBO _discrepancia;

        /// <summary>
        /// Estado is a bool here, false by default, unlike the string state of DiscrepanciaEnvioBO.
        /// </summary>
        private bool _estado;

        private InfoEnvioBO _envio;

        private int _idDiscrepanciaEnvio;

        private UsuarioBO _usuarioAprobador;

        #endregion

        #region Constructors

        public DiscrepanciaInfoEnvioBO()
        {
        }
        /// <summary>
        /// UsuarioAprobador is not read from the transport object, so a record built here has it
        /// null; Envio and Discrepancia are wrapped only when present.
        /// </summary>
        public DiscrepanciaInfoEnvioBO(DiscrepanciaInfoEnvio de)
        {
            this.IdDiscrepanciaEnvio = de.IdDiscrepanciaEnvio;
            this.Comentario = de.Comentario;
            this.Estado = de.Estado;

            if (de.Envio != null)
            {
                this.Envio = new InfoEnvioBO(de.Envio);
            }
            if (de.Discrepancia != null)
            {
                this.Discrepancia = new DiscrepanciaBO(de.Discrepancia);
            }
        }

        #endregion

        #region Propiedades

        [BelongsTo("IdDiscrepancia")]
        public DiscrepanciaBO Discrepancia
        {
            get { return _discrepancia; }
            set { _discrepancia = value; }
        }
        /// <summary>
        /// The related InfoEnvio is joined through the IdInfoEnvio column, the discrepancy through
        /// IdDiscrepancia and the user through IdUsuario.
        /// </summary>
        [BelongsTo("IdInfoEnvio")]
        public InfoEnvioBO Envio
        {
            get { return _envio; }
            set { _envio = value; }
        }
        [Property]
        public string Comentario
        {
            get { return _comentario; }
            set { _comentario = value; }
        }
        [Property]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        [BelongsTo("IdUsuario")]
        public UsuarioBO UsuarioAprobador
        {
            get { return _usuarioAprobador; }
            set { _usuarioAprobador = value; }
        }
        [PrimaryKey]
        public int IdDiscrepanciaEnvio
        {
            get { return _idDiscrepanciaEnvio; }
            set { _idDiscrepanciaEnvio = value; }
        }

        #endregion

        #region Convertidores

        /// <summary>
        /// Envio is not copied to the transport object. Discrepancia and UsuarioAprobador are
        /// converted only when set, so this method does not fail on a missing relation.
        /// </summary>
        public DiscrepanciaInfoEnvio ToDiscrepanciaInfoEnvio()
        {
            DiscrepanciaInfoEnvio de = new DiscrepanciaInfoEnvio();
            de.Comentario = this.Comentario;
            de.Estado = this.Estado;
            de.IdDiscrepanciaEnvio = this.IdDiscrepanciaEnvio;

            if (Discrepancia != null)
            {
                de.Discrepancia = Discrepancia.ToDiscrepancia();
            }
            if (UsuarioAprobador != null)
            {
                de.UsuarioAprobador = UsuarioAprobador.ToUsuario();
            }
            return de;
        }
        /// <summary>
        /// A null array returns an empty array; order is kept.
        /// </summary>
        public static DiscrepanciaInfoEnvio[] ToDiscrepanciaInfoEnvioArray(DiscrepanciaInfoEnvioBO[] arrayDiscrepanciaEnvio)
        {
            System.Collections.Generic.List<DiscrepanciaInfoEnvio> dcps = new System.Collections.Generic.List<DiscrepanciaInfoEnvio>();
            if (arrayDiscrepanciaEnvio != null)
            {
                foreach (DiscrepanciaInfoEnvioBO obj in arrayDiscrepanciaEnvio)
                {                    
                    dcps.Add(obj.ToDiscrepanciaInfoEnvio());                    
                }
            }
            return dcps.ToArray();
        }
        #endregion
    }
}
