/*
 * Maps the DataProvider table to an ActiveRecord entity and converts it to and from
 * TransportObjects.DataProvider. The copying constructor and ToDataProvider move the same five
 * values in opposite directions. The two implicit operators wrap those two paths, so an entity and
 * a transport object can be assigned to each other directly, and null passes through as null.
 * ToDataProviderCollection builds a transport collection from an array of entities.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;


using System.Data.Common;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;

namespace DataAccess
{
    [ActiveRecord("DataProvider")]
    public class DataProviderBO : ActiveRecordBase<DataProviderBO>
    {
        public DataProviderBO()
        {
        }

        /// <summary>
        /// Copies all five values, including the primary key, so the new entity has the same
        /// IdDataProvider as the transport object it came from.
        /// </summary>
        public DataProviderBO(TransportObjects.DataProvider dataProvider)
        {
            this.UserName = dataProvider.UserName;
            this.IdDataProvider = dataProvider.IdDataProvider;
            this.PropertyNames = dataProvider.PropertyNames;
            this.PropertyValues = dataProvider.PropertyValues;
            this.LastUpdate = dataProvider.LastUpdate;
        }

        private int _idDataProvider;
        [PrimaryKey()]
        public int IdDataProvider
        {
            get { return _idDataProvider; }
            set { _idDataProvider = value; }
        }

        private string _userName;
        [Property]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private string _propertyNames;
        [Property]
        public string PropertyNames
        {
            get { return _propertyNames; }
            set { _propertyNames = value; }
        }

        private byte[] _propertyValues;
        /// <summary>
        /// Length = 3000 sets the mapped column size for the byte array that PropertyValues
        /// persists.
        /// </summary>
        [Property(Length = 3000)]
        public byte[] PropertyValues
        {
            get { return _propertyValues; }
            set { _propertyValues = value; }
        }

        private DateTime? _lastUpdate;
        [Property]
        public DateTime? LastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        } 

        /// <summary>
        /// Reverses the copying constructor field for field, so a round trip entity -&gt; transport
        /// -&gt; entity keeps all five values.
        /// </summary>
        public TransportObjects.DataProvider ToDataProvider()
        {
            TransportObjects.DataProvider dataProvider = new TransportObjects.DataProvider();

            dataProvider.IdDataProvider = this.IdDataProvider;
            dataProvider.PropertyNames = this.PropertyNames;
            dataProvider.PropertyValues = this.PropertyValues;
            dataProvider.LastUpdate = this.LastUpdate;
            dataProvider.UserName = this.UserName;

            return dataProvider;
        }


        public static TransportObjects.DataProviderCollection ToDataProviderCollection(DataProviderBO[] array)
        {
            TransportObjects.DataProviderCollection col = new TransportObjects.DataProviderCollection();
            foreach (DataProviderBO dataProvider in array)
            {
                // Each entity is added as it is; if Add takes a TransportObjects.DataProvider, the
                // implicit operator at the end of this class performs the conversion.
                col.Add(dataProvider);
            }
            return col;
        }

        public static implicit operator DataProviderBO(TransportObjects.DataProvider dataProvider)
        {
            // A null transport object maps to a null entity, so the conversion never calls the
            // constructor on null.
            if (dataProvider == null)
                return null;
            return new DataProviderBO(dataProvider);
        }

        public static implicit operator TransportObjects.DataProvider(DataProviderBO dataProvider)
        {
            // Mirrors the operator above: null stays null, and anything else goes through
            // ToDataProvider.
            if (dataProvider == null)
                return null;
            return dataProvider.ToDataProvider();
        }
    }
}
