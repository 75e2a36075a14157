using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace iWiiBoard_Cover
{
    /// <summary>
    /// A Canvas whose direct children follow the pointer while the left button is held on them.
    /// Whether a child can be dragged is read from CanBeDragged at the press only.
    /// </summary>
    public class DragCanvas : Canvas
    {
        public static readonly DependencyProperty CanBeDraggedProperty = DependencyProperty.RegisterAttached(
            "CanBeDragged", typeof(bool), typeof(DragCanvas), new PropertyMetadata(true));

        public static void SetCanBeDragged(UIElement element, bool value)
        {
            element.SetValue(CanBeDraggedProperty, value);
        }

        UIElement dragged;
        Point start;
        double startLeft;
        double startTop;

        /// <summary>
        /// The Preview events tunnel through here before a Button inside the child takes the press,
        /// and the child's own mouse handlers still fire.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            foreach (UIElement child in Children)
            {
                if (child.IsMouseOver && (bool)child.GetValue(CanBeDraggedProperty))
                {
                    dragged = child;
                    start = e.GetPosition(this);
                    startLeft = double.IsNaN(GetLeft(child)) ? 0 : GetLeft(child);
                    startTop = double.IsNaN(GetTop(child)) ? 0 : GetTop(child);
                    child.CaptureMouse();
                }
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (dragged != null)
            {
                Point p = e.GetPosition(this);
                SetLeft(dragged, startLeft + p.X - start.X);
                SetTop(dragged, startTop + p.Y - start.Y);
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            if (dragged != null)
            {
                dragged.ReleaseMouseCapture();
                dragged = null;
            }
        }
    }
}
