// Stand-in for Castle ActiveRecord's configuration source: the NHibernate properties read from
// the activerecord section, as <config><add key="dialect" value="..."/></config>.
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace Castle.ActiveRecord.Framework
{
    public interface IConfigurationSource
    {
        /// <summary>
        /// Castle ActiveRecord's IConfigurationSource gives configuration per root type through
        /// GetConfiguration, not one flat property dictionary.
        /// </summary>
        IDictionary<string, string> Properties { get; }
    }

    namespace Config
    {
        public class ActiveRecordSectionHandler : IConfigurationSectionHandler, IConfigurationSource
        {
            public IDictionary<string, string> Properties { get; } = new Dictionary<string, string>();

            public object Create(object parent, object configContext, XmlNode section)
            {
                ActiveRecordSectionHandler source = new ActiveRecordSectionHandler();
                foreach (XmlElement add in section.SelectNodes("config/add"))
                {
                    source.Properties[add.GetAttribute("key")] = add.GetAttribute("value");
                }
                return source;
            }
        }
    }
}
