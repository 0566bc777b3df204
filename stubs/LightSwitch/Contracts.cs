// Stand-in for LightSwitch's client runtime (not served here): the interfaces and small types its callers name.
namespace Microsoft.LightSwitch
{
    using System.Collections.Generic;

    public interface IExecutable
    {
        void Execute();
    }

    public interface IDataService
    {
        void SaveChanges();
    }

    public interface IDataServiceQueryable
    {
    }

    public interface IDataServiceQueryable<T> : IDataServiceQueryable
    {
        IEnumerable<T> Execute();
    }
}

namespace Microsoft.LightSwitch.Model
{
    public interface IApplicationDefinition
    {
    }
}

namespace Microsoft.LightSwitch.Client
{
    using System.Collections.ObjectModel;
    using Microsoft.LightSwitch.Threading;

    public interface IScreenDetails
    {
        Dispatcher Dispatcher { get; }
    }

    public interface IScreenObject
    {
        IScreenDetails Details { get; }
    }

    public interface IActiveScreen
    {
        IScreenObject Screen { get; }
    }

    // What the application needs of a screen to show it: its name and arguments, and opening it.
    internal interface IScreen : IActiveScreen
    {
        string Name { get; }

        ReadOnlyCollection<object> Args { get; }

        void Show(ReadOnlyCollection<object> args);
    }
}

namespace Microsoft.LightSwitch.Details
{
    public interface ILoadableProperty
    {
        IDataServiceQueryable Loader { get; }
    }
}

namespace Microsoft.LightSwitch.Threading
{
    using System;

    // Runs the action at once: the stand-in has one thread.
    public sealed class Dispatcher
    {
        public void BeginInvoke(Action action)
        {
            action();
        }
    }

    public static class Dispatchers
    {
        public static Dispatcher Main { get; } = new Dispatcher();
    }
}

namespace Microsoft.LightSwitch.Presentation
{
    using System;

    public interface IContentItemProxy
    {
        // The custom control that the host made for this content item.
        object Control { get; }

        event EventHandler<ControlAvailableEventArgs> ControlAvailable;
    }

    public sealed class ControlAvailableEventArgs : EventArgs
    {
        internal ControlAvailableEventArgs(object control)
        {
            Control = control;
        }

        public object Control { get; }
    }

    internal sealed class ContentItemProxy : IContentItemProxy
    {
        private readonly Func<object> createControl;

        internal ContentItemProxy(Func<object> createControl)
        {
            this.createControl = createControl;
        }

        public object Control { get; private set; }

        public event EventHandler<ControlAvailableEventArgs> ControlAvailable;

        internal void MakeControl(object screen)
        {
            Control = createControl();
            ControlAvailable?.Invoke(screen, new ControlAvailableEventArgs(Control));
        }
    }
}

namespace Microsoft.LightSwitch.Presentation.Extensions
{
    using System;
    using System.Windows;
    using Microsoft.LightSwitch.Client;

    public enum MessageBoxOption
    {
        OkCancel
    }

    public static class ScreenExtensions
    {
        // Asks at the console: a line "OK" answers OK; anything else, or no input, Cancel.
        public static MessageBoxResult ShowMessageBox(this IScreenObject screen, string message, string caption, MessageBoxOption option)
        {
            Console.WriteLine("{0}: {1} (OK/Cancel)", caption, message);
            return Console.ReadLine()?.Trim() == "OK" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }
}
