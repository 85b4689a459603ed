/*
 * Maps rows of the DiscrepanciaEnvio table through Castle ActiveRecord. Each row links a
 * Discrepancia to an Envio and carries a text state, a comment, an optional approving user and an
 * optional approval date. The constructor and ToDiscrepanciaEnvio convert one record to and from
 * the DiscrepanciaEnvio transport object, wrapping or unwrapping each related object. Three static
 * helpers apply ToDiscrepanciaEnvio over an array: one builds an array, one a collection, and one
 * a collection holding only records whose state is Retenido.
 */
using System.Collections.Generic;
using System;
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("DiscrepanciaEnvio")]
    public class DiscrepanciaEnvioBO : ActiveRecordBase<DiscrepanciaEnvioBO>
    {

        #region Variables Privadas

        private string _comentario = string.Empty;

        private DiscrepanciaBO _discrepancia;

        /// <summary>
        /// Estado is a free string that starts as Aprovado. The constructor from a transport object
        /// overwrites it, so this default only holds for records built with the parameterless
        /// constructor.
        /// </summary>
        private string _estado = "Aprovado";

        private EnvioBO _envio;

        private int _idDiscrepanciaEnvio;

        private UsuarioBO _usuarioAprobador;
        
        /// <summary>
        /// Null means no approval date is stored; the nullable type lets the column hold NULL.
        /// </summary>
        private Nullable<DateTime> _fechaAprobacion = null;

        #endregion

        #region Constructors

        public DiscrepanciaEnvioBO()
        {
        }
        /// <summary>
        /// Each related object is wrapped only when present, so missing ones stay null on the
        /// record.
        /// </summary>
        public DiscrepanciaEnvioBO(DiscrepanciaEnvio de)
        {
            this.Comentario = de.Comentario;
            this.Estado = de.Estado;
            this.IdDiscrepanciaEnvio = de.IdDiscrepanciaEnvio;
            this.FechaAprobacion = de.FechaAprobacion;

            if (de.Discrepancia != null)
            {
                this.Discrepancia = new DiscrepanciaBO(de.Discrepancia);
            }
            if (de.Envio != null)
            {
                this.Envio = new EnvioBO(de.Envio);
            }
            if (de.UsuarioAprobador != null)
            {
                this.UsuarioAprobador = new UsuarioBO(de.UsuarioAprobador);
            }
        }

        #endregion

        #region Propiedades

        [Property] 
		public string Comentario {
			get {
				return _comentario;
			}
			set {
				_comentario = value;
			}
		}			
		[BelongsTo("IdDiscrepancia")] 
		public DiscrepanciaBO Discrepancia {
			get {
				return _discrepancia;
			}
			set {
				_discrepancia = value;
			}
		}			
		[Property] 
		public string Estado {
			get {
				return _estado;
			}
			set {
				_estado = value;
			}
		}			
		/// <summary>
		/// Joined through the IdEnvio column, as Discrepancia is joined through IdDiscrepancia.
		/// </summary>
		[BelongsTo("IdEnvio")] 
		public EnvioBO Envio {
			get {
				return _envio;
			}
			set {
				_envio = value;
			}
		}			
		[PrimaryKey] 
		public int IdDiscrepanciaEnvio {
			get {
				return _idDiscrepanciaEnvio;
			}
			set {
				_idDiscrepanciaEnvio = value;
			}
		}
        /// <summary>
        /// The approving user is linked through the IdUsuario column.
        /// </summary>
        [BelongsTo("IdUsuario")]
        public UsuarioBO UsuarioAprobador
        {
            get {
                return _usuarioAprobador;
            }
            set {
                _usuarioAprobador = value;
            }
        }
        [Property]
        public Nullable<DateTime> FechaAprobacion
        {
            get
            {
                return _fechaAprobacion;
            }
            set
            {
                _fechaAprobacion = value;
            }
        }

        #endregion

        #region Convertidores

        /// <summary>
        /// Discrepancia and Envio are converted without null checks and must be set. Only
        /// UsuarioAprobador is optional, and a null one leaves the transport field unset.
        /// </summary>
        public DiscrepanciaEnvio ToDiscrepanciaEnvio()
        {
            DiscrepanciaEnvio de = new DiscrepanciaEnvio();
            de.Comentario = this.Comentario;
            de.Estado = this.Estado;
            de.IdDiscrepanciaEnvio = this.IdDiscrepanciaEnvio;
            de.Discrepancia = Discrepancia.ToDiscrepancia();
            de.FechaAprobacion = this.FechaAprobacion;
            de.Envio = Envio.ToEnvio(false);

            if (UsuarioAprobador != null)
            {
                de.UsuarioAprobador = UsuarioAprobador.ToUsuario();
            }

            return de;
        }

        public static DiscrepanciaEnvio[] ToDiscrepanciaEnvioArray(DiscrepanciaEnvioBO[] array)
        {
            List<DiscrepanciaEnvio> dcps = new List<DiscrepanciaEnvio>();
            if (array != null)
            {
                foreach (DiscrepanciaEnvioBO debo in array)
                {
                    dcps.Add(debo.ToDiscrepanciaEnvio());
                }
            }
            return dcps.ToArray();
        }

        /// <summary>
        /// A null array gives an empty collection.
        /// </summary>
        public static DiscrepanciaEnvioCollection ToDiscrepanciaEnvioCollection(DiscrepanciaEnvioBO[] array)
        {
            DiscrepanciaEnvioCollection discrepanciaEnvios = new DiscrepanciaEnvioCollection();
            if (array != null)
            {
                foreach (DiscrepanciaEnvioBO debo in array)
                {
                    discrepanciaEnvios.Add(debo.ToDiscrepanciaEnvio());
                }
            }
            return discrepanciaEnvios;
        }

        /// <summary>
        /// Keeps only records whose Estado equals Retenido exactly, using an ordinal,
        /// case-sensitive comparison. For example, given states Aprovado, Retenido and retenido,
        /// only one record is converted and added.
        /// </summary>
        public static DiscrepanciaEnvioCollection ToCollectionEnvioDiscrepancias(DiscrepanciaEnvioBO[] array)
        {
            DiscrepanciaEnvioCollection docs = new DiscrepanciaEnvioCollection();
 
            if (array != null)
            {
                foreach (DiscrepanciaEnvioBO dbo in array)
                {
                    if (dbo.Estado == "Retenido")
                    {                       
                        docs.Add(dbo.ToDiscrepanciaEnvio());                        
                    }    
                }
            }
           
            return docs;
        }
        #endregion
    }
}
