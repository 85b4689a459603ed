// Stand-in for Castle ActiveRecord's starter: maps every [ActiveRecord] class of an assembly to
// NHibernate (hbm XML built from the attributes) and opens the sessions that the records use.
using System;
using System.Reflection;
using System.Xml.Linq;
using Castle.ActiveRecord.Framework;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace Castle.ActiveRecord
{
    public static class ActiveRecordStarter
    {
        private static readonly XNamespace Hbm = "urn:nhibernate-mapping-2.2";
        private static Configuration configuration;
        private static ISessionFactory sessionFactory;

        /// <summary>
        /// Calling this again here just replaces the configuration and session factory, unlike
        /// Castle ActiveRecord, which throws when Initialize runs a second time.
        /// </summary>
        public static void Initialize(Assembly assembly, IConfigurationSource source)
        {
            Configuration cfg = new Configuration();
            foreach (var property in source.Properties)
            {
                cfg.SetProperty(property.Key, property.Value);
            }
            foreach (Type type in assembly.GetTypes())
            {
                ActiveRecordAttribute record = type.GetCustomAttribute<ActiveRecordAttribute>();
                if (record != null)
                {
                    cfg.AddXml(Map(type, record.Table).ToString());
                }
            }
            sessionFactory = cfg.BuildSessionFactory();
            configuration = cfg;
        }

        /// <summary>
        /// Drops and creates the tables of all mapped records.
        /// </summary>
        public static void CreateSchema()
        {
            new SchemaExport(configuration).Create(false, true);
        }

        internal static TResult Execute<TResult>(Func<ISession, TResult> action)
        {
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                TResult result = action(session);
                transaction.Commit();
                return result;
            }
        }

        /// <summary>
        /// Column = property name unless the attribute names one; nothing is lazy; a HasMany's key
        /// is the child's BelongsTo column that points back to this type.
        /// </summary>
        private static XElement Map(Type type, string table)
        {
            XElement map = new XElement(Hbm + "class", new XAttribute("name", ClassName(type)),
                new XAttribute("table", table), new XAttribute("lazy", "false"));
            foreach (PropertyInfo property in type.GetProperties())
            {
                XAttribute name = new XAttribute("name", property.Name);
                PropertyAttribute column = property.GetCustomAttribute<PropertyAttribute>();
                BelongsToAttribute belongsTo = property.GetCustomAttribute<BelongsToAttribute>();
                HasManyAttribute hasMany = property.GetCustomAttribute<HasManyAttribute>();
                if (property.IsDefined(typeof(PrimaryKeyAttribute)))
                {
                    map.AddFirst(new XElement(Hbm + "id", name,
                        new XElement(Hbm + "generator", new XAttribute("class", "native"))));
                }
                else if (column != null)
                {
                    map.Add(new XElement(Hbm + "property", name,
                        column.Length > 0 ? new XAttribute("length", column.Length) : null));
                }
                else if (belongsTo != null)
                {
                    map.Add(new XElement(Hbm + "many-to-one", name, new XAttribute("column", belongsTo.Column),
                        new XAttribute("class", ClassName(property.PropertyType)), new XAttribute("lazy", "false")));
                }
                else if (hasMany != null)
                {
                    map.Add(new XElement(Hbm + "bag", name,
                        new XAttribute("inverse", hasMany.Inverse ? "true" : "false"),
                        new XAttribute("cascade", hasMany.Cascade == ManyRelationCascadeEnum.All ? "all" : "none"),
                        new XAttribute("lazy", "false"),
                        hasMany.Where != null ? new XAttribute("where", hasMany.Where) : null,
                        new XAttribute("collection-type", ClassName(typeof(Queries.ListBagType))),
                        new XElement(Hbm + "key", new XAttribute("column", KeyColumn(hasMany.MapType, type))),
                        new XElement(Hbm + "one-to-many", new XAttribute("class", ClassName(hasMany.MapType)))));
                }
            }
            return new XElement(Hbm + "hibernate-mapping", map);
        }

        private static string KeyColumn(Type child, Type parent)
        {
            foreach (PropertyInfo property in child.GetProperties())
            {
                BelongsToAttribute belongsTo = property.GetCustomAttribute<BelongsToAttribute>();
                if (belongsTo != null && property.PropertyType == parent)
                {
                    return belongsTo.Column;
                }
            }
            throw new MappingException(child.Name + " has no BelongsTo pointing back to " + parent.Name);
        }

        private static string ClassName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }
    }
}
