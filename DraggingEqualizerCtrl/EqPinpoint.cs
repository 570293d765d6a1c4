using System;
using System.Windows;
using System.Windows.Media;

namespace DraggingEqualizerCtrl
{
    /// <summary>
    /// The round handle of one equalizer pinpoint on a DrawingBoard. Position.X is log10 of the
    /// frequency and Position.Y the gain in dB; the board places the handle. Bandwidth is a step
    /// count, GetBandwidth gives it in decades. The fill shows the state: DragColor while dragged,
    /// else SelectColor while selected, else FillColor.
    /// </summary>
    public class EqPinpoint : FrameworkElement
    {
        public const double DesignWidth = 14;
        public const double DesignHeight = 14;

        /// <summary>
        /// Decades per bandwidth step, one sample of the board's frequency grid.
        /// </summary>
        public const double BANDWIDTH_STEP = 0.01;

        public Point Position;
        public byte Bandwidth;
        public bool IsLeftBoundary;
        public bool IsRightBoundary;

        private Color fill_color = Colors.LightGreen;
        private Color drag_color = Colors.Green;
        private Color select_color = Colors.Red;
        private bool is_dragged = false;
        private bool is_selected = false;

        public EqPinpoint()
        {
            this.Width = DesignWidth;
            this.Height = DesignHeight;
            Bandwidth = DefaultValues.DEFAULT_EQ_BANDWIDTH;
        }

        public static double GetBandwidth(byte bandwidth)
        {
            return bandwidth * BANDWIDTH_STEP;
        }

        public double GetBandwidth()
        {
            return GetBandwidth(Bandwidth);
        }

        /// <summary>
        /// True while the pointer is over the handle (the board's own capture excluded).
        /// </summary>
        public bool OwnMouseOver
        {
            get { return this.IsMouseOver; }
        }

        public Color FillColor
        {
            get { return fill_color; }
            set { fill_color = value; this.InvalidateVisual(); }
        }

        public Color DragColor
        {
            get { return drag_color; }
            set { drag_color = value; this.InvalidateVisual(); }
        }

        public Color SelectColor
        {
            get { return select_color; }
            set { select_color = value; this.InvalidateVisual(); }
        }

        public bool IsDragged
        {
            get { return is_dragged; }
            set { is_dragged = value; this.InvalidateVisual(); }
        }

        public bool IsSelected
        {
            get { return is_selected; }
            set { is_selected = value; this.InvalidateVisual(); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            Color c = is_dragged ? drag_color : (is_selected ? select_color : fill_color);
            dc.DrawEllipse(new SolidColorBrush(c), new Pen(Brushes.Black, 1),
                new Point(DesignWidth / 2, DesignHeight / 2), DesignWidth / 2 - 1, DesignHeight / 2 - 1);
        }
    }
}
