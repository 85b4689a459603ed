// Stand-in for Castle ActiveRecord (served by no registry here): the mapping attributes that the
// records use. ActiveRecordStarter turns them into NHibernate mappings.
using System;

namespace Castle.ActiveRecord
{
    /// <summary>
    /// Only None and All are defined here; Castle ActiveRecord's enum also has SaveUpdate, Delete
    /// and AllDeleteOrphan.
    /// </summary>
    public enum ManyRelationCascadeEnum
    {
        None,
        All
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActiveRecordAttribute : Attribute
    {
        public ActiveRecordAttribute(string table)
        {
            Table = table;
        }

        public string Table { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyAttribute : Attribute
    {
        public int Length { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class BelongsToAttribute : Attribute
    {
        public BelongsToAttribute(string column)
        {
            Column = column;
        }

        public string Column { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class HasManyAttribute : Attribute
    {
        public HasManyAttribute(Type mapType)
        {
            MapType = mapType;
        }

        public Type MapType { get; }
        public bool Inverse { get; set; }
        public ManyRelationCascadeEnum Cascade { get; set; }
        public string Where { get; set; }
    }
}
