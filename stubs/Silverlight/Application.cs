// Stand-in for Silverlight's runtime and its plug-in's part: the host calls Raise*, and
// LoadComponent reads a page's XAML into controls. Nothing is drawn.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; init; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// Empty here, unlike Silverlight, where these arguments carry the OldValue and NewValue of the
    /// change.
    /// </summary>
    public class RoutedPropertyChangedEventArgs<T> : EventArgs
    {
    }

    public class Dispatcher
    {
        internal readonly Queue<Action> Queue = new Queue<Action>();

        /// <summary>
        /// Actions wait in the queue until RaiseUnhandledException drains it, unlike Silverlight,
        /// which runs them later on the UI thread without any such call.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.Queue.Enqueue(action);
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class FrameworkElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return this.Names.GetValueOrDefault(name);
        }
    }

    public class Application
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        public void RaiseStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        // The plug-in hands an exception to the application, then runs what its handler queued.
        public bool RaiseUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            this.UnhandledException?.Invoke(this, e);
            Queue<Action> queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
            {
                queue.Dequeue()();
            }
            return e.Handled;
        }

        public void RaiseExit()
        {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        public static void LoadComponent(object component, string resource)
        {
            Load(XDocument.Load(component.GetType().Assembly.GetManifestResourceStream(resource)).Root, component, component);
        }

        private static void Load(XElement element, object target, object component)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == Xaml + "Name")
                {
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                }
                else if (target.GetType().GetProperty(attribute.Name.LocalName) is PropertyInfo property)
                {
                    // Values pass through Convert.ChangeType, so only simple types such as numbers
                    // and strings can be set, unlike Silverlight's XAML parser, which also turns
                    // text such as a colour name into a brush.
                    property.SetValue(target, Convert.ChangeType(attribute.Value, property.PropertyType, CultureInfo.InvariantCulture));
                }
                else if (target.GetType().GetEvent(attribute.Name.LocalName) is EventInfo handler)
                {
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
            }
            // Property elements such as <Application.Resources> are skipped.
            foreach (XElement child in element.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                FrameworkElement control = (FrameworkElement)Activator.CreateInstance(typeof(Panel).Assembly.GetType("System.Windows.Controls." + child.Name.LocalName));
                Load(child, control, component);
                if (target is Panel panel)
                {
                    panel.Children.Add(control);
                }
                else
                {
                    ((UserControl)target).Content = control;
                }
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // Stands in for the hosting page's script engine: the script is written out, not run.
        public void Eval(string script)
        {
            Console.WriteLine(script);
        }
    }
}

// src/ names these namespaces in its usings; a namespace needs a type to be seen.
namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}
