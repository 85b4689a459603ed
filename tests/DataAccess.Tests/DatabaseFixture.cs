using DataAccess;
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
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
