// Stand-in for Silverlight's System.Windows: the application and its plug-in's part (Run), the XAML loader,
// the elements and the deployment's dispatcher. Only the members that SimpleSLReport calls.
namespace System.Windows
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using System.Xml.Linq;

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        private readonly Dictionary<string, object> _names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return this._names.GetValueOrDefault(name);
        }

        internal void RegisterName(string name, object element)
        {
            this._names[name] = element;
        }
    }

    public class Deployment
    {
        private static readonly Deployment _current = new Deployment();

        private readonly Dispatcher _dispatcher = new Dispatcher();

        public static Deployment Current { get { return _current; } }

        public Dispatcher Dispatcher { get { return this._dispatcher; } }
    }

    public class Application
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        public event StartupEventHandler Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        /// <summary>
        /// Builds the elements of "/Assembly;component/File.xaml" into the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");

            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                foreach (XElement child in XDocument.Load(stream).Root.Elements())
                {
                    Build(child, component, component as FrameworkElement);
                }
            }
        }

        /// <summary>
        /// The plug-in's part: starts the application and hands it what escapes its start.
        /// </summary>
        public void Run()
        {
            try
            {
                this.Startup?.Invoke(this, new StartupEventArgs());
            }
            catch (Exception ex)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }

            // Exit is raised as soon as Startup returns or its exception is handled, whereas in
            // Silverlight Exit is raised only when the application shuts down.
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        private static void Build(XElement element, object parent, FrameworkElement scope)
        {
            string name = element.Name.LocalName;
            string ns = element.Name.NamespaceName;
            // Property elements such as Grid.RowDefinitions are skipped here together with all
            // their children, whereas Silverlight's XAML loader applies them to the element that
            // owns them.
            if (name.Contains('.'))
            {
                return;
            }

            string typeName = ns.StartsWith("clr-namespace:")
                                  ? ns.Substring("clr-namespace:".Length).Replace(";assembly=", "." + name + ", ")
                                  : "System.Windows.Controls." + name + ", Silverlight";
            UIElement created = (UIElement)Activator.CreateInstance(Type.GetType(typeName, true));

            // Only x:Name is read here and every other attribute is ignored, whereas Silverlight's
            // loader sets each attribute as a property of the created element.
            string xName = (string)element.Attribute(XName.Get("Name", XamlNamespace));
            if (xName != null && scope != null)
            {
                scope.RegisterName(xName, created);
            }

            if (parent is UserControl)
            {
                ((UserControl)parent).Content = created;
            }
            else if (parent is Grid)
            {
                ((Grid)parent).Children.Add(created);
            }

            foreach (XElement child in element.Elements())
            {
                Build(child, created, scope);
            }
        }
    }
}
