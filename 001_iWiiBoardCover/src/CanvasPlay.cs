/*
 * Animates a canvas open or closed over one second. Each method runs the canvas's Width and
 * Opacity together in one storyboard, using the passed image's Width as the fully open width.
 * Left_2_1 and Right_1_2 run the same closing animation, and Left_1_2 and Right_2_1 run the same
 * opening one. Only the canvas is animated; the image supplies a number and is left unchanged.
 * Each call builds a fresh storyboard, so the methods share no state and can be called in any
 * order.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows;
using System.Windows.Media.Animation;
namespace iWiiBoard_Cover
{
    class CanvasPlay
    {
        /// <summary>
        /// Closes the canvas. For example, with im.Width 300 the canvas Width goes from 300 to 0
        /// while Opacity goes from 1 to 0, both over 1000 ms and in parallel. With the default
        /// hold-end fill, the canvas stays at Width 0 and Opacity 0 afterwards until another
        /// animation replaces these values.
        /// </summary>
        public void Left_2_1(Canvas cn, System.Windows.Controls.Image im)
        {
            Storyboard storyboard = new Storyboard();
            DoubleAnimation widthAnimation = new DoubleAnimation(im.Width, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            // SetTarget points at the canvas object itself, so the parameterless Begin needs no
            // name scope or containing element to find its target.
            Storyboard.SetTarget(widthAnimation, cn);
            Storyboard.SetTargetProperty(widthAnimation, new PropertyPath("Width"));
            storyboard.Children.Add(widthAnimation);
            DoubleAnimation opacityAnimation = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(opacityAnimation, cn);
            Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath("Opacity"));
            storyboard.Children.Add(opacityAnimation);
            FrameworkElement frameworkelement = new FrameworkElement();
            frameworkelement.Resources.Add("rectAnimation", storyboard);
            storyboard.Begin();
        }
        /// <summary>
        /// Opens the canvas, the reverse of Left_2_1. It starts from Width 0 and Opacity 0 whatever
        /// the canvas's current values are, so calling it partway through a close makes the canvas
        /// jump to empty before it grows.
        /// </summary>
        public void Left_1_2(Canvas cn, System.Windows.Controls.Image im)
        {
            Storyboard storyboard = new Storyboard();
            DoubleAnimation widthAnimation = new DoubleAnimation(0, im.Width, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(widthAnimation, cn);
            Storyboard.SetTargetProperty(widthAnimation, new PropertyPath("Width"));
            storyboard.Children.Add(widthAnimation);
            DoubleAnimation opacityAnimation = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(opacityAnimation, cn);
            Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath("Opacity"));
            storyboard.Children.Add(opacityAnimation);
            FrameworkElement frameworkelement = new FrameworkElement();
            frameworkelement.Resources.Add("rectAnimation", storyboard);
            storyboard.Begin();
        }
        /// <summary>
        /// Same values as Left_2_1; the side in the name does not change the animation.
        /// </summary>
        public void Right_1_2(Canvas cn, System.Windows.Controls.Image im)
        {
            Storyboard storyboard = new Storyboard();
            DoubleAnimation widthAnimation = new DoubleAnimation(im.Width, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(widthAnimation, cn);
            Storyboard.SetTargetProperty(widthAnimation, new PropertyPath("Width"));
            storyboard.Children.Add(widthAnimation);
            DoubleAnimation opacityAnimation = new DoubleAnimation(1, 0, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(opacityAnimation, cn);
            Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath("Opacity"));
            storyboard.Children.Add(opacityAnimation);
            FrameworkElement frameworkelement = new FrameworkElement();
            frameworkelement.Resources.Add("rectAnimation", storyboard);
            storyboard.Begin();
        }
        /// <summary>
        /// Same values as Left_1_2.
        /// </summary>
        public void Right_2_1(Canvas cn, System.Windows.Controls.Image im)
        {
            Storyboard storyboard = new Storyboard();
            DoubleAnimation widthAnimation = new DoubleAnimation(0, im.Width, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(widthAnimation, cn);
            Storyboard.SetTargetProperty(widthAnimation, new PropertyPath("Width"));
            storyboard.Children.Add(widthAnimation);
            DoubleAnimation opacityAnimation = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(1000)));
            Storyboard.SetTarget(opacityAnimation, cn);
            Storyboard.SetTargetProperty(opacityAnimation, new PropertyPath("Opacity"));
            storyboard.Children.Add(opacityAnimation);
            FrameworkElement frameworkelement = new FrameworkElement();
            frameworkelement.Resources.Add("rectAnimation", storyboard);
            storyboard.Begin();
        }
    }
}
