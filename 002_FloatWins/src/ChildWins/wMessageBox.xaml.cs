using System.Windows;

namespace ChildWins
{
    /// <summary>
    /// Shows one message until OK is pressed.
    /// </summary>
    public partial class wMessageBox : Window
    {
        public wMessageBox(string message)
        {
            InitializeComponent();
            textMessage.Text = message;
        }

        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
