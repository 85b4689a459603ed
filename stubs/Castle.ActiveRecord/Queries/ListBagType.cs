// Stand-in for Castle ActiveRecord: the records' HasMany lists are non-generic IList fields that
// start as ArrayList; NHibernate 5 wraps a bag in a generic bag and can't cast an ArrayList to it,
// so this collection type copies the list into the bag that NHibernate persists.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Collection;
using NHibernate.Collection.Generic;
using NHibernate.Engine;
using NHibernate.Persister.Collection;
using NHibernate.UserTypes;

namespace Castle.ActiveRecord.Queries
{
    internal class ListBagType : IUserCollectionType
    {
        public IPersistentCollection Instantiate(ISessionImplementor session, ICollectionPersister persister)
        {
            return new PersistentGenericBag<object>(session);
        }

        public IPersistentCollection Wrap(ISessionImplementor session, object collection)
        {
            return new PersistentGenericBag<object>(session, ((IList)collection).Cast<object>().ToList());
        }

        public IEnumerable GetElements(object collection)
        {
            return (IEnumerable)collection;
        }

        public bool Contains(object collection, object entity)
        {
            return ((IList)collection).Contains(entity);
        }

        public object IndexOf(object collection, object entity)
        {
            return ((IList)collection).IndexOf(entity);
        }

        public object ReplaceElements(object original, object target, ICollectionPersister persister, object owner,
            IDictionary copyCache, ISessionImplementor session)
        {
            IList list = (IList)target;
            list.Clear();
            foreach (object element in (IEnumerable)original)
            {
                list.Add(element);
            }
            return list;
        }

        public object Instantiate(int anticipatedSize)
        {
            return new List<object>();
        }
    }
}
