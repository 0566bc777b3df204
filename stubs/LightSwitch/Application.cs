// Stand-in for LightSwitch's client shell (not served here): the application, its user, navigation and active screens.
namespace Microsoft.LightSwitch.Framework.Client
{
    using System;
    using System.Collections.Generic;
    using Microsoft.LightSwitch.Client;
    using Microsoft.LightSwitch.Framework;
    using Microsoft.LightSwitch.Model;

    // What lives as long as the application: its open screens, the saved data and how a screen's workspace is made.
    internal static class Host
    {
        internal static readonly List<IActiveScreen> Screens = new List<IActiveScreen>();
        internal static Store Store;
        internal static Func<object> CreateWorkspace;
    }

    // The sign-in stand-in: the user is the person running the program.
    public sealed class User
    {
        public string Name
        {
            get { return Environment.UserName; }
        }
    }

    public abstract class ClientApplication<A, D>
    {
        protected ClientApplication(IApplicationDefinition applicationDefinition)
        {
            Current = (A)(object)this;
            Host.Screens.Clear();
            // Each new application starts with an empty in-memory store in this stub, so saved
            // data lasts only as long as the process. A LightSwitch application keeps its data in
            // a database.
            Host.Store = new Store();
        }

        public static A Current { get; private set; }

        public D Details { get; internal set; }

        public User User { get; } = new User();

        // The open screens, the one shown last first.
        public IEnumerable<IActiveScreen> ActiveScreens
        {
            get { return Host.Screens.ToArray(); }
        }
    }

    public abstract class ClientApplication<A, D, W> : ClientApplication<A, D> where W : new()
    {
        protected ClientApplication(IApplicationDefinition applicationDefinition) : base(applicationDefinition)
        {
            Host.CreateWorkspace = () => new W();
        }
    }
}

namespace Microsoft.LightSwitch.Details.Framework.Base
{
    using System;
    using Microsoft.LightSwitch.Framework.Client;

    public abstract class ApplicationDetails<A, D>
    {
        public A Application { get; private set; }

        public static void Initialize(ClientApplication<A, D> application)
        {
            D details = Activator.CreateInstance<D>();
            ((ApplicationDetails<A, D>)(object)details).Application = (A)(object)application;
            application.Details = details;
        }

        public abstract class Entry
        {
        }
    }
}

namespace Microsoft.LightSwitch.Details.Framework.Client
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Microsoft.LightSwitch.Client;
    using Microsoft.LightSwitch.Details.Framework;
    using Microsoft.LightSwitch.Details.Framework.Base;
    using Microsoft.LightSwitch.Framework.Client;

    public abstract class ClientApplicationDetails<A, D> : ApplicationDetails<A, D>
    {
        private static Entry entry;

        public new sealed class Entry : ApplicationDetails<A, D>.Entry
        {
            internal readonly Action<A> Initialized;
            internal readonly Action<A> LoggedIn;

            public Entry(Action<A> initialized, Action<A> loggedIn)
            {
                Initialized = initialized;
                LoggedIn = loggedIn;
                entry = this;
            }
        }

        // The host's start: the application's Initialized and LoggedIn hooks, then the start screen opened by name.
        public void Start(string startScreen)
        {
            entry.Initialized(Application);
            entry.LoggedIn(Application);
            ((IScreen)CreateScreen(startScreen)).Show(Array.AsReadOnly(new object[0]));
        }

        public void InvokeMethod(ApplicationMethod<A, D> method, params object[] args)
        {
            method.CreateInvocation(args).Execute();
        }

        // An open screen of that name with equal arguments is shown again; otherwise a new one is opened.
        public void ShowScreen(string screenName, Func<IScreenObject> createScreen, ReadOnlyCollection<object> args)
        {
            IScreen open = Host.Screens.Cast<IScreen>().FirstOrDefault(s => s.Name == screenName && s.Args.SequenceEqual(args));
            (open ?? (IScreen)createScreen()).Show(args);
        }

        protected virtual IScreenObject CreateScreen(string screenName, params object[] args)
        {
            throw new ArgumentException("No screen is named " + screenName);
        }
    }

    public abstract class ClientApplicationDetails<A, D, P, C, M> : ClientApplicationDetails<A, D>
        where P : DetailsSet<D>, new() where C : DetailsSet<D>, new() where M : DetailsSet<D>, new()
    {
        protected ClientApplicationDetails()
        {
            Properties = new P { Details = (D)(object)this };
            Commands = new C { Details = (D)(object)this };
            Methods = new M { Details = (D)(object)this };
        }

        public P Properties { get; }

        public C Commands { get; }

        public M Methods { get; }
    }

    public abstract class ClientApplicationPropertySet<A, D> : DetailsSet<D>
    {
    }

    public abstract class ClientApplicationCommandSet<A, D> : DetailsSet<D>
    {
    }

    public abstract class ClientApplicationMethodSet<A, D> : DetailsSet<D>
    {
    }
}
