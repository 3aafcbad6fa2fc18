/*
 * Landing page whose only behaviour is a tap on button1, which returns to the previous page
 * through the navigation back stack.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Phone.Controls;

namespace TT_Supercars1
{
    public partial class MP_Landing : PhoneApplicationPage
    {
        public MP_Landing()
        {

            InitializeComponent();
            

        }

        private void button1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.NavigationService.GoBack();

        }

         
    }
}
