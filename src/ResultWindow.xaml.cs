using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Weight_Loss_Calculator
{
    /// <summary>
    /// Interaction logic for ResultWindow.xaml
    /// </summary>
    public partial class ResultWindow : System.Windows.Window
    {
        public ResultWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the result dialog.
        /// </summary>
        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
