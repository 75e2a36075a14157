/*
 * A popup toolbar, placed at the given screen coordinates, that reports which cover mode was
 * picked by raising penPageToolBarSelect with one CoverType per button. It starts at zero width
 * and opacity and is handed to WinAni.PlayBrushAni, then closes itself five seconds after it
 * loads. Button clicks only raise the event and do not close the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using WinAnni;
using GlobalParas;
using iWiiBoard_Cover.Properties;

namespace iWiiBoard_Cover
{
    /// <summary>
    /// PenPageToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class PenPageToolBar : Window
    {
        public event PenPageToolBarSelect penPageToolBarSelect;
        DispatcherTimer timer;

        public PenPageToolBar(double x, double y)
        {
            InitializeComponent();

            // The Files button is collapsed only when publicPro.opSystem equals exactly "XP"; any
            // other value, including null, leaves it visible.
            if (GlobalParas.publicPro.opSystem == "XP")
            {
                btFiles.Visibility = System.Windows.Visibility.Collapsed;
            }

            this.Left = x;
            this.Top = y;

            this.Opacity = 0;
            this.Width = 0;
            new WinAni().PlayBrushAni(this, 388);
            this.Loaded += new RoutedEventHandler(PenPageToolBar_Loaded);
        }

        #region Private Methods
        void PenPageToolBar_Loaded(object sender, RoutedEventArgs e)
        {
            // The timer is created on Loaded rather than in the constructor, so the five seconds
            // are counted from when the window is ready, not from when it is constructed.
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(5);
            timer.Tick += new EventHandler(timer1_Tick);
            timer.Start();
        }
        void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer before Close keeps the tick from firing again after the window
            // has closed.
            timer.Stop();
            this.Close();
        }

        #endregion

        #region Extented Methods

        /// <summary>
        /// Each handler invokes the event directly, so a handler must be attached before any button
        /// is clicked.
        /// </summary>
        private void btMagnifier_Click(object sender, RoutedEventArgs e)
        {
            penPageToolBarSelect(CoverType.Magnifier);
        }

        private void btSpotLight_Click(object sender, RoutedEventArgs e)
        {
            penPageToolBarSelect(CoverType.Spotlight);
        }

        private void bt4Way_Click(object sender, RoutedEventArgs e)
        {
            penPageToolBarSelect(CoverType.CoverType1);
        }

        private void btSilent_Click(object sender, RoutedEventArgs e)
        {
            penPageToolBarSelect(CoverType.QuietCover);
        }

        private void btCurtain_Click(object sender, RoutedEventArgs e)
        {
            penPageToolBarSelect(CoverType.Curtain);
        }

        private void btFiles_Click(object sender, RoutedEventArgs e)
        {
            penPageToolBarSelect(CoverType.SavedFiles);
        }
        private void btFloatBar_Click(object sender, RoutedEventArgs e)
        {
            penPageToolBarSelect(CoverType.FloatBar);
        }
        #endregion
    }
}
