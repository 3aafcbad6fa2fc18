// Stand-in for the phone that hosts the app: it starts the app as the phone does and stands in for
// the screen and the touches on it, as a console.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using TT_Supercars1;

public class Phone
{
    App app;

    /// <summary>
    /// The page that Application.Current.RootVisual shows, if any.
    /// </summary>
    public PhoneApplicationPage Page => (app?.RootVisual as PhoneApplicationFrame)?.Content as PhoneApplicationPage;

    /// <summary>
    /// Creates the app, raises Launching and navigates to the manifest's start page. False when
    /// the app has ended.
    /// </summary>
    public bool Start()
    {
        return Step(() =>
        {
            app = new App();
            PhoneApplicationService.Current.OnLaunching();
            XElement manifest = XElement.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml"));
            string start = manifest.Descendants().First(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage").Value;
            app.RootFrame.Navigation.Navigate(new Uri("/" + start, UriKind.Relative));
        });
    }

    /// <summary>
    /// Runs one console command: tap NAME, menu TEXT, back or switch. False when the app has ended.
    /// </summary>
    public bool Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "tap":
                FrameworkElement element = Page?.Tree(true).OfType<FrameworkElement>().FirstOrDefault(e => e.Name == argument);
                if (element == null)
                {
                    break;
                }
                return Step(() =>
                {
                    element.OnTap();
                    (element as Button)?.OnClick();
                });
            case "menu":
                ApplicationBarMenuItem item = Page?.ApplicationBar?.MenuItems.OfType<ApplicationBarMenuItem>().FirstOrDefault(i => i.Text == argument);
                if (item == null)
                {
                    break;
                }
                return Step(item.OnClick);
            case "back":
                if (app.RootFrame.Navigation.CanGoBack)
                {
                    return Step(app.RootFrame.Navigation.GoBack);
                }
                return Close();
            case "switch":
                return Step(() =>
                {
                    PhoneApplicationService.Current.OnDeactivated();
                    PhoneApplicationService.Current.OnActivated();
                    app.RootFrame.Navigation.Resume();
                });
            default:
                Console.WriteLine("commands: tap NAME, menu TEXT, back, switch");
                return true;
        }
        Console.WriteLine("nothing is there: " + argument);
        return true;
    }

    /// <summary>
    /// Raises Closing and ends the app, as the back key does on the first page.
    /// </summary>
    public bool Close()
    {
        if (Step(PhoneApplicationService.Current.OnClosing, false))
        {
            Console.WriteLine("closed");
        }
        return false;
    }

    /// <summary>
    /// Runs a step of the app's code; an exception goes to Application.UnhandledException and ends
    /// the app when it is not handled.
    /// </summary>
    bool Step(Action action, bool show = true)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            if (!Application.Current.OnUnhandledException(ex))
            {
                Console.WriteLine("unhandled exception, the app ends: " + ex);
                Environment.ExitCode = 1;
                return false;
            }
        }
        if (show)
        {
            Show();
        }
        return true;
    }

    void Show()
    {
        PhoneApplicationPage page = Page;
        if (page == null)
        {
            Console.WriteLine("(nothing is shown)");
            return;
        }
        Console.WriteLine("== " + page.GetType().Name);
        foreach (FrameworkElement e in page.Tree(true).OfType<FrameworkElement>().Where(e => e.Name != null))
        {
            object value = e is TextBlock text ? text.Text : e is ContentControl control ? control.Content : ((e as Image)?.Source as BitmapImage)?.UriSource;
            Console.WriteLine("  " + e.Name + (value == null ? "" : ": " + value));
        }
        foreach (ApplicationBarMenuItem item in page.ApplicationBar?.MenuItems ?? new object[0])
        {
            Console.WriteLine("  menu: " + item.Text);
        }
    }

    static int Main()
    {
        Phone phone = new Phone();
        bool running = phone.Start();
        string line;
        while (running && (line = Console.ReadLine()) != null)
        {
            running = phone.Run(line);
        }
        if (running)
        {
            phone.Close();
        }
        return Environment.ExitCode;
    }
}
