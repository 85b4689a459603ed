/*
 * Starts Castle ActiveRecord once per process from the activerecord configuration section,
 * registering the ActiveRecord types in this assembly. After that it can create the database
 * schema from those mappings. Initialize has to succeed before GenerateSchema is called.
 */
using System;
using System.Configuration;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Framework;

namespace DataAccess
{
    public class DataAccessHelper
    {
        /// <summary>
        /// Shared flag, read and set under _lock so that two threads calling Initialize at the same
        /// time start the framework once.
        /// </summary>
        public static bool _initialized;
        private static readonly object _lock = new object();

        public void Initialize()
        {
            try
            {
                lock (_lock)
                {
                    if (!_initialized)
                    {
                        // The as cast yields null if the section is missing or of another type.
                        IConfigurationSource source = ConfigurationManager.GetSection("activerecord") as IConfigurationSource;
                        ActiveRecordStarter.Initialize(typeof(DataAccessHelper).Assembly, source);
                        _initialized = true;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + e.StackTrace);
                // The error is printed and rethrown with its stack trace; _initialized stays
                // false, so a later call tries again.
                throw;
            }
        }
        public void GenerateSchema()
        {
            try
            {
                ActiveRecordStarter.CreateSchema();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + e.StackTrace);
                throw;
            }
        }
    }
}
