/*
 * A popup toolbar shown at the given screen coordinates. It reports a numeric choice through
 * _toolSelect and then closes; if nothing is picked, it closes itself five seconds after loading.
 * It uses the same fade-in setup and timer as PenPageToolBar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WinAnni;
using System.Windows.Threading;

namespace iWiiBoard_Cover
{
    /// <summary>
    /// ToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class ToolBar : Window
    {
        DispatcherTimer timer;
        public event Toolselect _toolSelect;
        public ToolBar(double x,double y)
        {
            InitializeComponent();
            this.Left = x;
            this.Top = y;

            this.Opacity = 0;
            this.Width = 0;
            new WinAni().PlayBrushAni(this, 105);
            this.Loaded += new RoutedEventHandler(Window_Loaded);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(5);
            timer.Tick += new EventHandler(timer1_Tick);
            timer.Start();

        }
        void timer1_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            this.Close();
        }

        /// <summary>
        /// button1 sends 1 and button5 sends 2. The handler runs before Close, so it sees the
        /// toolbar still open.
        /// </summary>
        private void button1_Click(object sender,RoutedEventArgs e)
        {
            _toolSelect(1);
            this.Close();
        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            _toolSelect(2);
            this.Close();
        }
    }
}
