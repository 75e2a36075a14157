/*
 * Code behind a window whose four canvases act as resize grips. A mouse press on one sends a
 * WM_SYSCOMMAND message to the window's own handle so Windows resizes it from the matching edge,
 * and clicking image1 closes the window. The native handle is captured in SourceInitialized, so
 * MoveCover works only once the window's HWND exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace iWiiBoard_Cover
{
    /// <summary>
    /// FourWayCover.xaml 的交互逻辑
    /// </summary>
    public partial class FourWayCover : Window
    {
        //常量申明
        const int WM_SYSCOMMAND = 0x0112;
        //Wpf中窗体的句柄
        HwndSource _HwndSource;
        //声明API函数
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        public FourWayCover()
        {
            InitializeComponent();
            //初始化句柄
            this.SourceInitialized += delegate(object sender, EventArgs e)
            {
                // Resolves the HwndSource once the Win32 window has been created; until then
                // _HwndSource is null.
                _HwndSource = PresentationSource.FromVisual((Visual)sender) as HwndSource;
            };
        }
        /// <summary>
        /// Turns a direction code (1 to 4, with the edges named in the case comments) into a size
        /// command; any other code does nothing. SendMessage is synchronous, so the calling mouse
        /// handler returns only after Windows has handled the message.
        /// </summary>
        private void MoveCover(int iDirection)
        {
            switch (iDirection)
            {
                case 1:
                    //拖动上边调整大小
                    SendMessage(_HwndSource.Handle, WM_SYSCOMMAND, (IntPtr)0xF003, IntPtr.Zero);
                    break;
                case 2:
                    //拖动右边调整大小
                    SendMessage(_HwndSource.Handle, WM_SYSCOMMAND, (IntPtr)0xF002, IntPtr.Zero);
                    break;
                case 3:
                    //拖动下边调整大小
                    SendMessage(_HwndSource.Handle, WM_SYSCOMMAND, (IntPtr)0xF006, IntPtr.Zero);
                    break;
                case 4:
                    //拖动左边调整大小
                    SendMessage(_HwndSource.Handle, WM_SYSCOMMAND, (IntPtr)0xF001, IntPtr.Zero);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The canvas numbers do not follow the direction codes: canvas1 is the top grip, canvas2
        /// the left, canvas3 the right and canvas4 the bottom.
        /// </summary>
        private void canvas1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveCover(1);
        }

        private void canvas2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveCover(4);
        }

        private void canvas3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveCover(2);
        }

        private void canvas4_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MoveCover(3);
        }

        private void image1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
    }
}
