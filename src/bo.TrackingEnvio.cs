/*
 * Maps the TrackingEnvio table through Castle ActiveRecord. Each record ties an EnvioBO, through
 * IdEnvio, to an EstadoEnvioBO, through IdEstadoEnvio, with an optional FechaEstado. The
 * constructor and ToTrackingEnvio both convert each link only when it is present, so records
 * missing either side convert in both directions. The two static helpers apply ToTrackingEnvio
 * across an array.
 */
using System;
using Castle.ActiveRecord;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccess;
using TransportObjects;
using System.Collections.Generic;

namespace DataAccess
{
    [ActiveRecord("TrackingEnvio")]
    public class TrackingEnvioBO : ActiveRecordBase<TrackingEnvioBO>
    {
        #region Atributos

        private int _idTracking;
        /// <summary>
        /// Nullable, so a record can exist without a date; the null initializer matches the default
        /// value.
        /// </summary>
        private DateTime? _fechaEstado = null;
        private EstadoEnvioBO _estadoEnvio;
        private EnvioBO _envio;

        #endregion

        #region Constructores

        public TrackingEnvioBO()
        {
        }

        /// <summary>
        /// Links that are absent from te stay null here rather than being created empty.
        /// </summary>
        public TrackingEnvioBO(TrackingEnvio te)
        {
            IdTracking = te.IdTracking;
            FechaEstado = te.FechaEstado;
            if (te.Envio != null)
            {
                Envio = new EnvioBO(te.Envio);
            }

            if (te.EstadoEnvio != null)
            {
                EstadoEnvio = new EstadoEnvioBO(te.EstadoEnvio);
            }
        }
        #endregion

        #region Propiedades

        [PrimaryKey]
        public int IdTracking
        {
            get { return _idTracking; }
            set { _idTracking = value; }
        }

        [Property]
        public DateTime? FechaEstado
        {
            get { return _fechaEstado; }
            set { _fechaEstado = value; }
        }

        /// <summary>
        /// Both links are stored as foreign-key columns, IdEstadoEnvio and IdEnvio, and
        /// ActiveRecord resolves them to their BO types.
        /// </summary>
        [BelongsTo("IdEstadoEnvio")]
        public EstadoEnvioBO EstadoEnvio
        {
            get { return _estadoEnvio; }
            set { _estadoEnvio = value; }
        }

        [BelongsTo("IdEnvio")]
        public EnvioBO Envio
        {
            get { return _envio; }
            set { _envio = value; }
        }
        #endregion

        #region Cast

        public TrackingEnvio ToTrackingEnvio()
        {
            TrackingEnvio te = new TrackingEnvio();

            te.IdTracking = this.IdTracking;
            te.FechaEstado = this.FechaEstado;

            if (Envio != null)
            {
                // The false argument is passed through to EnvioBO.ToEnvio unchanged.
                te.Envio = Envio.ToEnvio(false);
            }

            if (EstadoEnvio != null)
            {
                te.EstadoEnvio = EstadoEnvio.ToEstadoEnvio();
            }

            return te;
        }

        /// <summary>
        /// A null array gives an empty array. Order is kept, and a null element throws.
        /// </summary>
        public static TrackingEnvio[] ToTrackingEnvioArray(TrackingEnvioBO[] array)
        {
            List<TrackingEnvio> listado = new List<TrackingEnvio>();

            if (array != null)
            {
                foreach (TrackingEnvioBO bo in array)
                {
                    listado.Add(bo.ToTrackingEnvio());
                }
            }

            return listado.ToArray();
        }

        /// <summary>
        /// Does the same per-element conversion as ToTrackingEnvioArray, gathered into a
        /// TrackingEnvioCollection; a null input gives an empty collection.
        /// </summary>
        public static TrackingEnvioCollection ToTrackingEnvioCollection(TrackingEnvioBO[] array)
        {
            TrackingEnvioCollection collection = new TrackingEnvioCollection();

            if (array != null)
            {
                foreach (TrackingEnvioBO bo in array)
                {
                    collection.Add(bo.ToTrackingEnvio());
                }
            }
            return collection;
        }

        #endregion

    }
}
