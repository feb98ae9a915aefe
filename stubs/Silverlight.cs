// Stand-in for the Silverlight 2 runtime, which is a browser plug-in and can't be had here: only the
// members that Color_3 and its XAML use, in Silverlight's own namespaces. Portable.Xaml reads the XAML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Media;
using Portable.Xaml;
using Portable.Xaml.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Shapes")]

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    public class StartupEventArgs : EventArgs { }

    public class RoutedEventArgs : EventArgs { }

    public class RoutedPropertyChangedEventArgs<T>(T oldValue, T newValue) : RoutedEventArgs
    {
        public T OldValue { get; } = oldValue;
        public T NewValue { get; } = newValue;
    }

    public class ApplicationUnhandledExceptionEventArgs(Exception ex) : EventArgs
    {
        public Exception ExceptionObject { get; } = ex;
        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application() => Current = this;

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public Dictionary<object, object> Resources { get; } = new();
        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void RaiseStartup() => this.Startup?.Invoke(this, new StartupEventArgs());

        internal void RaiseExit() => this.Exit?.Invoke(this, EventArgs.Empty);

        internal bool RaiseUnhandledException(Exception ex)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(ex);
            this.UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        /// <summary>Reads "/Assembly;component/File.xaml" onto the component: its events join the
        /// component's handlers, and its names are what FindName answers.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = Assembly.Load(parts[0]);
            XamlSchemaContext context = new XamlSchemaContext(new[] { assembly });
            XamlObjectWriter writer = new XamlObjectWriter(context, new XamlObjectWriterSettings { RootObjectInstance = component });
            XamlServices.Transform(new XamlXmlReader(assembly.GetManifestResourceStream(parts[1]), context), writer);
            if (component is FrameworkElement element)
            {
                element.names = writer.RootNameScope;
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class UIElement
    {
        internal double left, top;

        public event MouseButtonEventHandler MouseLeftButtonDown;

        /// <summary>
        /// Only this element's own handlers run here, whereas Silverlight bubbles
        /// MouseLeftButtonDown up through the parent elements until a handler marks it handled.
        /// </summary>
        internal void RaiseMouseLeftButtonDown() => this.MouseLeftButtonDown?.Invoke(this, new MouseButtonEventArgs());
    }

    [RuntimeNameProperty("Name")]
    public class FrameworkElement : UIElement
    {
        internal INameScope names;

        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public event RoutedEventHandler Loaded;

        internal void RaiseLoaded() => this.Loaded?.Invoke(this, new RoutedEventArgs());

        public object FindName(string name) => this.names?.FindName(name);
    }

    public class Dispatcher
    {
        private readonly Queue<Action> queue = new();

        /// <summary>Queues the work; it runs once the current handler has returned.</summary>
        public void BeginInvoke(Action a) => this.queue.Enqueue(a);

        internal void Run()
        {
            while (this.queue.Count > 0)
            {
                this.queue.Dequeue()();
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

    /// <summary>Stands for the web page: a script goes to standard error, where a browser shows errors.</summary>
    public class HtmlWindow
    {
        public object Eval(string code)
        {
            // The script is only printed and null is returned, whereas Silverlight runs it in the
            // browser's script engine and returns its result.
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Controls
{
    [ContentProperty("Content")]
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    [ContentProperty("Children")]
    public class Canvas : FrameworkElement
    {
        public List<UIElement> Children { get; } = new();
        public Brush Background { get; set; }

        public static void SetLeft(UIElement element, double length) => element.left = length;

        public static void SetTop(UIElement element, double length) => element.top = length;
    }

    public class Slider : FrameworkElement
    {
        private double value;

        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public event RoutedPropertyChangedEventHandler<double> ValueChanged;

        public double Value
        {
            get { return this.value; }
            set
            {
                double old = this.value;
                this.value = Math.Max(this.Minimum, Math.Min(this.Maximum, value));
                if (this.value != old)
                {
                    this.ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<double>(old, this.value));
                }
            }
        }
    }

    public class TextBlock : FrameworkElement { }
}

namespace System.Windows.Input
{
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseButtonEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Media
{
    [TypeConverter(typeof(BrushConverter))]
    public abstract class Brush { }

    public class SolidColorBrush(Color color) : Brush
    {
        public Color Color { get; set; } = color;
    }

    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };

        public override string ToString() => $"#{this.A:X2}{this.R:X2}{this.G:X2}{this.B:X2}";
    }

    internal class BrushConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only colour names convert in this stub, whereas Silverlight's XAML also accepts a
            // hex value such as #FF0000. Here such a value gives a colour whose four bytes are all
            // zero, as FromName does for any name it doesn't know.
            System.Drawing.Color c = System.Drawing.Color.FromName((string)value);
            return new SolidColorBrush(Color.FromArgb(c.A, c.R, c.G, c.B));
        }
    }
}

namespace System.Windows.Shapes
{
    public abstract class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }

    public class Rectangle : Shape { }

    public class Path : Shape
    {
        public string Data { get; set; }
    }
}

namespace System.Windows.Ink { }

namespace System.Windows.Media.Animation { }
