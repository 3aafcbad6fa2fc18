// Stand-in for the Windows Phone runtime (System.Windows): the application object, message boxes
// and the XAML loader. There is no renderer: layout, brushes and fonts are passed over.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal bool OnUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        /// <summary>
        /// Applies "/Assembly;component/File.xaml", embedded in that assembly, to the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Xaml.Apply(component, Xaml.Read(Assembly.Load(parts[0]), parts[1]), component);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public enum MessageBoxButton
    {
        OK
    }

    public enum MessageBoxResult
    {
        OK
    }

    /// <summary>
    /// Prints the message on standard output and answers OK.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// Returns at once; on the phone, Show blocks until the user dismisses the box.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.WriteLine("[message] " + messageBoxText);
            return MessageBoxResult.OK;
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("[" + caption + "] " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }

    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static XElement Read(Assembly assembly, string path)
        {
            using (Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + "." + path.TrimStart('/').Replace('/', '.')))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("There is no " + path + " in " + assembly.GetName().Name);
                }
                return XElement.Load(stream);
            }
        }

        /// <summary>
        /// Sets the element's name, modelled properties and events (wired to the component's methods),
        /// then its property elements and content.
        /// </summary>
        internal static void Apply(object target, XElement element, object component)
        {
            foreach (XAttribute a in element.Attributes())
            {
                if (a.Name == X + "Name")
                {
                    ((FrameworkElement)target).Name = a.Value;
                }
                // Attributes in a namespace, attached properties and markup extensions such as
                // {StaticResource} are skipped here, whereas Silverlight's XAML parser applies
                // them.
                if (a.Name.Namespace != XNamespace.None || a.Name.LocalName.Contains('.') || a.Value.StartsWith("{"))
                {
                    continue;
                }
                EventInfo ev = target.GetType().GetEvent(a.Name.LocalName);
                PropertyInfo property = target.GetType().GetProperty(a.Name.LocalName);
                if (ev != null)
                {
                    MethodInfo handler = component.GetType().GetMethod(a.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (handler == null)
                    {
                        throw new InvalidOperationException(component.GetType().Name + " has no handler " + a.Value + " for " + a.Name.LocalName);
                    }
                    ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, component, handler));
                }
                else if (property == null || !property.CanWrite)
                {
                    // An attribute with no matching property is ignored here, where Silverlight
                    // raises a XamlParseException; values of other types, such as numbers, brushes
                    // or thicknesses, also fall through all branches and are dropped instead of
                    // being converted.
                    continue;
                }
                else if (property.PropertyType.IsEnum)
                {
                    property.SetValue(target, Enum.Parse(property.PropertyType, a.Value));
                }
                else if (property.PropertyType == typeof(ImageSource))
                {
                    property.SetValue(target, new BitmapImage(new Uri(a.Value, UriKind.Relative)));
                }
                else if (property.PropertyType.IsAssignableFrom(typeof(string)))
                {
                    property.SetValue(target, a.Value);
                }
            }
            foreach (XElement e in element.Elements())
            {
                int dot = e.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    AddContent(target, Create(e, component));
                    continue;
                }
                PropertyInfo property = target.GetType().GetProperty(e.Name.LocalName.Substring(dot + 1));
                foreach (XElement value in property == null ? Enumerable.Empty<XElement>() : e.Elements())
                {
                    object item = Create(value, component);
                    if (property.GetValue(target) is IList list)
                    {
                        list.Add(item);
                    }
                    else
                    {
                        property.SetValue(target, item);
                    }
                }
            }
        }

        static object Create(XElement element, object component)
        {
            string ns = element.Name.NamespaceName;
            string[] spaces = ns.StartsWith("clr-namespace:")
                ? new[] { ns.Substring("clr-namespace:".Length).Split(';')[0] }
                : new[] { "System.Windows.Controls", "System.Windows.Shapes" };
            // The assembly= part of a clr-namespace is dropped, and the type is looked up only in
            // this stub's own assembly; Silverlight loads it from the named assembly, or from the
            // application's assembly when none is named.
            Type type = spaces.Select(s => typeof(Xaml).Assembly.GetType(s + "." + element.Name.LocalName)).FirstOrDefault(t => t != null);
            if (type == null)
            {
                throw new InvalidOperationException("The stand-in has no " + element.Name);
            }
            object created = Activator.CreateInstance(type);
            Apply(created, element, component);
            return created;
        }

        static void AddContent(object target, object content)
        {
            if (target is Panel panel)
            {
                panel.Children.Add((UIElement)content);
            }
            else if (target is UserControl user)
            {
                user.Content = (UIElement)content;
            }
            else
            {
                ((ContentControl)target).Content = content;
            }
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}
