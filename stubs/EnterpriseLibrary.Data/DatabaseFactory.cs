// Stand-in for Enterprise Library's DatabaseFactory: the default database is the connection string
// that <dataConfiguration defaultDatabase="..."/> names; its providerName is the invariant name of
// an ADO.NET provider, taken from the registered factories or else from the assembly of that name.
using System;
using System.Collections;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            Hashtable settings = (Hashtable)ConfigurationManager.GetSection("dataConfiguration");
            ConnectionStringSettings database = ConfigurationManager.ConnectionStrings[(string)settings["defaultDatabase"]];
            DbProviderFactory factory;
            if (!DbProviderFactories.TryGetFactory(database.ProviderName, out factory))
            {
                Type type = Assembly.Load(database.ProviderName).GetExportedTypes()
                    .First(t => typeof(DbProviderFactory).IsAssignableFrom(t));
                factory = (DbProviderFactory)type.GetField("Instance").GetValue(null);
            }
            return new Database(factory, database.ConnectionString);
        }
    }
}
