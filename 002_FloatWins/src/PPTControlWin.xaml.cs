/*
 * Small draggable window whose buttons report previous slide, next slide, pen and exit through
 * _pptAction as int values of PPTCONTROL. The subscriber decides what each action does. Dragging
 * the window records its new position in FloatWinPos.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FloatWins
{
    public enum PPTCONTROL
    {
        /// <summary>
        /// Cast to int in declaration order, these are PPTUP 0, PPTDOWN 1, PEN 2 and EXIT 3, which
        /// is what subscribers receive.
        /// </summary>
        PPTUP, PPTDOWN, PEN, EXIT
    }
    public delegate void PPTControlAction(int action);

    /// <summary>
    /// PPTControlWin.xaml 的交互逻辑
    /// </summary>
    public partial class PPTControlWin : Window
    {
        public event PPTControlAction _pptAction;

        public PPTControlWin()
        {
            InitializeComponent();
        }

        private void pptUp_Click(object sender, RoutedEventArgs e)
        { 
            // _pptAction is raised with no null check, so a handler must be attached before any
            // button can be clicked.
            _pptAction((int)PPTCONTROL.PPTUP);
        }

        private void pptDown_Click(object sender, RoutedEventArgs e)
        {
            _pptAction((int)PPTCONTROL.PPTDOWN);
        }

        private void Pen_Click(object sender, RoutedEventArgs e)
        {
            _pptAction((int)PPTCONTROL.PEN);
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove returns only after the mouse button is released, so the Left and Top read
            // next are the final position.
            this.DragMove();
            Action.FloatWinPos.PPTWinLeft = this.Left;
            Action.FloatWinPos.PPTWinTop = this.Top;
        }

        private void ExitPPT_Click(object sender, RoutedEventArgs e)
        {
            _pptAction((int)PPTCONTROL.EXIT);
        }
    }
}
