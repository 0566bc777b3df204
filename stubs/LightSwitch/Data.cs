// Stand-in for LightSwitch's data tier and the database behind it (not served here): the saved data in memory for
// the life of the application, each screen's workspace with its own copies, queries, adds, deletes and saves.
namespace Microsoft.LightSwitch.Framework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Microsoft.LightSwitch.Details;
    using Microsoft.LightSwitch.Framework.Client;

    internal enum EntityState
    {
        Added,
        Unchanged,
        Deleted,
        Detached
    }

    // A reference to another entity, as the saved data holds it.
    internal record struct EntityKey(Type Type, int Id);

    // An entity joins the workspace of the screen whose code creates it.
    public abstract class EntityObject
    {
        internal readonly DataService Service;
        internal EntityState State = EntityState.Added;
        internal bool CreatedHere = true;
        internal Dictionary<string, object> Original;

        protected EntityObject()
        {
            Service = DataService.Current;
            Service.Entities.Add(this);
        }

        public int Id { get; internal set; }

        internal bool IsAlive
        {
            get { return State == EntityState.Added || State == EntityState.Unchanged; }
        }

        // Marks the entity for deletion on the next save; one never saved just goes.
        public void Delete()
        {
            if (State == EntityState.Added)
            {
                Service.Detach(this);
            }
            else
            {
                State = EntityState.Deleted;
            }
        }
    }

    // The saved entities of one type, or those that refer to one parent, read into a workspace.
    public sealed class EntitySet<T> : IDataServiceQueryable<T> where T : EntityObject
    {
        private readonly DataService service;
        private readonly EntityObject parent;
        private readonly PropertyInfo parentProperty;

        public EntitySet(DataService service)
        {
            this.service = service;
        }

        internal EntitySet(EntityObject parent)
        {
            service = parent.Service;
            this.parent = parent;
            parentProperty = typeof(T).GetProperties().First(p => p.PropertyType == parent.GetType());
        }

        public IDataServiceQueryable<T> GetQuery()
        {
            return this;
        }

        public IEnumerable<T> Execute()
        {
            EntityKey key = parent == null ? default(EntityKey) : new EntityKey(parent.GetType(), parent.Id);
            List<T> saved = Host.Store.Table(typeof(T))
                .Where(row => parent == null || Equals(row.Value[parentProperty.Name], key))
                .Select(row => (T)service.Find(typeof(T), row.Key)).ToList();
            return saved.Where(entity => entity.State != EntityState.Deleted).Concat(CreatedHere().Where(e => e.State == EntityState.Added)).ToList();
        }

        // The entities of the query that were created in this workspace, saved since or not.
        internal IEnumerable<T> CreatedHere()
        {
            return service.Entities.OfType<T>().Where(e => e.CreatedHere && (parent == null || parentProperty.GetValue(e) == parent));
        }

        internal T AddNew()
        {
            T entity = null;
            DataService.Within(service, () => entity = Activator.CreateInstance<T>());
            parentProperty.SetValue(entity, parent);
            return entity;
        }
    }

    // The entities that refer to a parent; as the host's live collection, it may not change while it is enumerated.
    public sealed class EntityCollection<T> : IEnumerable<T>, ILoadableProperty where T : EntityObject
    {
        private readonly EntitySet<T> loader;

        public EntityCollection(EntityObject parent)
        {
            loader = new EntitySet<T>(parent);
        }

        public IDataServiceQueryable Loader
        {
            get { return loader; }
        }

        public T AddNew()
        {
            return loader.AddNew();
        }

        public IEnumerator<T> GetEnumerator()
        {
            IEnumerable<T> items = loader.Execute();
            foreach (T item in items)
            {
                yield return item;
                if (!loader.Execute().SequenceEqual(items))
                {
                    throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.");
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // A workspace's data service: its own copies of the saved entities, and those added to it.
    public abstract class DataService : IDataService
    {
        internal static DataService Current;
        internal readonly List<EntityObject> Entities = new List<EntityObject>();

        internal static void Within(DataService service, Action code)
        {
            DataService outer = Current;
            Current = service;
            try
            {
                code();
            }
            finally
            {
                Current = outer;
            }
        }

        // The workspace's copy of a saved entity, read in on first use; null when it isn't saved.
        internal EntityObject Find(Type type, int id)
        {
            EntityObject entity = Entities.FirstOrDefault(e => e.GetType() == type && e.Id == id && e.State != EntityState.Added);
            Dictionary<string, object> row;
            if (entity != null || !Host.Store.Table(type).TryGetValue(id, out row))
            {
                return entity;
            }
            Within(this, () => entity = (EntityObject)Activator.CreateInstance(type));
            entity.Id = id;
            entity.CreatedHere = false;
            Load(entity, row);
            return entity;
        }

        internal void Detach(EntityObject entity)
        {
            Entities.Remove(entity);
            entity.State = EntityState.Detached;
        }

        // Drops the unsaved changes: every entity takes its saved values again.
        internal void Reload()
        {
            foreach (EntityObject entity in Entities.ToList())
            {
                Dictionary<string, object> row;
                if (entity.State != EntityState.Added && Host.Store.Table(entity.GetType()).TryGetValue(entity.Id, out row))
                {
                    Load(entity, row);
                }
                else
                {
                    Detach(entity);
                }
            }
        }

        // Stores adds and edits, then deletes; new entities get the next Id of their type.
        public void SaveChanges()
        {
            Store store = Host.Store;
            foreach (EntityObject entity in Entities.Where(e => e.State == EntityState.Added))
            {
                entity.Id = store.NextId(entity.GetType());
            }
            foreach (EntityObject entity in Entities.Where(e => e.State != EntityState.Deleted))
            {
                Dictionary<string, object> row = Store.Columns(entity.GetType()).ToDictionary(p => p.Name, p => Store.Saved(p.GetValue(entity)));
                if (entity.State == EntityState.Added || row.Any(column => !Equals(column.Value, entity.Original[column.Key])))
                {
                    store.Table(entity.GetType())[entity.Id] = row;
                }
                entity.Original = row;
                entity.State = EntityState.Unchanged;
            }
            foreach (EntityObject entity in Entities.Where(e => e.State == EntityState.Deleted).ToList())
            {
                store.Delete(entity.GetType(), entity.Id);
                Detach(entity);
            }
        }

        private void Load(EntityObject entity, Dictionary<string, object> row)
        {
            foreach (PropertyInfo column in Store.Columns(entity.GetType()))
            {
                object value = row[column.Name];
                column.SetValue(entity, value is EntityKey key ? Find(key.Type, key.Id) : value);
            }
            entity.Original = row;
            entity.State = EntityState.Unchanged;
        }
    }

    // The saved data: a table a type, of rows by Id; a reference to another entity is kept as its key.
    internal sealed class Store
    {
        private readonly Dictionary<Type, SortedDictionary<int, Dictionary<string, object>>> tables = new Dictionary<Type, SortedDictionary<int, Dictionary<string, object>>>();
        private readonly Dictionary<Type, int> lastIds = new Dictionary<Type, int>();

        internal static IEnumerable<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(p => p.SetMethod != null && p.SetMethod.IsPublic);
        }

        internal static object Saved(object value)
        {
            EntityObject entity = value as EntityObject;
            return entity == null ? value : new EntityKey(entity.GetType(), entity.Id);
        }

        internal SortedDictionary<int, Dictionary<string, object>> Table(Type type)
        {
            SortedDictionary<int, Dictionary<string, object>> table;
            if (!tables.TryGetValue(type, out table))
            {
                tables[type] = table = new SortedDictionary<int, Dictionary<string, object>>();
            }
            return table;
        }

        internal int NextId(Type type)
        {
            int last;
            lastIds.TryGetValue(type, out last);
            return lastIds[type] = last + 1;
        }

        // Deletes the row and, with it, every row that refers to it.
        internal void Delete(Type type, int id)
        {
            Table(type).Remove(id);
            EntityKey key = new EntityKey(type, id);
            foreach (KeyValuePair<Type, SortedDictionary<int, Dictionary<string, object>>> table in tables.ToList())
            {
                foreach (int child in table.Value.Where(row => row.Value.ContainsValue(key)).Select(row => row.Key).ToList())
                {
                    Delete(table.Key, child);
                }
            }
        }
    }
}
