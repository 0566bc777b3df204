// Stand-in for LightSwitch's details framework (not served here): entries, the data slots that hold their items,
// item sets, methods, commands and invocations.
namespace Microsoft.LightSwitch.Details.Framework.Base
{
    using System;
    using System.Collections.ObjectModel;

    public delegate void DetailsCallback<D, T>(D d, ref T data, object state);

    public delegate void DetailsStub<D, T>(DetailsCallback<D, T> callback, D d, object state);

    public class DetailsData<TItem>
    {
        internal TItem Item;
    }

    public abstract class DetailsEntry<D>
    {
        internal abstract object GetItem(D d);
    }

    // Reaches the details' data field through the stub and makes the item there on first use.
    public abstract class DetailsEntry<D, TData, TItem> : DetailsEntry<D> where TData : DetailsData<TItem>, new()
    {
        private readonly DetailsStub<D, TData> stub;

        internal DetailsEntry(DetailsStub<D, TData> stub)
        {
            this.stub = stub;
        }

        internal abstract TItem CreateItem(D d);

        internal override object GetItem(D d)
        {
            TItem item = default(TItem);
            stub((D owner, ref TData data, object state) =>
            {
                if (data == null)
                {
                    data = new TData { Item = CreateItem(owner) };
                }
                item = data.Item;
            }, d, null);
            return item;
        }
    }

    public abstract class DetailsSet<D>
    {
        internal D Details;

        protected object GetItem(DetailsEntry<D> entry)
        {
            return entry.GetItem(Details);
        }
    }

    public sealed class MethodInvocation<S, D> : IExecutable
    {
        private readonly Action execute;

        internal MethodInvocation(Action execute)
        {
            this.execute = execute;
        }

        public void Execute()
        {
            execute();
        }
    }

    public abstract class DetailsMethod<X, D>
    {
        internal D Details;
        internal Action<D, ReadOnlyCollection<object>> InvokeMethod;

        public MethodInvocation<X, D> CreateInvocation(params object[] args)
        {
            return new MethodInvocation<X, D>(() => Run(() => InvokeMethod(Details, Array.AsReadOnly(args))));
        }

        internal virtual void Run(Action method)
        {
            method();
        }
    }

    public abstract class MethodEntry<X, D, TData, TItem> : DetailsEntry<D, TData, TItem>
        where TData : DetailsData<TItem>, new() where TItem : DetailsMethod<X, D>, new()
    {
        private readonly Action<D, ReadOnlyCollection<object>> invokeMethod;

        internal MethodEntry(DetailsStub<D, TData> stub, Action<D, ReadOnlyCollection<object>> invokeMethod) : base(stub)
        {
            this.invokeMethod = invokeMethod;
        }

        internal override TItem CreateItem(D d)
        {
            return new TItem { Details = d, InvokeMethod = invokeMethod };
        }
    }

    // A command runs the invocation that its entry makes.
    public abstract class DetailsCommand<D>
    {
        internal D Details;
        internal Func<D, IExecutable> CreateExecutableObject;

        public void Execute()
        {
            CreateExecutableObject(Details).Execute();
        }
    }

    public abstract class CommandEntry<D, TData, TItem> : DetailsEntry<D, TData, TItem>
        where TData : DetailsData<TItem>, new() where TItem : DetailsCommand<D>, new()
    {
        private readonly Func<D, IExecutable> createExecutableObject;

        internal CommandEntry(DetailsStub<D, TData> stub, Func<D, IExecutable> createExecutableObject) : base(stub)
        {
            this.createExecutableObject = createExecutableObject;
        }

        internal override TItem CreateItem(D d)
        {
            return new TItem { Details = d, CreateExecutableObject = createExecutableObject };
        }
    }

    public sealed class ApplicationCommand<A, D> : DetailsCommand<D>
    {
        public sealed class Data : DetailsData<ApplicationCommand<A, D>>
        {
        }

        public sealed class Entry : CommandEntry<D, Data, ApplicationCommand<A, D>>
        {
            public Entry(string name, DetailsStub<D, Data> stub, Func<D, IExecutable> createExecutableObject)
                : base(stub, createExecutableObject)
            {
            }
        }
    }
}

namespace Microsoft.LightSwitch.Details.Framework
{
    using System;
    using System.Collections.ObjectModel;
    using Microsoft.LightSwitch.Details.Framework.Base;

    public sealed class ApplicationMethod<A, D> : DetailsMethod<A, D>
    {
        public sealed class Data : DetailsData<ApplicationMethod<A, D>>
        {
        }

        public sealed class Entry : MethodEntry<A, D, Data, ApplicationMethod<A, D>>
        {
            /// <summary>
            /// This stub ignores canInvoke, so an invocation runs without the check LightSwitch
            /// makes on whether the method can run.
            /// </summary>
            public Entry(string name, DetailsStub<D, Data> stub, Func<D, ReadOnlyCollection<object>, Exception, Exception> canInvoke, Action<D, ReadOnlyCollection<object>> invokeMethod)
                : base(stub, invokeMethod)
            {
            }
        }
    }
}
