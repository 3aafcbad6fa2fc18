/*
 * Start page whose tap handler navigates to SP_Game.xaml; this page stays on the back stack, so
 * Back from the game returns here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;

namespace TT_Supercars1
{
    public partial class SP_Start : PhoneApplicationPage
    {
        public SP_Start()
        {
            InitializeComponent();

        }

        private void Start(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/SP_Game.xaml", UriKind.Relative));

        }

    }
}
