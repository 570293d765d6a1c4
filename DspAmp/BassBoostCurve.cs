using System;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BBDSPLib;
using DeviceConfigurationCtrl;
using DspAmp;

namespace BassBoostCtrl
{
    /// <summary>
    /// The bass-boost curve of WndBassBoost. Pinpoint 0 sets a low shelf (corner frequency, gain,
    /// width) and pinpoint 1 a peak (centre frequency, gain, width), the same filter kinds the
    /// equalizer bank starts with; the control draws their summed response in dB over log
    /// frequency. Both handles are dragged with the left button inside the frequency range of the
    /// chosen loudspeaker type and between 0 dB and MAX_GAIN; the wheel over a handle changes its
    /// width. Every change made with the mouse or by SetLoudspeakerType raises CurveChanged.
    /// </summary>
    public class BassBoostCurve : FrameworkElement
    {
        public delegate void CurveChangedEventHandler(object sender, EventArgs e);
        public event CurveChangedEventHandler CurveChanged = null;

        public const int LOUDSPEAKER_SUBWOOFER = 0;
        public const int LOUDSPEAKER_WOOFER = 1;

        /// <summary>
        /// Sample rate of the filter words, as in the de-equalizer fit.
        /// </summary>
        private const double FS = 48000.0;
        private const double MAX_GAIN = 12.0;

        /// <summary>
        /// Pinpoint.Bandwidth codes: the filter's bandwidth relative to its frequency is code / 10.
        /// </summary>
        private const byte MIN_BANDWIDTH = 3;
        private const byte MAX_BANDWIDTH = 30;
        private const byte DEFAULT_BANDWIDTH = 10;

        // Frequency range (log10 Hz) of each loudspeaker type. The ranges do not overlap, so the
        // type of stored settings follows from the shelf frequency (below or above 75 Hz).
        private static readonly double[] RANGE_MIN = { Math.Log10(20.0), Math.Log10(80.0) };
        private static readonly double[] RANGE_MAX = { Math.Log10(70.0), Math.Log10(250.0) };
        private static readonly double RANGE_SPLIT = Math.Log10(75.0);

        // Drawn window: 10 Hz to 1 kHz, -3 dB to 15 dB.
        private const double XMIN = 1.0;
        private const double XMAX = 3.0;
        private const double YMIN = -3.0;
        private const double YMAX = 15.0;
        private const int NPOINTS = 200;
        private const double HANDLE_RADIUS = 6.0;

        private static readonly double[] GRID_FREQUENCIES = { 10, 20, 50, 100, 200, 500, 1000 };
        private static readonly double[] GRID_GAINS = { 0, 3, 6, 9, 12 };

        private int loudspeaker_type;
        private Point[] handles = new Point[2];
        private byte[] bandwidths = new byte[2];
        private DeeqPeak low_shelf = new DeeqPeak((int)DEEQ.DEEQ_T.LS);
        private DeeqPeak peak = new DeeqPeak((int)DEEQ.DEEQ_T.BP);
        private int dragged = -1;
        private int selected = -1;

        public BassBoostCurve()
        {
            bandwidths[0] = bandwidths[1] = DEFAULT_BANDWIDTH;
            SetDefaults(LOUDSPEAKER_SUBWOOFER, 0.0, 0.0);
            Design();
        }

        public int LoudspeakerType
        {
            get { return loudspeaker_type; }
        }

        /// <summary>
        /// Shows stored settings. Settings never set (a pinpoint of type -1, as a new configuration
        /// holds) show the subwoofer profile at 0 dB, which is flat.
        /// </summary>
        public void LoadSettings(BBSettings bb)
        {
            if (bb.Pinpoints[0].PinpointType == -1 || bb.Pinpoints[1].PinpointType == -1)
            {
                bandwidths[0] = bandwidths[1] = DEFAULT_BANDWIDTH;
                SetDefaults(LOUDSPEAKER_SUBWOOFER, 0.0, 0.0);
            }
            else
            {
                loudspeaker_type = (bb.Pinpoints[0].Position.X < RANGE_SPLIT) ? LOUDSPEAKER_SUBWOOFER : LOUDSPEAKER_WOOFER;
                for (int i = 0; i < 2; i++)
                {
                    handles[i] = Clamp(bb.Pinpoints[i].Position.X, bb.Pinpoints[i].Position.Y);
                    bandwidths[i] = Math.Min(MAX_BANDWIDTH, Math.Max(MIN_BANDWIDTH, bb.Pinpoints[i].Bandwidth));
                }
            }
            Design();
            InvalidateVisual();
        }

        /// <summary>
        /// Moves both handles to the default frequencies of the type's range, keeping their gains
        /// and widths.
        /// </summary>
        public void SetLoudspeakerType(int type)
        {
            SetDefaults(type, handles[0].Y, handles[1].Y);
            Design();
            InvalidateVisual();
            OnCurveChanged();
        }

        /// <summary>
        /// Writes the curve into bb: pinpoint 0 as the left boundary (type 1) of the shelf and
        /// pinpoint 1 as a normal pinpoint (type 0), and the shelf and the peak as filters 0 and 1
        /// in the device words the de-equalizer uses (FC = f0/(Fs/2) and GAIN = dB/20 in 1.31, BW
        /// in 3.29). Type is left as it is: MsgBb does not send it.
        /// </summary>
        public void GetSettings(BBSettings bb)
        {
            bb.Pinpoints[0] = new Pinpoint(handles[0].X, handles[0].Y, bandwidths[0], 1);
            bb.Pinpoints[1] = new Pinpoint(handles[1].X, handles[1].Y, bandwidths[1], 0);
            SetFilterWords(bb.Filters[0], low_shelf);
            SetFilterWords(bb.Filters[1], peak);
        }

        private static void SetFilterWords(BiquadParams filter, DeeqFilter source)
        {
            float[] p = source.GetFilterParameters();
            filter.P1 = Utils.Float2UInt_32(1, 31, p[0]);
            filter.P2 = Utils.Float2UInt_32(1, 31, p[1]);
            filter.P3 = Utils.Float2UInt_32(3, 29, p[2]);
        }

        /// <summary>
        /// The shelf at one third and the peak at two thirds of the type's range (log scale).
        /// </summary>
        private void SetDefaults(int type, double gain0, double gain1)
        {
            loudspeaker_type = type;
            double span = RANGE_MAX[type] - RANGE_MIN[type];
            handles[0] = Clamp(RANGE_MIN[type] + span / 3, gain0);
            handles[1] = Clamp(RANGE_MIN[type] + span * 2 / 3, gain1);
        }

        private Point Clamp(double x, double y)
        {
            x = Math.Min(RANGE_MAX[loudspeaker_type], Math.Max(RANGE_MIN[loudspeaker_type], x));
            y = Math.Min(MAX_GAIN, Math.Max(0.0, y));
            return new Point(x, y);
        }

        private void Design()
        {
            low_shelf.FilterSynthesis(FS, Math.Pow(10, handles[0].X), bandwidths[0] / 10.0, handles[0].Y);
            peak.FilterSynthesis(FS, Math.Pow(10, handles[1].X), bandwidths[1] / 10.0, handles[1].Y);
        }

        private void OnCurveChanged()
        {
            if (CurveChanged != null)
                CurveChanged(this, EventArgs.Empty);
        }

        #region Drawing

        private double PixelX(double x)
        {
            return (x - XMIN) * ActualWidth / (XMAX - XMIN);
        }

        private double PixelY(double y)
        {
            return ActualHeight - (y - YMIN) * ActualHeight / (YMAX - YMIN);
        }

        protected override void OnRender(DrawingContext dc)
        {
            // The filled background also makes the whole area hit-testable for the mouse.
            dc.DrawRectangle(new SolidColorBrush(Color.FromRgb(0x20, 0x20, 0x20)), null, new Rect(0, 0, ActualWidth, ActualHeight));

            // The loudspeaker type's range
            Rect range = new Rect(new Point(PixelX(RANGE_MIN[loudspeaker_type]), 0), new Point(PixelX(RANGE_MAX[loudspeaker_type]), ActualHeight));
            dc.DrawRectangle(new SolidColorBrush(Color.FromRgb(0x30, 0x38, 0x48)), null, range);

            Pen grid = new Pen(new SolidColorBrush(Color.FromRgb(0x50, 0x50, 0x50)), 1);
            double dpi = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            Typeface face = new Typeface("Segoe UI");
            foreach (double f in GRID_FREQUENCIES)
            {
                double px = PixelX(Math.Log10(f));
                dc.DrawLine(grid, new Point(px, 0), new Point(px, ActualHeight));
                dc.DrawText(new FormattedText(f >= 1000 ? (f / 1000) + "k" : f.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture,
                    FlowDirection.LeftToRight, face, 10, Brushes.Gray, dpi), new Point(px + 2, ActualHeight - 14));
            }
            foreach (double g in GRID_GAINS)
            {
                double py = PixelY(g);
                dc.DrawLine(grid, new Point(0, py), new Point(ActualWidth, py));
                dc.DrawText(new FormattedText(g + " dB", CultureInfo.InvariantCulture,
                    FlowDirection.LeftToRight, face, 10, Brushes.Gray, dpi), new Point(2, py - 14));
            }

            // Summed response of the two filters
            double[] x = new double[NPOINTS];
            for (int k = 0; k < NPOINTS; k++)
                x[k] = XMIN + k * (XMAX - XMIN) / (NPOINTS - 1);
            double[] y1 = low_shelf.EvaluateTransferFunction(x);
            double[] y2 = peak.EvaluateTransferFunction(x);
            StreamGeometry curve = new StreamGeometry();
            using (StreamGeometryContext ctx = curve.Open())
            {
                ctx.BeginFigure(new Point(PixelX(x[0]), PixelY(y1[0] + y2[0])), false, false);
                for (int k = 1; k < NPOINTS; k++)
                    ctx.LineTo(new Point(PixelX(x[k]), PixelY(y1[k] + y2[k])), true, false);
            }
            dc.DrawGeometry(null, new Pen(Brushes.LightGreen, 2), curve);

            for (int i = 0; i < 2; i++)
            {
                Brush fill = (i == selected) ? Brushes.Red : Brushes.Green;
                dc.DrawEllipse(fill, new Pen(Brushes.White, 1), new Point(PixelX(handles[i].X), PixelY(handles[i].Y)), HANDLE_RADIUS, HANDLE_RADIUS);
            }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            InvalidateVisual();
        }

        #endregion

        #region Mouse

        /// <summary>
        /// The handle under the mouse, or -1.
        /// </summary>
        private int HandleAt(Point p)
        {
            for (int i = 0; i < 2; i++)
            {
                double dx = p.X - PixelX(handles[i].X);
                double dy = p.Y - PixelY(handles[i].Y);
                if (dx * dx + dy * dy <= (HANDLE_RADIUS + 3) * (HANDLE_RADIUS + 3))
                    return i;
            }
            return -1;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            selected = HandleAt(e.GetPosition(this));
            if (selected >= 0)
            {
                dragged = selected;
                CaptureMouse();
            }
            InvalidateVisual();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged < 0)
                return;
            Point p = e.GetPosition(this);
            handles[dragged] = Clamp(XMIN + p.X * (XMAX - XMIN) / ActualWidth, YMIN + (ActualHeight - p.Y) * (YMAX - YMIN) / ActualHeight);
            Design();
            InvalidateVisual();
            OnCurveChanged();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            dragged = -1;
            ReleaseMouseCapture();
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            int i = HandleAt(e.GetPosition(this));
            if (i < 0)
                return;
            int bw = bandwidths[i] + ((e.Delta > 0) ? 1 : -1);
            if (bw < MIN_BANDWIDTH || bw > MAX_BANDWIDTH)
                return;
            bandwidths[i] = (byte)bw;
            selected = i;
            Design();
            InvalidateVisual();
            OnCurveChanged();
            e.Handled = true;
        }

        #endregion
    }
}
