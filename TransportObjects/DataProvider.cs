/*
 * Holds a user's PropertyNames string with matching PropertyValues bytes and a nullable update
 * time. Decoding the pair is left to whatever reads it.
 */
using System;
using System.Collections.Generic;

namespace TransportObjects
{
    public class DataProvider
    {
        public int IdDataProvider { get; set; }
        public string UserName { get; set; }
        public string PropertyNames { get; set; }
        public byte[] PropertyValues { get; set; }
        public DateTime? LastUpdate { get; set; }
    }

    public class DataProviderCollection : List<DataProvider>
    {
    }
}
