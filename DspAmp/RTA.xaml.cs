/*
 * Draws a row of 61 vertical bars, each a rectangle in its own equal-width column of GridBars,
 * whose filled height shows one value between Ymin and Ymax. SetVal clamps a value into that
 * range, stores it in values and turns it into a top margin, so a larger value leaves a taller
 * bar. DrawControl reapplies the brush and placement of every bar and replays each stored value
 * through SetVal. It runs whenever Ymin, Ymax, BarColor or the control's size changes, because the
 * margins depend on both the range and GridBars.ActualHeight.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Timers;

namespace DspAmp
{
    /// <summary>
    /// Interaction logic for RTA.xaml
    /// </summary>
    public partial class RTA : UserControl
    {
        public static DependencyProperty YminProperty = DependencyProperty.Register("Ymin", typeof(double), typeof(RTA), new FrameworkPropertyMetadata(-120.0, new PropertyChangedCallback(YMinMaxChanged)));
        public static DependencyProperty YmaxProperty = DependencyProperty.Register("Ymax", typeof(double), typeof(RTA), new FrameworkPropertyMetadata(0.0, new PropertyChangedCallback(YMinMaxChanged)));
        public static DependencyProperty BarColorProperty = DependencyProperty.Register("BarColor", typeof(System.Windows.Media.Color), typeof(RTA), new FrameworkPropertyMetadata(System.Windows.Media.Colors.Red, new PropertyChangedCallback(BarColorChanged)));

        private const int N = 61;
        private const int ROW = 0;
        /// <summary>
        /// bars and values share an index; values keeps the last clamped value of each bar so a
        /// redraw can recompute its margin.
        /// </summary>
        private Rectangle[] bars = new Rectangle[N];
        private double[] values = new double[N];

        /// <summary>
        /// Constructor
        /// </summary>
        public RTA()
        {
            InitializeComponent();

            for (int i = 0; i < N; i++)
            {
                ColumnDefinition col = new ColumnDefinition();
                col.Width = new GridLength(1, GridUnitType.Star);
                GridBars.ColumnDefinitions.Add(col);

                // Starts at the middle of the range, -60 with the defaults of -120 and 0; no
                // margin is set here, so the bar's height first reflects it when DrawControl runs.
                values[i] = (Ymin + Ymax) / 2;
                bars[i] = new Rectangle();
                bars[i].Fill = new SolidColorBrush(BarColor);
                bars[i].Stroke = new SolidColorBrush(Colors.White);
                Grid.SetRow(bars[i], ROW);
                Grid.SetColumn(bars[i], i);
                bars[i].HorizontalAlignment = HorizontalAlignment.Stretch;
                bars[i].VerticalAlignment = VerticalAlignment.Stretch;

                GridBars.Children.Add(bars[i]);
            }
        }

        public void SetVal(int i, double v)
        {
            // i must be 0 to 60. Example: height 200, range -120 to 0 and v = -30 give y = 200 -
            // 200 * 90 / 120 = 50, a bar filling the lower three quarters; v = 10 is stored as 0.
            if (v > Ymax)
                values[i] = Ymax;
            else if (v < Ymin)
                values[i] = Ymin;
            else
                values[i] = v;

            // y is measured from the top, so Ymax gives a zero margin (full bar) and Ymin gives a
            // margin equal to the height (empty bar). An empty range (Ymin equal to Ymax) shows an
            // empty bar.
            double y = (Ymax == Ymin) ? GridBars.ActualHeight : GridBars.ActualHeight - (GridBars.ActualHeight) * (values[i] - Ymin) / (Ymax - Ymin);
            bars[i].Margin = new Thickness(0, y, 0, 0);

            this.UpdateLayout();
        }

        public void DrawControl()
        {
            for (int i = 0; i < N; i++)
            {
                // A new brush on each redraw picks up the current BarColor.
                bars[i].Fill = new SolidColorBrush(BarColor);
                bars[i].Stroke = new SolidColorBrush(Colors.White);
                Grid.SetRow(bars[i], ROW);
                Grid.SetColumn(bars[i], i);
                bars[i].HorizontalAlignment = HorizontalAlignment.Stretch;
                bars[i].VerticalAlignment = VerticalAlignment.Stretch;

                // Re-clamps against the current range, so after the range narrows a stored value
                // is overwritten by the clamped one and is not restored if the range widens again.
                SetVal(i, values[i]);
            }
        }

        /// <summary>
        /// Minimum Y
        /// </summary>
        public double Ymin
        {
            get { return (double)GetValue(YminProperty); }
            set { SetValue(YminProperty, value); }
        }

        /// <summary>
        /// Maximum Y
        /// </summary>
        public double Ymax
        {
            get { return (double)GetValue(YmaxProperty); }
            set { SetValue(YmaxProperty, value); }
        }

        private static void YMinMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RTA rta = d as RTA;
            rta.DrawControl();
        }

        /// <summary>
        /// Bar color
        /// </summary>
        public System.Windows.Media.Color BarColor
        {
            get { return (System.Windows.Media.Color)GetValue(BarColorProperty); }
            set { SetValue(BarColorProperty, value); }
        }

        private static void BarColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RTA rta = d as RTA;
            rta.DrawControl();
        }
        
        // Invalidate Graph on Size Changed
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawControl();
        }
    }
}
