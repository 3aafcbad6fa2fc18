// Stand-in for the Windows Phone runtime's frame, pages, navigation, lifetime service and app bar
// (Microsoft.Phone.Controls, Microsoft.Phone.Shell, System.Windows.Navigation), and for the ad
// SDK's AdControl, which shows no ad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace System.Windows.Navigation
{
    public enum NavigationMode
    {
        New,
        Back
    }

    public class NavigationEventArgs : EventArgs
    {
        internal NavigationEventArgs(NavigationMode mode)
        {
            NavigationMode = mode;
        }

        public NavigationMode NavigationMode { get; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    /// <summary>
    /// The frame's journal: the page shown and a back stack of earlier page instances.
    /// </summary>
    public sealed class NavigationService
    {
        readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;
        readonly Stack<Microsoft.Phone.Controls.PhoneApplicationPage> back = new Stack<Microsoft.Phone.Controls.PhoneApplicationPage>();

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack => back.Count > 0;

        /// <summary>
        /// Creates the page class that the XAML at "/X.xaml" names in its x:Class.
        /// </summary>
        public void Navigate(Uri source)
        {
            // Everything runs inside this call and nothing is returned; the phone's Navigate
            // returns a bool and loads the page later.
            Microsoft.Phone.Controls.PhoneApplicationPage page;
            try
            {
                // A query string in the URI is not split off here, so it becomes part of the
                // resource name; the phone strips it off and hands it to the page's
                // NavigationContext.
                Reflection.Assembly assembly = Application.Current.GetType().Assembly;
                page = (Microsoft.Phone.Controls.PhoneApplicationPage)Activator.CreateInstance(assembly.GetType((string)Xaml.Read(assembly, source.OriginalString).Attribute(Xaml.X + "Class"), true));
            }
            catch (Exception ex)
            {
                NavigationFailedEventArgs failed = new NavigationFailedEventArgs(ex is Reflection.TargetInvocationException ? ex.InnerException : ex);
                frame.OnNavigationFailed(failed);
                if (failed.Handled)
                {
                    return;
                }
                throw failed.Exception;
            }
            if (frame.Content != null)
            {
                back.Push((Microsoft.Phone.Controls.PhoneApplicationPage)frame.Content);
            }
            Show(page, NavigationMode.New);
        }

        public void GoBack()
        {
            Show(back.Pop(), NavigationMode.Back);
        }

        /// <summary>
        /// Shows the current page again, as the phone does when the user comes back to the app.
        /// </summary>
        internal void Resume()
        {
            Show((Microsoft.Phone.Controls.PhoneApplicationPage)frame.Content, NavigationMode.Back);
        }

        public void RemoveBackEntry()
        {
            if (back.Count > 0)
            {
                back.Pop();
            }
        }

        void Show(Microsoft.Phone.Controls.PhoneApplicationPage page, NavigationMode mode)
        {
            // Only the new page's OnNavigatedTo runs; the page being left gets no OnNavigatingFrom
            // or OnNavigatedFrom, which the phone raises before the switch.
            page.NavigationService = this;
            frame.Content = page;
            NavigationEventArgs e = new NavigationEventArgs(mode);
            frame.OnNavigated(e);
            page.NavigatedTo(e);
        }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        public PhoneApplicationFrame()
        {
            Navigation = new NavigationService(this);
        }

        internal NavigationService Navigation { get; }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        internal void OnNavigated(NavigationEventArgs e)
        {
            Navigated?.Invoke(this, e);
        }

        internal void OnNavigationFailed(NavigationFailedEventArgs e)
        {
            NavigationFailed?.Invoke(this, e);
        }
    }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        internal void NavigatedTo(NavigationEventArgs e)
        {
            OnNavigatedTo(e);
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        internal void OnLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        internal void OnClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }

        internal void OnDeactivated()
        {
            Deactivated?.Invoke(this, new DeactivatedEventArgs());
        }

        internal void OnActivated()
        {
            Activated?.Invoke(this, new ActivatedEventArgs());
        }
    }

    public class ApplicationBar
    {
        public IList MenuItems { get; } = new List<object>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        internal void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Advertising.Mobile.UI
{
    public class AdControl : FrameworkElement
    {
        public string ApplicationId { get; set; }

        public string AdUnitId { get; set; }
    }
}
