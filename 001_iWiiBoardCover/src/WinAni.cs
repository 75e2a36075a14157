using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace WinAnni
{
    /// <summary>
    /// Reveals a pop-up bar that starts transparent at zero width.
    /// </summary>
    public class WinAni
    {
        /// <summary>
        /// Widens win from 0 to width while fading it in from 0 to 1, both in 300 ms.
        /// </summary>
        public void PlayBrushAni(Window win, double width)
        {
            Duration duration = new Duration(TimeSpan.FromMilliseconds(300));
            win.BeginAnimation(FrameworkElement.WidthProperty, new DoubleAnimation(0, width, duration));
            win.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, duration));
        }
    }
}
