// Stand-in for Castle ActiveRecord's ActiveRecordBase<T>: each call runs in its own NHibernate
// session and transaction.
using System.Linq;
using NHibernate;

namespace Castle.ActiveRecord
{
    public abstract class ActiveRecordBase<T> where T : class
    {
        /// <summary>
        /// Throws ObjectNotFoundException when no row has that key.
        /// </summary>
        public static T Find(object id)
        {
            return ActiveRecordStarter.Execute(session =>
                session.Get<T>(id) ?? throw new ObjectNotFoundException(id, typeof(T)));
        }

        public static T[] FindAll()
        {
            return ActiveRecordStarter.Execute(session => session.CreateCriteria<T>().List<T>().ToArray());
        }

        /// <summary>
        /// Inserts when the key is 0, else updates; HasMany children with cascade are saved too.
        /// </summary>
        public void Save()
        {
            ActiveRecordStarter.Execute(session => { session.SaveOrUpdate(this); return this; });
        }

        public void Delete()
        {
            ActiveRecordStarter.Execute(session => { session.Delete(this); return this; });
        }
    }
}
