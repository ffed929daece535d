/*
 * Code-behind for a user control; its constructor only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Weight_Loss_Calculator
{
    /// <summary>
    /// Interaction logic for UserContro1.xaml
    /// </summary>
    public partial class UserContro1 : System.Windows.Controls.UserControl
    {
        public UserContro1()
        {
            InitializeComponent();
        }
    }
}
