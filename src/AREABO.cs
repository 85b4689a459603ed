/*
 * Maps the ARE_AREA table to an ActiveRecord entity and converts between it and the
 * TransportObjects.AREA object. The constructor that takes an AREA copies values inward, and
 * ToAREA copies them back outward. ToAREACollection applies ToAREA to each element of an array.
 * The zone link passes through ZONABO in both directions and stays null when absent, so an area
 * without a zone keeps no zone after a round trip.
 */
using System;
using Castle.ActiveRecord;
using TransportObjects;

namespace DataAccess
{
    [ActiveRecord("ARE_AREA")]
    public class AREABO : ActiveRecordBase<AREABO>
    {
        /// <summary>
        /// Starts at 0 and is the primary key, so a fresh object carries ID 0 until the constructor
        /// or the setter gives it a value.
        /// </summary>
        private int _ID = 0;
        private ZONABO _ZONA;
        private string _CODIGO = string.Empty;
        private string _NOMBRE = string.Empty;
        private string _OBSERVACIONES = string.Empty;
        /// <summary>
        /// Nullable, yet a new object starts at DateTime.MinValue rather than null; only the AREA
        /// constructor or the setter can make it null. The same holds for FECHAMODIFICO.
        /// </summary>
        private DateTime? _FECHACREO = DateTime.MinValue;
        private DateTime? _FECHAMODIFICO = DateTime.MinValue;
        private string _USUARIOCREO = string.Empty;
        private string _USUARIOMODIFICO = string.Empty;

        public AREABO()
        {
        }

        /// <summary>
        /// c must not be null, since c.ID is read first. Every scalar value is copied as is, nulls
        /// included, so the defaults set on the field declarations are overwritten.
        /// </summary>
        public AREABO(AREA c)
        {
            this.ID = c.ID;
            // Without a zone on the source, ZONA keeps its null default instead of receiving an
            // empty ZONABO.
            if (c.ZONA != null)
                this.ZONA = new ZONABO(c.ZONA);
            this.CODIGO = c.CODIGO;
            this.NOMBRE = c.NOMBRE;
            this.OBSERVACIONES = c.OBSERVACIONES;
            this.FECHACREO = c.FECHACREO;
            this.FECHAMODIFICO = c.FECHAMODIFICO;
            this.USUARIOCREO = c.USUARIOCREO;
            this.USUARIOMODIFICO = c.USUARIOMODIFICO;
        }

        [PrimaryKey]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The ZON_ID column links the area to a zone, so many areas can point to the same zone.
        /// </summary>
        [BelongsTo("ZON_ID")]
        public ZONABO ZONA
        {
            get { return _ZONA; }
            set { _ZONA = value; }
        }

        [Property]
        public string CODIGO
        {
            get { return _CODIGO; }
            set { _CODIGO = value; }
        }

        [Property]
        public string NOMBRE
        {
            get { return _NOMBRE; }
            set { _NOMBRE = value; }
        }

        [Property]
        public string OBSERVACIONES
        {
            get { return _OBSERVACIONES; }
            set { _OBSERVACIONES = value; }
        }

        [Property]
        public DateTime? FECHACREO
        {
            get { return _FECHACREO; }
            set { _FECHACREO = value; }
        }

        [Property]
        public DateTime? FECHAMODIFICO
        {
            get { return _FECHAMODIFICO; }
            set { _FECHAMODIFICO = value; }
        }

        [Property]
        public string USUARIOCREO
        {
            get { return _USUARIOCREO; }
            set { _USUARIOCREO = value; }
        }

        [Property]
        public string USUARIOMODIFICO
        {
            get { return _USUARIOMODIFICO; }
            set { _USUARIOMODIFICO = value; }
        }

        public TransportObjects.AREA ToAREA()
        {
            TransportObjects.AREA to = new TransportObjects.AREA();
            to.ID = this.ID;
            if (this.ZONA != null)
                to.ZONA = this.ZONA.ToZONA();
            to.CODIGO = this.CODIGO;
            to.NOMBRE = this.NOMBRE;
            to.OBSERVACIONES = this.OBSERVACIONES;
            to.FECHACREO = this.FECHACREO;
            to.FECHAMODIFICO = this.FECHAMODIFICO;
            to.USUARIOCREO = this.USUARIOCREO;
            to.USUARIOMODIFICO = this.USUARIOMODIFICO;

            return to;
        }

        /// <summary>
        /// A null array yields an empty collection rather than null. A null element throws
        /// NullReferenceException at item.ToAREA().
        /// </summary>
        public static TransportObjects.AREACollection ToAREACollection(AREABO[] array)
        { 
            TransportObjects.AREACollection collection = new TransportObjects.AREACollection();

            if (array != null)
            {
                foreach (AREABO item in array)
                {
                    collection.Add(item.ToAREA());
                }
            }

            return collection;
        }
    }
}
