// Stand-in for the Silverlight runtime: System.Windows, System.Windows.Threading and
// System.Windows.Media, only the members that the application calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }

        internal void OnStartup() { Startup?.Invoke(this, new StartupEventArgs()); }
        internal void OnExit() { Exit?.Invoke(this, EventArgs.Empty); }

        /// <summary>
        /// Runs the application's code as the plug-in does: an exception that escapes it goes to
        /// UnhandledException and, when no handler sets Handled, ends the host. Then the actions
        /// that the code queued on the dispatcher run.
        /// </summary>
        internal void Run(Action code)
        {
            try
            {
                code();
            }
            catch (Exception ex)
            {
                var e = new ApplicationUnhandledExceptionEventArgs() { ExceptionObject = ex };
                UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                    throw;
            }
            Queue<Action> queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
                Run(queue.Dequeue());
        }

        /// <summary>
        /// Reads the component's XAML, embedded as "Assembly.path", from a locator such as
        /// "/Assembly;component/path". Each child element is created by its type name and becomes
        /// the UserControl's Content; x:Name registers it for FindName. Property elements such as
        /// Application.Resources are left alone.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using Stream xaml = component.GetType().Assembly.GetManifestResourceStream(parts[0] + "." + parts[1].Replace('/', '.'));
            foreach (XElement child in XElement.Load(xaml).Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                UIElement element = (UIElement)Activator.CreateInstance(typeof(Application).Assembly.GetTypes().Single(t => t.Name == child.Name.LocalName));
                ((UserControl)component).Content = element;
                XAttribute name = child.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name != null)
                    ((FrameworkElement)component).Names[name.Value] = element;
            }
        }
    }

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class UIElement
    {
        // Grid's attached values.
        internal int Row, Column, RowSpan = 1, ColumnSpan = 1;
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();
        public event EventHandler LayoutUpdated;
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        internal void OnLayoutUpdated() { LayoutUpdated?.Invoke(this, EventArgs.Empty); }

        public object FindName(string name)
        {
            return Names.TryGetValue(name, out object element) ? element : null;
        }
    }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public override string ToString() => $"{Left},{Top},{Right},{Bottom}";
    }

    public enum GridUnitType { Auto, Pixel }

    public struct GridLength
    {
        public double Value;
        public GridUnitType GridUnitType;

        public GridLength(double value, GridUnitType type = GridUnitType.Pixel)
        {
            Value = value; GridUnitType = type;
        }

        public override string ToString() => GridUnitType == GridUnitType.Auto ? "Auto" : Value.ToString();
    }

    public enum HorizontalAlignment { Center }

    public enum VerticalAlignment { Center }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        // Actions wait here until the host runs them.
        internal readonly Queue<Action> Queue = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            Queue.Enqueue(action);
        }
    }
}

namespace System.Windows.Media
{
    public class Brush { }
}
