// Stand-in for the Silverlight browser plug-in, the host part that runs the app in a web page: it
// creates Color_3.App, raises Startup and Loaded, delivers the user's actions named on the command
// line, prints what the page shows and raises Exit.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

public class Plugin
{
    public readonly Application App = new Color_3.App();

    public Plugin()
    {
        this.Deliver(this.App.RaiseStartup);
        this.Deliver(() => this.Page.RaiseLoaded());
    }

    public FrameworkElement Page => (FrameworkElement)this.App.RootVisual;

    public static int Main(string[] args)
    {
        Plugin plugin = new Plugin();
        foreach (string action in args)
        {
            if (!plugin.Act(action))
            {
                return 1;
            }
        }
        foreach (UIElement element in ((Canvas)((UserControl)plugin.Page).Content).Children)
        {
            if (element is Slider slider)
            {
                Console.WriteLine(slider.Name + " " + slider.Value.ToString(CultureInfo.InvariantCulture));
            }
            else if (element is Shape shape)
            {
                Console.WriteLine(shape.Name + " " + ((SolidColorBrush)shape.Fill).Color);
            }
        }
        plugin.App.RaiseExit();
        return 0;
    }

    /// <summary>NAME=VALUE moves slider NAME; NAME clicks element NAME.</summary>
    public bool Act(string action)
    {
        string[] parts = action.Split('=', 2);
        object element = this.Page.FindName(parts[0]);
        if (element == null)
        {
            Console.Error.WriteLine("The page has no element named " + parts[0]);
            return false;
        }
        if (parts.Length == 1)
        {
            this.Deliver(((UIElement)element).RaiseMouseLeftButtonDown);
            return true;
        }
        Slider slider = (Slider)element;
        double value = double.Parse(parts[1], CultureInfo.InvariantCulture);
        this.Deliver(() => slider.Value = value);
        return true;
    }

    /// <summary>An error that the app's UnhandledException leaves unhandled is written here.</summary>
    private void Deliver(Action action)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            if (!this.App.RaiseUnhandledException(ex))
            {
                Console.Error.WriteLine(ex);
            }
        }
        Deployment.Current.Dispatcher.Run();
    }
}
