/*
 * Pass-through page: when it is reached, it removes the newest back-stack entry and then navigates
 * straight to SP_Game.xaml.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace TT_Supercars1
{
    public partial class SP_Again : PhoneApplicationPage
    {
        public SP_Again()
        {
            InitializeComponent();
            

        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // This runs before Navigate so that the page that led here is dropped from history
            // first.
            NavigationService.RemoveBackEntry();
            NavigationService.Navigate(new Uri("/SP_Game.xaml", UriKind.Relative));
            base.OnNavigatedTo(e);
        }

    }
}
