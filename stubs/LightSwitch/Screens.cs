// Stand-in for LightSwitch's screen runtime (not served here): screens, their details, hooks, commands and collections.
namespace Microsoft.LightSwitch.Framework.Client
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.LightSwitch.Client;
    using Microsoft.LightSwitch.Details.Framework.Client;
    using Microsoft.LightSwitch.Framework;
    using Microsoft.LightSwitch.Presentation;

    public abstract class ScreenObject<S, D> : IScreenObject, IScreen
        where S : ScreenObject<S, D> where D : ScreenDetails<S, D>
    {
        private readonly Dictionary<string, ContentItemProxy> layout;

        // The layout: each content item's name and the custom control that the host makes for it.
        protected ScreenObject(string screenName, params (string Name, Func<object> CreateControl)[] layout)
        {
            Name = screenName;
            DisplayName = screenName.Substring(screenName.IndexOf(':') + 1);
            this.layout = layout.ToDictionary(item => item.Name, item => new ContentItemProxy(item.CreateControl));
        }

        public string Name { get; }

        public ReadOnlyCollection<object> Args { get; private set; }

        public string DisplayName { get; set; }

        public D Details { get; internal set; }

        IScreenDetails IScreenObject.Details
        {
            get { return Details; }
        }

        IScreenObject IActiveScreen.Screen
        {
            get { return this; }
        }

        // The proxy of a content item of the layout; a name that isn't there throws.
        public IContentItemProxy FindControl(string name)
        {
            return layout[name];
        }

        public void SetDisplayNameFromEntity(object entity)
        {
            DisplayName = entity?.ToString();
        }

        public void Save()
        {
            Details.Save();
        }

        public void Refresh()
        {
            Details.Refresh();
        }

        /// <summary>
        /// This stub ignores promptUserToSave and leaves pending changes as they are, whereas
        /// LightSwitch, given true, first asks the user whether to save them.
        /// </summary>
        public void Close(bool promptUserToSave)
        {
            if (!Details.Closing())
            {
                Host.Screens.Remove(this);
            }
        }

        // Runs a command's code as this screen's, so that new entities join its workspace.
        protected void Invoke(Action method)
        {
            Details.Run(method);
        }

        void IScreen.Show(ReadOnlyCollection<object> args)
        {
            if (!Host.Screens.Contains(this))
            {
                Args = args;
                Details.Open(layout.Values);
            }
            Host.Screens.Remove(this);
            Host.Screens.Insert(0, this);
        }
    }

    // The items of its query as of its last load, with the entities added to that query in the screen since, less
    // those deleted there. A query that depends on other screen data is asked again on each read: when it changes,
    // the collection loads again.
    public sealed class VisualCollection<T> : IEnumerable<T> where T : EntityObject
    {
        private readonly Func<IDataServiceQueryable> source;
        private EntitySet<T> query;
        private List<T> loaded;
        private T selectedItem;

        internal VisualCollection(Func<IDataServiceQueryable> source)
        {
            this.source = source;
        }

        public T SelectedItem
        {
            get
            {
                Follow();
                return selectedItem;
            }
            set
            {
                Follow();
                selectedItem = value;
            }
        }

        public void Refresh()
        {
            query = (EntitySet<T>)source();
            loaded = query == null ? new List<T>() : query.Execute().ToList();
            selectedItem = loaded.FirstOrDefault();
        }

        public IEnumerator<T> GetEnumerator()
        {
            Follow();
            IEnumerable<T> added = query == null ? Enumerable.Empty<T>() : query.CreatedHere();
            return loaded.Union(added).Where(entity => entity.IsAlive).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Follow()
        {
            if (loaded == null || !ReferenceEquals(source(), query))
            {
                Refresh();
            }
        }
    }

    public sealed class ScreenValidationResultsBuilder
    {
    }
}

namespace Microsoft.LightSwitch.Details.Framework.Client
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using Microsoft.LightSwitch.Client;
    using Microsoft.LightSwitch.Details.Framework.Base;
    using Microsoft.LightSwitch.Framework;
    using Microsoft.LightSwitch.Framework.Client;
    using Microsoft.LightSwitch.Presentation;
    using Microsoft.LightSwitch.Threading;

    public abstract class ScreenDetails<S, D> : IScreenDetails
        where S : ScreenObject<S, D> where D : ScreenDetails<S, D>
    {
        private static Entry hooks;
        private readonly List<Action> collections = new List<Action>();
        private DataService[] services;

        public S Screen { get; private set; }

        public object DataWorkspace { get; private set; }

        public Dispatcher Dispatcher
        {
            get { return Dispatchers.Main; }
        }

        public static void Initialize(S screen)
        {
            D details = Activator.CreateInstance<D>();
            details.Screen = screen;
            screen.Details = details;
        }

        public static VisualCollection<T> GetValue<T>(S screen, ScreenCollectionProperty<S, D, T>.Entry entry) where T : EntityObject
        {
            return ((ScreenCollectionProperty<S, D, T>)entry.GetItem(screen.Details)).Value;
        }

        public sealed class Entry
        {
            internal readonly Action<S, List<IDataService>> InitializeDataWorkspace;
            internal readonly Func<S, bool> Saving;
            internal readonly Action<S> Saved;
            internal readonly Func<S, bool> Closing;
            internal readonly Action<S> Created;

            /// <summary>
            /// This stub stores neither activated nor saveError, so neither ever runs, while
            /// LightSwitch calls the first when a screen becomes active and the second when saving
            /// fails.
            /// </summary>
            public Entry(Action<S, List<IDataService>> initializeDataWorkspace, Func<S, bool> saving, Action<S> saved, Func<S, bool> closing, Action<S> created, Action<S> activated, Func<S, Exception, bool> saveError)
            {
                InitializeDataWorkspace = initializeDataWorkspace;
                Saving = saving;
                Saved = saved;
                Closing = closing;
                Created = created;
                hooks = this;
            }
        }

        internal VisualCollection<T> AddCollection<T>(Func<IDataServiceQueryable> query) where T : EntityObject
        {
            VisualCollection<T> collection = new VisualCollection<T>(query);
            collections.Add(collection.Refresh);
            return collection;
        }

        internal void Run(Action code)
        {
            DataService.Within(services[0], code);
        }

        // The screen gets its own workspace, its hooks run, then the host makes the layout's custom controls.
        internal void Open(IEnumerable<ContentItemProxy> layout)
        {
            DataWorkspace = Host.CreateWorkspace();
            services = DataWorkspace.GetType().GetProperties().Select(p => p.GetValue(DataWorkspace)).OfType<DataService>().ToArray();
            Run(() =>
            {
                hooks?.InitializeDataWorkspace?.Invoke(Screen, new List<IDataService>());
                hooks?.Created?.Invoke(Screen);
                foreach (ContentItemProxy item in layout)
                {
                    item.MakeControl(Screen);
                }
            });
        }

        internal void Save()
        {
            Run(() =>
            {
                if (hooks?.Saving?.Invoke(Screen) == true)
                {
                    return;
                }
                foreach (DataService service in services)
                {
                    service.SaveChanges();
                }
                hooks?.Saved?.Invoke(Screen);
            });
        }

        internal bool Closing()
        {
            return hooks?.Closing?.Invoke(Screen) == true;
        }

        // Reloads the screen's entities in place from the saved data, then its collections.
        internal void Refresh()
        {
            foreach (DataService service in services)
            {
                service.Reload();
            }
            collections.ForEach(refresh => refresh());
        }
    }

    public abstract class ScreenDetails<S, D, P, C, M> : ScreenDetails<S, D>
        where S : ScreenObject<S, D> where D : ScreenDetails<S, D>
        where P : DetailsSet<D>, new() where C : DetailsSet<D>, new() where M : DetailsSet<D>, new()
    {
        protected ScreenDetails()
        {
            Properties = new P { Details = (D)(object)this };
            Commands = new C { Details = (D)(object)this };
            Methods = new M { Details = (D)(object)this };
        }

        public P Properties { get; }

        public C Commands { get; }

        public M Methods { get; }
    }

    public abstract class ScreenPropertySet<S, D> : DetailsSet<D>
    {
    }

    public abstract class ScreenCommandSet<S, D> : DetailsSet<D>
    {
    }

    public abstract class ScreenMethodSet<S, D> : DetailsSet<D>
    {
    }

    public sealed class ScreenCollectionProperty<S, D, T>
        where S : ScreenObject<S, D> where D : ScreenDetails<S, D> where T : EntityObject
    {
        public VisualCollection<T> Value { get; private set; }

        public sealed class Data : DetailsData<ScreenCollectionProperty<S, D, T>>
        {
        }

        public sealed class Entry : DetailsEntry<D, Data, ScreenCollectionProperty<S, D, T>>
        {
            private readonly Func<D, object[], IDataServiceQueryable> createQuery;

            /// <summary>
            /// This stub drops validate, selectionChanged, collectionChanged and loaded, so a
            /// collection's validation and its change, selection and load events never run, as they
            /// do in LightSwitch.
            /// </summary>
            public Entry(string name, DetailsStub<D, Data> stub, Action<S, ScreenValidationResultsBuilder> validate, Func<D, object[], IDataServiceQueryable> createQuery, Action<S> selectionChanged, Action<S, NotifyCollectionChangedEventArgs> collectionChanged, Action<S, bool> loaded)
                : base(stub)
            {
                this.createQuery = createQuery;
            }

            internal override ScreenCollectionProperty<S, D, T> CreateItem(D d)
            {
                return new ScreenCollectionProperty<S, D, T> { Value = d.AddCollection<T>(() => createQuery(d, new object[0])) };
            }
        }
    }

    public sealed class ScreenCommand<S, D> : DetailsCommand<D>
    {
        public sealed class Data : DetailsData<ScreenCommand<S, D>>
        {
        }

        public sealed class Entry : CommandEntry<D, Data, ScreenCommand<S, D>>
        {
            public Entry(string name, DetailsStub<D, Data> stub, Func<D, IExecutable> createExecutableObject)
                : base(stub, createExecutableObject)
            {
            }
        }
    }

    // A screen method runs as the screen's code.
    public sealed class ScreenMethod<S, D> : DetailsMethod<S, D>
        where S : ScreenObject<S, D> where D : ScreenDetails<S, D>
    {
        internal override void Run(Action method)
        {
            Details.Run(method);
        }

        public sealed class Data : DetailsData<ScreenMethod<S, D>>
        {
        }

        public sealed class Entry : MethodEntry<S, D, Data, ScreenMethod<S, D>>
        {
            /// <summary>
            /// As in ApplicationMethod.Entry, this stub ignores canInvoke, so a screen method's
            /// check on whether it can run never happens here.
            /// </summary>
            public Entry(string name, DetailsStub<D, Data> stub, Func<D, ReadOnlyCollection<object>, Exception, Exception> canInvoke, Action<D, ReadOnlyCollection<object>> invokeMethod)
                : base(stub, invokeMethod)
            {
            }
        }
    }
}
