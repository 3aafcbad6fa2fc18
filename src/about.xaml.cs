/*
 * Page with no code-behind logic; it only loads the content defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace TT_Supercars1
{
    public partial class about : PhoneApplicationPage
    {
        public about()
        {
            InitializeComponent();
        }

        
    }
}
