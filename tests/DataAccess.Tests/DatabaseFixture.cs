/*
 * Builds the shared database once for the "Database" test collection: it initializes the data
 * layer from config, generates its schema, then runs Schema.sql from the output folder. Test
 * parallelization is off, so tests that share these rows run one at a time.
 */
using System;
using System.Data;
using System.IO;
using DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataAccess.Tests
{
    /// <summary>
    /// Starts the data layer from the real config and creates the schema once for all tests.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            DataAccessHelper helper = new DataAccessHelper();
            helper.Initialize();
            helper.GenerateSchema();
            ApplySchemaSql();
        }

        public static void ApplySchemaSql()
        {
            Database db = DatabaseFactory.CreateDatabase();
            string script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql"));
            // The reader is opened only to run the script, and disposing it at once closes its
            // connection.
            using (IDataReader dr = db.ExecuteReader(db.GetSqlStringCommand(script)))
            {
            }
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
