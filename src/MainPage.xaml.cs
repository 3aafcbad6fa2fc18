/*
 * Main menu page: one click handler serves every menu button and picks the destination page from
 * the tapped button's Name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace TT_Supercars1
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }

        private void click(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException if this handler is attached to anything other
            // than a Button.
            Button b = (Button)sender;
            // Matching uses the Name values set in the XAML, so renaming a button breaks its
            // route, and a name with no case here falls through and does nothing.
            switch (b.Name)
            {
                case "btn_sp":
                    NavigationService.Navigate(new Uri("/SP_Start.xaml", UriKind.Relative));
                    break;

                case "btn_mp":
                    NavigationService.Navigate(new Uri("/MP_Landing.xaml", UriKind.Relative));
                    break;

                case "btn_options":
                    NavigationService.Navigate(new Uri("/about.xaml", UriKind.Relative));
                    break;

                case "btn_support":
                    NavigationService.Navigate(new Uri("/about.xaml", UriKind.Relative));
                    break;

                case "btn_about":
                    NavigationService.Navigate(new Uri("/about.xaml", UriKind.Relative));
                    break;
            }
        }
    }
}
