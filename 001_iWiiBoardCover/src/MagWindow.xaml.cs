/*
 * Builds the WPF screen-cover tools. Magnifier and SpotLight paint a captured screenshot as the
 * window background and copy it into a VisualBrush on the circle mCircle. Moving the mouse moves
 * that brush's Viewbox and the circle together, so the circle shows an enlarged part of the image
 * under the pointer. CoverPanelControl records which half of the screen the last press landed on,
 * then sends strong left or right ink gestures to CanvasPlay for that side. The other windows are
 * a draggable full-screen panel, a cover that closes on any click, and a button pop-up that closes
 * itself after five seconds.
 */
namespace iWiiBoard_Cover
{
    /// <summary>
    /// The numeric values are explicit, so casting an int from 0 to 6 gives the matching member.
    /// </summary>
    public enum CoverType
    {
        Magnifier = 0, Spotlight = 1, CoverType1 = 2, QuietCover = 3, Curtain = 4, SavedFiles = 5, FloatBar = 6
    }
    public delegate void PenPageToolBarSelect(CoverType type);

    public partial class SpotLight : System.Windows.Window
    {
        /// <summary>
        /// The window background shows the screenshot at normal size. A second Image of the same
        /// screenshot goes inside a Viewbox and becomes the Visual of the circle's brush, so the
        /// circle paints a part of that same picture. The Image takes the same width and height as
        /// mag, so both copies of the screenshot share one size.
        /// </summary>
        public SpotLight(System.Windows.Media.Imaging.BitmapImage screenshot)
        {
            this.InitializeComponent();

            this.mag.Width = System.Windows.SystemParameters.PrimaryScreenWidth;
            this.mag.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 45;
            System.Windows.Media.ImageBrush brush = new System.Windows.Media.ImageBrush(screenshot);
            this.Background = brush;

            System.Windows.Controls.Viewbox view = new System.Windows.Controls.Viewbox();
            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            img.Width = System.Windows.SystemParameters.PrimaryScreenWidth;
            img.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 45;
            img.Source = screenshot;
            view.Child = img;
            // mCircle.Fill must already be a VisualBrush; the cast throws for any other brush
            // type.
            System.Windows.Media.VisualBrush ovalBrush = (System.Windows.Media.VisualBrush)this.mCircle.Fill;
            ovalBrush.Visual = view;
            // The view starts as a 250 by 250 region; ZoomChanged and the radio buttons change it
            // later.
            ZoomChanged(250);
        }

        /// <summary>
        /// Rect is a value type, so the Viewbox is copied, resized and assigned back; changing the
        /// copy alone would have no effect. X and Y stay as they are, so the region grows from its
        /// top-left corner until the next mouse move centers it again. A smaller w shows a smaller
        /// region stretched over the same circle, which gives stronger magnification.
        /// </summary>
        void ZoomChanged(int w)
        {
            if (this.mCircle != null)
            {
                System.Windows.Media.VisualBrush ovalBrush = (System.Windows.Media.VisualBrush)this.mCircle.Fill;
                System.Windows.Rect rect = ovalBrush.Viewbox;
                rect.Width = w;
                rect.Height = w;
                ovalBrush.Viewbox = rect;
            }
        }

        private void Size_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.RadioButton r = sender as System.Windows.Controls.RadioButton;
            // The button's Tag must hold an integer string, because Convert.ToInt32 throws
            // otherwise. The value is multiplied by 70: a tag of "2" gives a 140 region and "4"
            // gives 280.
            ZoomChanged(System.Convert.ToInt32(r.Tag.ToString().Trim()) * 70);
        }

        private void mCircle_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            System.Windows.Media.VisualBrush vb = (System.Windows.Media.VisualBrush)this.mCircle.Fill;
            // The pointer position is taken relative to this window, the same space the
            // full-screen image is laid out in.
            System.Windows.Point p = e.MouseDevice.GetPosition(this);
            System.Windows.Rect rect = vb.Viewbox;
            double w = rect.Width / 2;
            double h = rect.Height / 2;
            // This centers the source region on the pointer. With a 250 wide region and the
            // pointer at (400, 300), X becomes 275 and Y becomes 175.
            rect.X = p.X - w;

            rect.Y = p.Y - h;
            vb.Viewbox = rect;
            // The circle is moved so its center sits on the pointer. Canvas.SetLeft and SetTop
            // only take effect when mCircle is a child of a Canvas.
            System.Windows.Controls.Canvas.SetLeft(this.mCircle, p.X - this.mCircle.Width / 2);
            System.Windows.Controls.Canvas.SetTop(this.mCircle, p.Y - this.mCircle.Height / 2);
        }

        private void bClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }
    }
  
    public partial class CoverPanelControl : System.Windows.Controls.UserControl
    {
        public double i_Width
        {
            get { return _i_Width; }
            set { _i_Width = value; }
        }
        private double _i_Width = 0;

        public double i_Height
        {
            get { return _i_Height; }
            set { _i_Height = value; }
        }
        private double _i_Height = 0;
        /// <summary>
        /// Holds 0 before any press, 1 after a press on the left half and 2 after a press on the
        /// right half. Both 0 and 2 send gestures to the right side.
        /// </summary>
        int MouseOn = 0;
        public CoverPanelControl()
        {
            this.InitializeComponent();
            PaintBackGround();
            // InkCanvas raises Gesture only when its EditingMode is InkAndGesture or GestureOnly.
            inkLeft.Gesture += new System.Windows.Controls.InkCanvasGestureEventHandler(inkLeft_Gesture);
        }

        private void PaintBackGround()
        {
            this.Background = System.Windows.Media.Brushes.Transparent;
        }

        void inkLeft_Gesture(object sender, System.Windows.Controls.InkCanvasGestureEventArgs e)
        {
            System.Collections.ObjectModel.ReadOnlyCollection<System.Windows.Ink.GestureRecognitionResult> results =
                                        e.GetGestureRecognitionResults();
            // Only the first recognition result counts, and only at Strong confidence; weaker
            // results are ignored.
            if (results.Count > 0 && results[0].RecognitionConfidence == System.Windows.Ink.RecognitionConfidence.Strong)
            {
                // The gesture enum's name is compared as text. Up, Down and every other gesture do
                // nothing.
                string gesture = results[0].ApplicationGesture.ToString().Trim();
                switch (gesture)
                {
                    // A Left gesture calls the _2_1 method and a Right gesture calls the _1_2
                    // method, on the left canvas and image when MouseOn is 1 and on the right ones
                    // otherwise.
                    case "Left":
                        if (MouseOn == 1)
                        {
                            new CanvasPlay().Left_2_1(canLeft, imgLeft);
                        }
                        else
                        {
                            new CanvasPlay().Right_2_1(canRight, imgRight);
                        }
                        break;
                    case "Right":
                        if (MouseOn == 1)
                        {
                            new CanvasPlay().Left_1_2(canLeft, imgLeft);
                        }
                        else
                        {
                            new CanvasPlay().Right_1_2(canRight, imgRight);
                        }
                        break;
                    case "Up":
                        break;
                    case "Down":
                        break;
                    default:
                        break;
                }
            }
        }

        private void UMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void inkMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The x coordinate is taken relative to v1 but compared with half the primary screen
            // width. The halves therefore match the screen only when v1 starts at the screen's
            // left edge. On a 1920 wide screen, x = 700 gives 1 and x = 1200 gives 2.
            double x = e.GetPosition(v1).X;

            if (x < System.Windows.SystemParameters.PrimaryScreenWidth / 2) MouseOn = 1;
            else MouseOn = 2;
        }
    }
  
    public partial class CoverPanel2 : System.Windows.Window
    {
        /// <summary>
        /// The panel is sized to the whole primary screen, and the window stays above other
        /// windows.
        /// </summary>
        public CoverPanel2()
        {
            this.InitializeComponent();
            ResizePanel();
            this.Topmost = true;
        }

        private void ResizePanel()
        {
            this.sPanel.Width = System.Windows.SystemParameters.PrimaryScreenWidth;
            this.sPanel.Height = System.Windows.SystemParameters.PrimaryScreenHeight;
            // The drag button fills the panel width except 140 units; on a 1920 wide screen it is
            // 1780 wide.
            this.dragBut.Width = this.sPanel.Width - 140;
        }

        private void closeBut_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void dragBut_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // DragCanvas lets sPanel be dragged from this point until ExitDrag turns it off again.
            // Focus then returns to cWin.
            DragCanvas.SetCanBeDragged(this.sPanel, true);
            this.cWin.Focus();
        }

        private void DragStart(object sender, System.Windows.Input.MouseEventArgs e)
        {

            DragCanvas.SetCanBeDragged(this.sPanel, true);
            this.cWin.Focus();
        }

        private void DragEnd(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ExitDrag();
        }

        private void closeBut2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void DragMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ExitDrag();
        }

        /// <summary>
        /// Both DragEnd and the mouse leaving the area come here, so dragging ends whichever
        /// happens first.
        /// </summary>
        private void ExitDrag()
        {
            DragCanvas.SetCanBeDragged(this.sPanel, false);
            this.cWin.Focus();
        }
    }
 
    public partial class Magnifier : System.Windows.Window
    {
        /// <summary>
        /// Same setup as SpotLight. The background shows the screenshot, and the circle's
        /// VisualBrush shows a copy wrapped in a Viewbox, starting with a 250 wide region.
        /// </summary>
        public Magnifier(System.Windows.Media.Imaging.BitmapImage screenshot)
        {
            this.InitializeComponent();

            this.mag.Width = System.Windows.SystemParameters.PrimaryScreenWidth;
            this.mag.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 45;
            System.Windows.Media.ImageBrush brush = new System.Windows.Media.ImageBrush(screenshot);
            this.Background = brush;

            System.Windows.Controls.Viewbox view = new System.Windows.Controls.Viewbox();
            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            img.Width = System.Windows.SystemParameters.PrimaryScreenWidth;
            img.Height = System.Windows.SystemParameters.PrimaryScreenHeight - 45;
            img.Source = screenshot;
            view.Child = img;
            System.Windows.Media.VisualBrush ovalBrush = (System.Windows.Media.VisualBrush)this.mCircle.Fill;
            ovalBrush.Visual = view;
            ZoomChanged(250);
        }

        private void Size_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.RadioButton r = sender as System.Windows.Controls.RadioButton;
            // The Tag is parsed and multiplied by 70, so "3" gives a 210 wide region; a
            // non-numeric Tag throws.
            ZoomChanged(System.Convert.ToInt32(r.Tag.ToString().Trim()) * 70); 
        }

        /// <summary>
        /// The Viewbox is resized on a copy of the Rect and assigned back, keeping its corner in
        /// place.
        /// </summary>
        void ZoomChanged(int w)
        {
            if (this.mCircle != null)
            {
                System.Windows.Media.VisualBrush ovalBrush = (System.Windows.Media.VisualBrush)this.mCircle.Fill;
                System.Windows.Rect rect = ovalBrush.Viewbox;
                rect.Width = w;
                rect.Height = w;
                ovalBrush.Viewbox = rect;
            }
        }

        private void bClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void mCircle_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The source region and the circle are both centered on the pointer, so the circle
            // enlarges whatever lies beneath it.
            System.Windows.Media.VisualBrush vb = (System.Windows.Media.VisualBrush)this.mCircle.Fill;
            System.Windows.Point p = e.MouseDevice.GetPosition(this);
            System.Windows.Rect rect = vb.Viewbox;
            double w = rect.Width / 2;
            double h = rect.Height / 2;
            rect.X = p.X - w;

            rect.Y = p.Y - h;
            vb.Viewbox = rect;
            System.Windows.Controls.Canvas.SetLeft(this.mCircle, p.X - this.mCircle.Width / 2);
            System.Windows.Controls.Canvas.SetTop(this.mCircle, p.Y - this.mCircle.Height / 2);
        }
    }

    public partial class SilentCover : System.Windows.Window
    {
        public SilentCover()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any mouse button pressed on the window closes it.
        /// </summary>
        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Close();
        }
    }

    /// <summary>
    /// Carries the button number, 1 to 3, from SelectCovers to its subscribers.
    /// </summary>
    public delegate void iWiiBoardAction(int BtNo);

    public partial class SelectCovers : System.Windows.Window
    {
        public event iWiiBoardAction _BtClick;
        private System.Windows.Threading.DispatcherTimer timer;
        /// <summary>
        /// The window opens at the given screen point with zero width and opacity, and then
        /// WinAni.PlayBrushAni runs on it with 180.
        /// </summary>
        public SelectCovers(double x, double y)
        {
            this.InitializeComponent();
            this.Left = x;
            this.Top = y;
            this.Opacity = 0;
            this.Width = 0;
            new WinAnni.WinAni().PlayBrushAni(this, 180);
            this.Loaded += new System.Windows.RoutedEventHandler(SelectCovers_Loaded);
        }

        /// <summary>
        /// The five-second countdown starts only after the window has loaded. Button clicks do not
        /// restart it.
        /// </summary>
        void SelectCovers_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = System.TimeSpan.FromSeconds(5);
            timer.Tick += new System.EventHandler(timer1_Tick);
            timer.Start();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped before the window closes, so it ticks only once.
            timer.Stop();
            this.Close();
        }
        /// <summary>
        /// _BtClick is invoked without a null check, so a handler must be attached before any
        /// button is clicked.
        /// </summary>
        private void button1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _BtClick(1);
        }

        private void button2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _BtClick(2);
        }

        private void button3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _BtClick(3);
        }
    }

    public delegate void Toolselect(int iIndex);
    public partial class UserControl1 : System.Windows.Controls.UserControl
    {
        public UserControl1()
        {
            this.InitializeComponent();
        }
        private void canvas1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void canvas2_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void canvas4_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void canvas3_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }
    }
}
