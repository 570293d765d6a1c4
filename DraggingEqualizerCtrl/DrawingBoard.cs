/*
 * Lets the user place and drag gain points on a frequency axis whose values are powers of ten. It
 * turns those points into a smooth target curve and fits a bank of shelving and peaking filters to
 * that curve. Mouse, wheel and load methods edit the eq_pinpoints list, which is kept sorted by X.
 * Each edit ends in DrawControl, which repositions the point markers, rebuilds eq_curve by
 * cubic-spline interpolation, refits the filters into fr_curve and schedules OnRender. OnRender
 * draws the target area, the fitted response coloured by its error, and optional crossover and
 * summed curves set through SetFilterGraphics. Listeners learn of edits through SynthesisEvent,
 * while axis ranges, colours and readout texts are dependency properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Input;
using FilterSynthesis;
using DeviceConfigurationCtrl;
using DSPLib;

namespace DraggingEqualizerCtrl
{
    /// <summary>
    /// eq_pinpoints is kept in ascending X order, and first_pinpoint and last_pinpoint are its two
    /// boundary entries, which are never deleted. The fit reads both boundary fields directly. If
    /// either is null, InterpolationAlgorithm throws inside its try block and DrawControl returns
    /// -1.
    /// </summary>
    public class DrawingBoard : Canvas
    {
        #region Class variables
        
        //Line widths in pixels
        private const double EQ_LINEWIDTH = 6;
        /// <summary>
        /// FR is the fitted filter-bank response, XO the individual crossover curves and TT the
        /// summed curve, as OnRender uses these widths.
        /// </summary>
        private const double FR_LINEWIDTH = 2;
        private const double XO_LINEWIDTH = 4;
        private const double TT_LINEWIDTH = 3;
        
        //Line colors
        
        private readonly Color XO_LINE_COLOR = Colors.Red;
        /// <summary>
        /// A half-transparent gray (alpha 127 of 255) is used for the three driver channel curves,
        /// while XO_LINE_COLOR marks only xo_curve.
        /// </summary>
        private readonly Color MS_LINE_COLOR = Color.FromArgb(127, 192, 192, 192);
        /// <summary>
        /// Pen colour for the summed curve, drawn only when ShowSumCurve is set.
        /// </summary>
        private readonly Color TT_LINE_COLOR = Colors.Yellow;

        #region Control graphics

        //Frequency axis
        public double[] Xaxis;
        /// <summary>
        /// Xaxis holds Npoints evenly spaced values from XMin to XMax, and Xaxis_lin holds ten
        /// raised to each of them. The crossover response functions are evaluated on Xaxis_lin.
        /// </summary>
        public double[] Xaxis_lin;

        
        // Equalization curve
        public double[] eq_curve;

        //Equalized frequency response
        public double[] fr_curve;

        //Crossover and driver variables
        public DCplx[] xo_curve;
        /// <summary>
        /// Complex responses of the three driver channels, each null when the matching FilterParams
        /// passed to SetFilterGraphics was null; xo_curve is the main channel.
        /// </summary>
        public DCplx[] xo_curve_1;
        public DCplx[] xo_curve_2;
        public DCplx[] xo_curve_3;
        /// <summary>
        /// Spline curves built from the per-channel pinpoints given to SetFilterGraphics. OnRender
        /// adds each one to the summed curve only when both it and its crossover curve are
        /// non-null, weighted by that channel's linear magnitude.
        /// </summary>
        public double[] eq_curve_1;
        public double[] eq_curve_2;
        public double[] eq_curve_3;
        #endregion
        
        #endregion


        #region Events

        /// <summary>
        /// Raised with msgtype 0 for intermediate moves while dragging, and only when
        /// EventOnMouseMove is true. Finished edits raise it with msgtype 1. retval carries the
        /// DrawControl result.
        /// </summary>
        public delegate void SynthesisEventHandler(object sender, SynthesisEventArgs e);
        public event SynthesisEventHandler SynthesisEvent;

        #endregion

        #region Public variables

        /// <summary>
        /// Filter bank fitted to eq_curve: index 0 is a low shelf, index 1 a high shelf, and every
        /// later index a peak filter. SetFlatFilterBank and InterpolationAlgorithm cast by these
        /// positions.
        /// </summary>
        public EqFilter[] eq_filters;
        /// <summary>
        /// Each pinpoint here is also a child of the canvas. Every add and remove updates both
        /// collections, and UpdatePinpointPosition relies on that when it casts each child to
        /// EqPinpoint.
        /// </summary>
        public List<EqPinpoint> eq_pinpoints;

        /// <summary>
        /// The left and right boundary pinpoints. MovePinpoint lets them move only vertically,
        /// DeletePinpoint refuses them, and InterpolationAlgorithm takes the shelf gains from their
        /// Y values.
        /// </summary>
        public EqPinpoint first_pinpoint;
        public EqPinpoint last_pinpoint;

        #endregion

        #region Private variables

        /// <summary>
        /// dragged_pinpoint is set from a left-button press on a pinpoint, or the creation of one,
        /// until the button is released. selected_pinpoint survives the release and is the target
        /// of MoveSelectedPinpoint, ResizeSelectedPinpoint and RemoveSelectedPinpoint.
        /// </summary>
        private EqPinpoint dragged_pinpoint;
        private EqPinpoint selected_pinpoint;

        /// <summary>
        /// Read only by OnRender. The crossover and sum data are computed on every render anyway;
        /// these flags decide only whether they are drawn.
        /// </summary>
        private bool ShowFilterCurve = false;
        private bool ShowSumCurve = false;
        #endregion

        #region Constructor

        public DrawingBoard() : base()
        {
            // ForceCursor makes the board's arrow cursor win over child markers. Focusable lets
            // the board take keyboard focus. ClipToBounds stops curve segments outside the view
            // window from painting beyond the canvas.
            this.Cursor = Cursors.Arrow;
            this.ForceCursor = true;
            this.Focusable = true;
            this.ClipToBounds = true;
            
            // Overrides the registered default of false, so drag moves raise SynthesisEvent unless
            // a caller turns this off.
            EventOnMouseMove = true;
        
            //Create filter bank
            eq_filters = new EqFilter[Nfilters];
            // Nfilters has only a getter and is read here to size the bank, so the bank size is
            // fixed at construction. The two shelves take the first two slots.
            eq_filters[0] = new EqLoShelving();
            eq_filters[1] = new EqHiShelving();
            for (int k = 2; k < Nfilters; ++k)
                eq_filters[k] = new EqPeak();

            //Create pinpoint canvas
            eq_pinpoints = new List<EqPinpoint>();
            first_pinpoint = last_pinpoint = null;
            selected_pinpoint = null;
            dragged_pinpoint = null;

            //Create control graphics
            Xaxis = new double[Npoints];
            // All curve arrays share Npoints samples, so one index k addresses the same frequency
            // in each of them.
            Xaxis_lin = new double[Npoints];
            eq_curve = new double[Npoints];
            fr_curve = new double[Npoints];
            xo_curve = null;
            xo_curve_1 = null;
            xo_curve_2 = null;
            xo_curve_3 = null;
            
            // Example: with XMin 1, XMax 4 and 301 points, delta_f is 0.01, so Xaxis runs 1.00,
            // 1.01, ... 4.00 and Xaxis_lin runs from 10 to 10000.
            double delta_f = (XMax - XMin) / (Npoints - 1);
            for (int k = 0; k < Npoints; ++k)
            {
                Xaxis[k] = XMin + k * delta_f;
                Xaxis_lin[k] = Math.Pow(10, Xaxis[k]);
            }
            // Runs before SizeChanged is hooked, while ActualWidth is still zero. Marker positions
            // are computed again when the first size change triggers DrawControl.
            SetFlatCurve();

            // Canvas coordinates depend on ActualWidth and ActualHeight, so every resize reruns
            // DrawControl to place markers and geometry again.
            this.SizeChanged += DrawingBoard_SizeChanged;
        }

        #endregion

        #region Flat curves
        /// <summary>
        /// Ajustar todos los filtros con valores nulos
        /// </summary>
        public void SetFlatFilterBank()
        {
            ((EqLoShelving)eq_filters[0]).SetAsFlat();
            ((EqHiShelving)eq_filters[1]).SetAsFlat();
            // These casts match the bank layout built in the constructor; reordering the bank
            // means changing them too.
            for (int k = 2; k < Nfilters; ++k)
                ((EqPeak)eq_filters[k]).SetAsFlat();
        }

        /// <summary>
        /// Setear la ecualización a plana (0dB largo de todo su ancho de banda)
        /// </summary>
        public void SetFlatCurve()
        {
            // Zeroing eq_curve first means the two boundary pinpoints start at 0 when they read
            // eq_curve[0] and eq_curve[Npoints - 1].
            SignalProcessing.Set(eq_curve, 0);
            SetFlatFilterBank();
            eq_pinpoints.Clear();
            // Only pinpoint markers are ever added to Children, so clearing it removes every old
            // marker before the two new boundaries go in.
            this.Children.Clear();
              
            first_pinpoint = new EqPinpoint();
            first_pinpoint.Position = new Point(XMin, eq_curve[0]);
            first_pinpoint.FillColor = FillColor;
            first_pinpoint.DragColor = DragColor;
            first_pinpoint.SelectColor = SelectColor;
            // WritePinpointInfo uses these boundary flags to open the readout range out to XMin or
            // XMax.
            first_pinpoint.IsLeftBoundary = true;
            first_pinpoint.IsRightBoundary = false;
            eq_pinpoints.Add(first_pinpoint);
            this.Children.Add(first_pinpoint);

            last_pinpoint = new EqPinpoint();
            last_pinpoint.Position = new Point(XMax, eq_curve[Npoints - 1]);
            last_pinpoint.FillColor = FillColor;
            last_pinpoint.DragColor = DragColor;
            last_pinpoint.SelectColor = SelectColor;
            last_pinpoint.IsLeftBoundary = false;
            last_pinpoint.IsRightBoundary = true;
            eq_pinpoints.Add(last_pinpoint);
            this.Children.Add(last_pinpoint);

            // Recomputes the spline and the filter fit so that eq_curve and fr_curve both show the
            // flat state.
            DrawControl();
        }
        #endregion
        
        #region Curves
        // Show individual curves

        public void EnableShowFilter(bool enable)
        {
            ShowFilterCurve = enable;
            // Only the render pass reads these flags, so invalidating is enough and DrawControl
            // does not need to run again.
            this.InvalidateVisual();
        }

        public void EnableShowSum(bool enable)
        {
            ShowSumCurve = enable;
            this.InvalidateVisual();
        }

        /// <summary>
        /// Calcular la respuesta en frecuencia de un filtro
        /// </summary>
        /// <param name="p"></param>
        /// <param name="fr"></param>
        private void FillFrequencyResponse(FilterParams p, out DCplx[] fr)
        {
            // FilterType 0 is bypass, 1 low-pass, 2 high-pass and 3 band-pass; FilterModel 1
            // selects Butterworth and 0 Linkwitz-Riley. Any other type or model yields a null fr.
            // The caller stores that null as is, and OnRender then draws nothing for that channel.
            switch (p.FilterType)
            {
                case 0://FILTER_BYPASS:
                    // Bypass is unity gain with zero phase at every sample, so its dB curve is
                    // flat at 0.
                    fr = new DCplx[Npoints];
                    for (int k = 0; k < Npoints; ++k)
                        fr[k] = new DCplx(1, 0);
                    break;
                case 1://FILTER_LP:
                    // Responses are evaluated at Xaxis_lin, the linear form of the axis grid.
                    if (p.FilterModel == 1)//BUTTERWORTH
                    {
                        FilterSynthesis.FilterSynthesis.BW_LP_frequency_response(
                            p.LPOrd, 
                            p.LPFc, 
                            p.InvertPhase, 
                            Xaxis_lin, 
                            out fr);
                    }
                    else if (p.FilterModel == 0)//LINKWITZ-RILEY
                    {
                        FilterSynthesis.FilterSynthesis.LR_LP_frequency_response(
                            p.LPOrd, 
                            p.LPFc, 
                            p.InvertPhase,
                            Xaxis_lin, 
                            out fr);
                    }
                    else fr = null;
                    break;
                case 2://FILTER_HP:
                    if (p.FilterModel == 1)//BUTTERWORTH
                    {
                        FilterSynthesis.FilterSynthesis.BW_HP_frequency_response(
                            p.HPOrd, 
                            p.HPFc, 
                            p.InvertPhase, 
                            Xaxis_lin, 
                            out fr);
                    }
                    else if (p.FilterModel == 0)//LINKWITZ-RILEY
                    {
                        FilterSynthesis.FilterSynthesis.LR_HP_frequency_response(
                            p.HPOrd, 
                            p.HPFc, 
                            p.InvertPhase,
                            Xaxis_lin, 
                            out fr);
                    }
                    else fr = null;
                    break;
                case 3://FILTER_BP:
                    DCplx[] HFr, LFr;
                    // The band-pass response is the sample-wise complex product of a high-pass and
                    // a low-pass. Only the high-pass receives p.InvertPhase and the low-pass is
                    // built with false, so the polarity flag is applied once instead of cancelling
                    // itself out.
                    if (p.FilterModel == 1)//BUTTERWORTH
                    {
                        FilterSynthesis.FilterSynthesis.BW_HP_frequency_response(
                            p.HPOrd, 
                            p.HPFc, 
                            p.InvertPhase, 
                            Xaxis_lin, 
                            out HFr);
                        FilterSynthesis.FilterSynthesis.BW_LP_frequency_response(
                            p.LPOrd, 
                            p.LPFc, 
                            false, 
                            Xaxis_lin, 
                            out LFr);
                        // Multiplying complex values multiplies their magnitudes and adds their
                        // phases, so in dB the two filter skirts add up.
                        fr = new DCplx[Npoints];
                        for (int k = 0; k < Npoints; ++k)
                            fr[k] = new DCplx(HFr[k] * LFr[k]);
                    }
                    else if (p.FilterModel == 0)//LINKWITZ-RILEY
                    {
                        FilterSynthesis.FilterSynthesis.LR_HP_frequency_response(
                            p.HPOrd, 
                            p.HPFc, 
                            p.InvertPhase, 
                            Xaxis_lin, 
                            out HFr);
                        FilterSynthesis.FilterSynthesis.LR_LP_frequency_response(
                            p.LPOrd, 
                            p.LPFc, 
                            false, 
                            Xaxis_lin, 
                            out LFr);
                        fr = new DCplx[Npoints];
                        for (int k = 0; k < Npoints; ++k)
                            fr[k] = new DCplx(HFr[k] * LFr[k]);
                    }
                    else fr = null;
                    break;
                default:
                    fr = null;
                    break;
            }
        }

        //Set curves
        public void SetFilterGraphics(
            FilterParams xo, 
            FilterParams xo_1, 
            FilterParams xo_2, 
            FilterParams xo_3,
            Pinpoint[] pp_1,
            Pinpoint[] pp_2,
            Pinpoint[] pp_3)
        {
            // Each channel is handled on its own. A null parameter set clears both that channel's
            // crossover curve and its spline curve, so OnRender drops the channel from the
            // individual and summed plots.
            if (xo != null)
            {
                FillFrequencyResponse(xo, out xo_curve);
            }
            else
            {
                xo_curve = null;
            }
            if (xo_1 != null)
            {
                FillFrequencyResponse(xo_1, out xo_curve_1);
                // The channel pinpoints are interpolated as given, without the sorting or boundary
                // clamping that LoadEqualizer applies.
                SplineInterpolation(pp_1, out eq_curve_1);
            }
            else
            {
                xo_curve_1 = null;
                eq_curve_1 = null;
            }
            if (xo_2 != null)
            {
                FillFrequencyResponse(xo_2, out xo_curve_2);
                SplineInterpolation(pp_2, out eq_curve_2);
            }
            else
            {
                xo_curve_2 = null;
                eq_curve_2 = null;
            }
            if (xo_3 != null)
            {
                FillFrequencyResponse(xo_3, out xo_curve_3);
                SplineInterpolation(pp_3, out eq_curve_3);
            }
            else
            {
                xo_curve_3 = null;
                eq_curve_3 = null;
            }
            // Redraws once, after all four channels have been set.
            DrawControl(); 
        }
       
        #endregion

        #region Load Equalizer

        /// <summary>
        /// Replaces the whole editor state from a stored pinpoint array and returns 0. It returns
        /// -1 at the first entry whose type is not -1, 0, 1 or 2. Entries of type -1 are skipped as
        /// empty slots.
        /// </summary>
        public int LoadEqualizer(Pinpoint[] pp)
        {
            EqPinpoint temp_eq_pinpoint;

            //Flat start
            SignalProcessing.Set(eq_curve, 0);
            // Both curves start from zero before the new pinpoints are interpolated.
            SignalProcessing.Set(fr_curve, 0);
            //Initialize filter bank as flat
            SetFlatFilterBank();
            //Initialize the pinpoint array
            eq_pinpoints.Clear();
            // Nulling the boundary fields means only entries of type 1 and 2 in the loop below can
            // set them.
            first_pinpoint = null;
            last_pinpoint = null;
            //Initialize the pinpoint graphical elements
            this.Children.Clear();

            for (int k = 0; k < pp.Length; k++)
            {
                if (pp[k].PinpointType != -1)
                {
                    temp_eq_pinpoint = new EqPinpoint();
                    temp_eq_pinpoint.Bandwidth = pp[k].Bandwidth;
                    temp_eq_pinpoint.FillColor = FillColor;
                    temp_eq_pinpoint.DragColor = DragColor;
                    temp_eq_pinpoint.SelectColor = SelectColor;

                    if (pp[k].PinpointType == 1)//Left boundary
                    {
                        // A left boundary keeps its stored gain but is forced to XMin, and a right
                        // boundary to XMax, whatever X it was stored with.
                        temp_eq_pinpoint.Position = new Point(XMin, pp[k].Position.Y);
                        temp_eq_pinpoint.IsLeftBoundary = true;
                        temp_eq_pinpoint.IsRightBoundary = false;
                        first_pinpoint = temp_eq_pinpoint;
                    }
                    else if (pp[k].PinpointType == 2)//Right boundary
                    {
                        temp_eq_pinpoint.Position = new Point(XMax, pp[k].Position.Y);
                        temp_eq_pinpoint.IsLeftBoundary = false;
                        temp_eq_pinpoint.IsRightBoundary = true;
                        last_pinpoint = temp_eq_pinpoint;
                    }
                    else if (pp[k].PinpointType == 0)//Normal
                    {
                        temp_eq_pinpoint.Position = pp[k].Position;
                        temp_eq_pinpoint.IsLeftBoundary = false;
                        temp_eq_pinpoint.IsRightBoundary = false;
                    }
                    else
                    {
                        // Returns before sorting or redrawing. The pinpoints added so far stay in
                        // the list and on the canvas.
                        return -1;
                    }
                    // The list and the canvas children receive the same object, keeping the two
                    // collections in step.
                    eq_pinpoints.Add(temp_eq_pinpoint);
                    this.Children.Add(temp_eq_pinpoint);
                }
            }

            //Ordenar los pinpoints
            eq_pinpoints.Sort(ComparePinpoints);

            // The list was just sorted by X because the input order is not guaranteed. The spline
            // in DrawControl and the neighbour checks in MovePinpoint both depend on that order.
            DrawControl();
            return 0;
        }

        /// <summary>
        /// Turns 31 per-band gains into ten pinpoints by averaging neighbouring bands: one group of
        /// four, then nine groups of three. The group of four sits at freqs[2] and each group of
        /// three at the freqs entry of its middle band. It reads gains[0] through gains[30], so the
        /// array needs at least 31 entries.
        /// </summary>
        public int LoadGraphicEqualizer(sbyte[] gains)
        {
            // X positions in the same units as Xaxis, XMin and XMax, one per band.
            float[] freqs = new float[]
            {
                1.30103f,                   
                1.39794f,                   
                1.4983106f,                 
                1.60206f,                   
                1.69897f,                   
                1.7993406f,                 
                1.90309f,                   
                2.0f,                       
                2.09691f,
                2.20412f,
                2.30103f,                   
                2.39794f,                   
                2.4983106f,                
                2.60206f,                  
                2.69897f,                  
                2.7993405f,                
                2.90309f,                  
                3.0f,                       
                3.09691f,
                3.20412f,
                3.30103f,                  
                3.39794f,                  
                3.4983106f,                
                3.60206f,                  
                3.69897f,                  
                3.7993405f,                
                3.90309f,                  
                4.0f,                       
                4.09691f,                  
                4.20412f,                  
                4.30103f                   
            };

            Pinpoint[] pinpoints = new Pinpoint[DefaultValues.PINPOINTS];

            // Each group sum is scaled by 0.1 and divided by its size. Bands 0 to 3 at 30, 20, 10
            // and 0 give (60 * 0.1) / 4 = 1.5. The sbyte values add as int, so the sum cannot
            // wrap. Type 1 marks the left boundary, so LoadEqualizer replaces freqs[2] with XMin.
            pinpoints[0] = new Pinpoint(
                freqs[2], 
                (gains[0] + gains[1] + gains[2] + gains[3]) * 0.1f / 4,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                1);

            // Groups 1 to 8 are normal pinpoints (type 0). The last group (bands 28-30) becomes the
            // right boundary (type 2), and LoadEqualizer moves it to XMax.
            pinpoints[1] = new Pinpoint(
                freqs[5],
                (gains[4] + gains[5] + gains[6]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                0);

            // Example: bands 7 to 9 at -20, -10 and 0 give (-30 * 0.1) / 3 = -1.
            pinpoints[2] = new Pinpoint(
                freqs[8],
                (gains[7] + gains[8] + gains[9]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH, 
                0);

            pinpoints[3] = new Pinpoint(
                freqs[11],
                (gains[10] + gains[11] + gains[12]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                0);

            pinpoints[4] = new Pinpoint(
                freqs[14],
                (gains[13] + gains[14] + gains[15]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                0);

            pinpoints[5] = new Pinpoint(
                freqs[17],
                (gains[16] + gains[17] + gains[18]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                0);

            pinpoints[6] = new Pinpoint(
                freqs[20],
                (gains[19] + gains[20] + gains[21]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                0);

            pinpoints[7] = new Pinpoint(
                freqs[23],
                (gains[22] + gains[23] + gains[24]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                0);

            pinpoints[8] = new Pinpoint(
                freqs[26],
                (gains[25] + gains[26] + gains[27]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                0);

            // The right boundary (type 2).
            pinpoints[9] = new Pinpoint(
                freqs[29],
                (gains[28] + gains[29] + gains[30]) * 0.1f / 3,
                DefaultValues.DEFAULT_EQ_BANDWIDTH,
                2);

            // The result comes from LoadEqualizer; every pinpoint type used here is one it
            // accepts.
            return LoadEqualizer(pinpoints);
        }

        #endregion
        
        #region Pinpoint functions

        /// <summary>
        /// Adds a pinpoint at an already quantised position. It marks the new point as dragged and
        /// selected, so the same press carries on as a drag, and re-sorts the list so the point
        /// sits between its X neighbours. Always returns 0.
        /// </summary>
        private int CreateNewPinpoint(Point pos)
        {
            EqPinpoint eqPinpoint = new EqPinpoint();
            eqPinpoint.Position = pos;
            eqPinpoint.FillColor = FillColor;
            eqPinpoint.DragColor = DragColor;
            eqPinpoint.SelectColor = SelectColor;
            eq_pinpoints.Add(eqPinpoint);
            // Sorting before any move matters because MovePinpoint finds neighbours by list index.
            eq_pinpoints.Sort(ComparePinpoints);
            eqPinpoint.IsDragged = true;
            dragged_pinpoint = eqPinpoint;
            eqPinpoint.IsSelected = true;
            selected_pinpoint = eqPinpoint;
            this.Children.Add(eqPinpoint);

            // Actualizar info del pinpoint
            WritePinpointInfo(eqPinpoint);
            
            // Redraws at once so the new point already shapes eq_curve before the first drag step.
            DrawControl();
            return 0;
        }
        /// <summary>
        /// Comparar dos pinpoints en la abscisa
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static int ComparePinpoints(EqPinpoint x, EqPinpoint y)
        {
            // Null sorts before any pinpoint. Otherwise only X is compared, so points with equal X
            // compare as 0, and the unstable List.Sort may put them in either order.
            if (x == null)
            {
                if (y == null)
                    return 0;
                else
                    return -1;
            }
            else if (y == null)
            {
                return 1;
            }
            return x.Position.X.CompareTo(y.Position.X);
        }

        /// <summary>
        /// Returns -2 without any change for the two boundary pinpoints. Otherwise it clears any
        /// drag or selection reference to the removed point, so later mouse handlers cannot act on
        /// it, and returns the DrawControl result.
        /// </summary>
        private int DeletePinpoint(EqPinpoint pp)
        {
            if (pp == first_pinpoint || pp == last_pinpoint)
                return -2;
            if (dragged_pinpoint == pp)
                dragged_pinpoint = null;
            if (selected_pinpoint == pp)
                selected_pinpoint = null;

            // Removing from both Children and eq_pinpoints keeps the two collections matching.
            this.Children.Remove(pp);
            eq_pinpoints.Remove(pp);
            return DrawControl();
        }
        #endregion
        
        #region Position/Drawing functions

        private void DrawingBoard_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawControl();
        }

        /// <summary>
        /// Redibujar el pinpoint en canvas.
        /// </summary>
        /// <param name="pp">Pinpoint al cual se le debe redibujar.</param>
        public void UpdatePinpointPosition(EqPinpoint pp)
        {
            // Maps the value-space position to canvas pixels. The marker is hidden when its centre
            // falls outside the canvas, for example after XMinView and XMaxView zoom in.
            double p, q, left, right, top, bottom;
            Point _pp = Val2Pos(pp.Position);
            p = _pp.X;
            q = _pp.Y;
            if (p < 0 || p > this.ActualWidth || q < 0 || q > this.ActualHeight)
                pp.Visibility = System.Windows.Visibility.Hidden;
            else
                pp.Visibility = System.Windows.Visibility.Visible;

            // Centres the marker on the point: with DesignWidth 10 and p = 200, Left becomes 195.
            // Right and Bottom are measured from the far edges, but Canvas gives Left and Top
            // priority when both sides are set, so those two decide the placement.
            left = p - EqPinpoint.DesignWidth / 2;
            right = this.ActualWidth - (p - EqPinpoint.DesignWidth / 2);
            top = q - EqPinpoint.DesignHeight / 2;
            bottom = this.ActualHeight - (q - EqPinpoint.DesignHeight / 2);

            // Every child added by this class is an EqPinpoint, which this cast depends on. The
            // loop stops at the first match.
            foreach (UIElement u in this.Children)
            {
                if (((EqPinpoint)u).Equals(pp))
                {
                    Canvas.SetLeft(u, left);
                    Canvas.SetRight(u, right);
                    Canvas.SetTop(u, top);
                    Canvas.SetBottom(u, bottom);
                    return;
                }
            }
        }

        /// <summary>
        /// Truncar en muestra más cercana dentro del array de eje horizontal
        /// </summary>
        /// <param name="x"></param>
        /// <param name="clip"></param>
        /// <returns></returns>
        private double XQtz(double x, bool clip)
        {
            // Rounds x to the nearest grid sample. With XMin 1 and delta_f 0.01, x = 1.234 gives
            // n1 = 23 and returns 1.23. With clip set, results past either end are pulled back to
            // XMin or XMax. Without it, a value beyond the axis is kept; the spline uses this for
            // anchor points that fall off the grid.
            double delta_f = (XMax - XMin) / (Npoints - 1);
            int n1 = (int)Math.Round((x - XMin) / delta_f);
            double xq = XMin + n1 * delta_f;
            if (clip)
            {
                if (xq > XMax)
                    return XMax;
                if (xq < XMin)
                    return XMin;
            }
            return xq;
        }

        /// <summary>
        /// Builds the fill geometry for eq_curve over the visible part of the axis and returns 0,
        /// or -1 with a null geometry if anything throws. The figure starts and ends on the 0 dB
        /// line at the left and right canvas edges, so filling it shades the area between the curve
        /// and 0 dB.
        /// </summary>
        public int CreateEqDrawing(ref Geometry drawing, bool closed_figure)
        {
            try
            {
                double delta_x = (XMax - XMin) / (Npoints - 1);
                double y0 = 0;
                double x, y;
                //Restringir a los límites visibles
                int n1 = (int)Math.Ceiling((XMinView - XMin) / delta_x);
                // Ceiling and floor keep n1 and n2 on samples inside [XMinView, XMaxView]. With
                // XMin 1, a step of 0.01 and a view from 1.234 to 2.5, n1 is 24 and n2 is 150.
                int n2 = (int)Math.Floor((XMaxView - XMin) / delta_x);

                //Crear el dibujo('figure')
                PathGeometry pg = new PathGeometry();
                PathFigure pf = new PathFigure();
                PolyLineSegment s = new PolyLineSegment();
                // Inicializar dibujo con una línea vacía
                x = 0;
                // Maps values to pixels, flipped because canvas Y grows downwards. With YMinView
                // -20, YMaxView 20 and a height of 200, 0 dB maps to 100 and +10 dB to 50.
                y = (ActualHeight) - ((y0 - YMinView) * ActualHeight / (YMaxView - YMinView));
                s.Points.Add(new Point(x, y));

                //Construyendo el dibujo
                pf.IsClosed = closed_figure;
                pf.StartPoint = new Point(x, y);
                // Between the two edge points, each visible sample is placed at its pixel X.
                for (int c = n1; c <= n2; ++c)
                {
                    x = (Xaxis[c] - XMinView) * ActualWidth / (XMaxView - XMinView);
                    y = (ActualHeight) - ((eq_curve[c] - YMinView) * ActualHeight / (YMaxView - YMinView));
                    s.Points.Add(new Point(x, y));
                }
                x = ActualWidth;
                y = (ActualHeight) - ((y0 - YMinView) * ActualHeight / (YMaxView - YMinView));
                s.Points.Add(new Point(x, y));
                pf.Segments.Add(s);
                pg.Figures.Add(pf);
                drawing = pg;
                return 0;
            }
            catch
            {
                drawing = null;
                return -1;
            }
        }

        /// <summary>
        /// Built the same way as CreateEqDrawing but traced over fr_curve, the response fitted by
        /// the filter bank.
        /// </summary>
        public int CreateFrDrawing(ref Geometry drawing, bool closed_figure)
        {
            try
            {
                double delta_x = (XMax - XMin) / (Npoints - 1);
                double y0 = 0;
                double x, y;
                //Restringir a los límites visibles
                int n1 = (int)Math.Ceiling((XMinView - XMin) / delta_x);
                int n2 = (int)Math.Floor((XMaxView - XMin) / delta_x);

                //Crear el dibujo('figure')
                PathGeometry pg = new PathGeometry();
                PathFigure pf = new PathFigure();
                PolyLineSegment s = new PolyLineSegment();
                // Inicializar dibujo con una línea vacía
                x = 0;
                y = (ActualHeight) - ((y0 - YMinView) * ActualHeight / (YMaxView - YMinView));
                s.Points.Add(new Point(x, y));

                //Construyendo el dibujo
                pf.IsClosed = closed_figure;
                pf.StartPoint = new Point(x, y);
                for (int c = n1; c <= n2; ++c)
                {
                    x = (Xaxis[c] - XMinView) * ActualWidth / (XMaxView - XMinView);
                    y = (ActualHeight) - ((fr_curve[c] - YMinView) * ActualHeight / (YMaxView - YMinView));
                    s.Points.Add(new Point(x, y));
                }
                x = ActualWidth;
                y = (ActualHeight) - ((y0 - YMinView) * ActualHeight / (YMaxView - YMinView));
                s.Points.Add(new Point(x, y));
                pf.Segments.Add(s);
                pg.Figures.Add(pf);
                drawing = pg;
                return 0;
            }
            catch
            {
                drawing = null;
                return -1;
            }
        }

        /// <summary>
        /// Draws a polyline for any array of Npoints values. It returns 1 and leaves drawing
        /// untouched when dd is null. Unlike the two methods above, the ends use the curve's own
        /// values at n1 and n2, pinned to the canvas edges, so the line never drops to 0 dB.
        /// </summary>
        public int CreateDrawing(double[] dd, ref Geometry drawing, bool closed_figure)
        {
            try
            {
                if (dd != null)
                {
                    double delta_x = (XMax - XMin) / (Npoints - 1);
                    double x, y;
                    //Restringir a los límites visibles
                    int n1 = (int)Math.Ceiling((XMinView - XMin) / delta_x);
                    int n2 = (int)Math.Floor((XMaxView - XMin) / delta_x);

                    //Crear el dibujo('figure')
                    PathGeometry pg = new PathGeometry();
                    PathFigure pf = new PathFigure();
                    PolyLineSegment s = new PolyLineSegment();
                    // Inicializar dibujo con una línea vacía
                    x = 0;
                    y = (ActualHeight) - ((dd[n1] - YMinView) * ActualHeight / (YMaxView - YMinView));
                    s.Points.Add(new Point(x, y));

                    //Construyendo el dibujo
                    pf.IsClosed = closed_figure;
                    pf.StartPoint = new Point(x, y);
                    // The loop covers only the samples strictly between n1 and n2, because those
                    // two are drawn at x = 0 and x = ActualWidth.
                    for (int c = n1 + 1; c < n2; ++c)
                    {
                        x = (Xaxis[c] - XMinView) * ActualWidth / (XMaxView - XMinView);
                        y = (ActualHeight) - ((dd[c] - YMinView) * ActualHeight / (YMaxView - YMinView));
                        s.Points.Add(new Point(x, y));
                    }
                    x = ActualWidth;
                    y = (ActualHeight) - ((dd[n2] - YMinView) * ActualHeight / (YMaxView - YMinView));
                    s.Points.Add(new Point(x, y));
                    pf.Segments.Add(s);
                    pg.Figures.Add(pf);
                    drawing = pg;
                    return 0;
                }
                return 1;
            }
            catch
            {
                drawing = null;
                return -1;
            }
        }

        /// <summary>
        /// Full refresh after any change: repositions the markers, rebuilds eq_curve from
        /// eq_pinpoints, refits the filter bank into fr_curve and requests a render. Returns the
        /// fit result: 0 when SignalProcessing.IsZero accepted the residual at
        /// INTERPOLATION_THRESHOLD_DB, 1 when every filter was used without that, and -1 when the
        /// fit threw.
        /// </summary>
        public int DrawControl()
        {
            int r = 0;
            //Update pinpoints
            foreach (EqPinpoint pp in eq_pinpoints)
                UpdatePinpointPosition(pp);

            // The spline has to run first, because InterpolationAlgorithm fits its filters to the
            // eq_curve it writes.
            SplineInterpolation();

            r = InterpolationAlgorithm(
                Fs, 
                Xaxis, 
                eq_curve, 
                DefaultValues.INTERPOLATION_THRESHOLD_DB, 
                ref fr_curve);
            // This only schedules OnRender; the actual drawing happens later in the render pass.
            this.InvalidateVisual();
            return r;
        }

        #region Spline interpolation

        /// <summary>
        /// Builds eq_curve as piecewise natural cubic splines. Pinpoints are grouped into clusters
        /// of close X neighbours. Each cluster's spline passes through a 0 dB anchor two bandwidths
        /// left of its first point, each pinpoint, the midpoint of each adjacent pair, and a 0 dB
        /// anchor two bandwidths right of its last point. Samples outside every cluster stay at 0.
        /// Expects eq_pinpoints sorted by X.
        /// </summary>
        private int SplineInterpolation()
        {
            int p0 = 0;
            int p = 0;

            // Empezar con una superficie plana
            SignalProcessing.Set(eq_curve, 0);

            // p0 is the first pinpoint of the current cluster and p grows to its last. After each
            // cluster, both move just past it.
            while (p0 < eq_pinpoints.Count)
            {
                while (p + 1 < eq_pinpoints.Count)
                {
                    // Two neighbours join the same cluster when their gap is less than twice the
                    // sum of their bandwidths; with GetBandwidth 0.1 on both, a gap of 0.3 is
                    // below 0.4 and joins, while 0.5 starts a new cluster. A split needs a gap of
                    // at least 2*bw_left + 2*bw_right, so one cluster's right anchor never lies
                    // past the next cluster's left anchor and clusters write separate spans of
                    // eq_curve.
                    if (eq_pinpoints[p + 1].Position.X - eq_pinpoints[p].Position.X <
                        (eq_pinpoints[p + 1].GetBandwidth() + eq_pinpoints[p].GetBandwidth()) * 2)
                        ++p;
                    else
                        break;
                }

                // xl and xr are clipped to the axis so the sample range below stays inside the
                // arrays. The anchor control points use the unclipped values, so a point near XMin
                // or XMax keeps the same curve shape.
                double xl = XQtz(eq_pinpoints[p0].Position.X - 2 * eq_pinpoints[p0].GetBandwidth(), true);
                double xr = XQtz(eq_pinpoints[p].Position.X + 2 * eq_pinpoints[p].GetBandwidth(), true);

                List<ControlPoint> cp = new List<ControlPoint>();
                // N counts control points. A cluster of m pinpoints gives 2m + 1 of them (two
                // anchors, m points and m - 1 midpoints), so N is at least 3.
                int N = 0;

                // ControlPoint(0)
                double temp_x = XQtz(eq_pinpoints[p0].Position.X - 2 * eq_pinpoints[p0].GetBandwidth(), false);
                cp.Add(new ControlPoint(temp_x, 0, p0 + 1));
                N++;

                for (int k = p0; k <= p; k++)
                {
                    cp.Add(new ControlPoint(eq_pinpoints[k].Position.X, eq_pinpoints[k].Position.Y, 0));
                    N++;

                    if (k < p)
                    {
                        // Each midpoint averages the X and the gain of the two neighbours, with X
                        // quantised to the grid.
                        temp_x = XQtz((eq_pinpoints[k].Position.X + eq_pinpoints[k + 1].Position.X) / 2, true);
                        cp.Add(new ControlPoint(
                                temp_x,
                                (eq_pinpoints[k].Position.Y + eq_pinpoints[k + 1].Position.Y) / 2,
                                k));
                        N++;
                    }
                }

                // ControlPoint(n)
                temp_x = XQtz(eq_pinpoints[p].Position.X + 2 * eq_pinpoints[p].GetBandwidth(), false);
                cp.Add(new ControlPoint(temp_x, 0, p + 1));
                N++;
                //Tridiagonal matrix
                double[] h = new double[N - 1];
                // h[k] is the X spacing between control points k and k + 1, and hi[k] is the
                // change in slope across point k + 1. Both feed the natural-spline system for the
                // second derivatives.
                for (int k = 0; k < N - 1; k++)
                    h[k] = cp[k + 1].X - cp[k].X;
                double[] hi = new double[N - 2];
                for (int k = 0; k < N - 2; k++)
                    hi[k] = (cp[k + 2].Y - cp[k + 1].Y) / h[k + 1] - (cp[k + 1].Y - cp[k].Y) / h[k];
                // M holds the second derivative at each control point. M[0] and M[N - 1] are fixed
                // at 0, as a natural spline requires. The interior N - 2 values solve a symmetric
                // tridiagonal system with diagonal D, off-diagonal SDT and right side F.
                double[] M = new double[N];
                double[] D = new double[N - 2];
                double[] SD = new double[N - 2];
                double[] SDT = new double[N - 3];
                double[] F = new double[N - 2];

                // Worked example: one pinpoint at X 2.0, gain 6 and GetBandwidth 0.1 gives control
                // points (1.8, 0), (2.0, 6) and (2.2, 0). Then h is 0.2 and 0.2, hi[0] = -30 - 30
                // = -60, D[0] = 0.8 and F[0] = -360.
                for (int k = 0; k < N - 3; ++k)
                {
                    D[k] = 2 * (h[k] + h[k + 1]);
                    SDT[k] = h[k + 1];
                    F[k] = 6 * hi[k];
                }

                // The last diagonal and right-side entries are set outside the loop because SDT
                // has one entry fewer than D. For a single pinpoint N is 3, SDT is empty and the
                // solve reduces to M[1] = F[0] / D[0], which is -450 in the example.
                D[N - 3] = 2 * (h[N - 3] + h[N - 2]);
                F[N - 3] = 6 * hi[N - 3];
                SolveTriDiag(D, SDT, F, ref SD);
                M[0] = 0;
                SD.CopyTo(M, 1);
                M[N - 1] = 0;

                double[] cp1 = new double[N];
                double[] cp0 = new double[N];

                // cp1 and cp0 form the linear part of the cubic on segment k, chosen so the
                // segment passes through both of its end control points. In the single-pinpoint
                // example, cp1[1] = 30 + 15 = 45 and cp0[1] = 0.
                for (int k = 1; k < N; ++k)
                {
                    cp1[k] = (cp[k].Y - cp[k - 1].Y) / h[k - 1] - (h[k - 1] * (M[k] - M[k - 1]) / 6);
                    cp0[k] = cp[k - 1].Y - (h[k - 1] * h[k - 1] * (M[k - 1]) / 6);
                }

                double delta_x = (XMax - XMin) / (Npoints - 1);
                int c = 1;
                // Truncar en los muestreos del array
                int n1 = (int)Math.Ceiling((xl - XMin) / delta_x);
                int n2 = (int)Math.Floor((xr - XMin) / delta_x);
                // Walks the grid samples from n1 to n2 inclusive, writing the spline value at each
                // one.
                for (int k = n1; k <= n2; k++)
                {
                    double x = XMin + k * delta_x;
                    // c advances to the first control point at or beyond x, so sample x lies in
                    // the segment from c - 1 to c. x only rises with k, so c never needs to go
                    // back.
                    while (x > cp[c].X && c < N - 1)
                        ++c;
                    if (c <= N - 1)
                    {
                        // Standard cubic-spline evaluation. In the single-pinpoint example, x =
                        // 1.9 gives (0.001 * -450) / 1.2 + 45 * 0.1 = 4.125, and x = 2.0 gives
                        // exactly 6.
                        double y = Math.Pow((x - cp[c - 1].X), 3) * M[c];
                        y += Math.Pow((cp[c].X - x), 3) * M[c - 1];
                        y /= (6 * h[c - 1]);
                        y += (cp1[c] * (x - cp[c - 1].X)) + cp0[c];
                        eq_curve[k] = y;
                    }
                }
                // The next cluster begins at the first pinpoint not taken by this one.
                p0 = p + 1; p = p0;
            }

            return 0;
        }

        /// <summary>
        /// Builds the same spline as the parameterless version, but from a Pinpoint array into a
        /// new curve array. Entries are counted from the start until the first one whose type is
        /// not 0, 1 or 2. They are used in the given order and at their given X, with no sorting
        /// and no boundary clamping, and bandwidths go through EqPinpoint.GetBandwidth.
        /// </summary>
        private int SplineInterpolation(Pinpoint [] pp, out double [] curve)
        {
            int p0 = 0;
            int ppcount = 0;
            int p = 0;
            // A fresh zero array, so samples outside every cluster read 0 dB.
            curve = new double[Npoints];

            //Find count
            for (int k = 0; k < pp.Length; k++ )
            {
                //point type: -1 undefined
                if (pp[k].PinpointType != 0 && pp[k].PinpointType != 1 && pp[k].PinpointType != 2)
                    break;
                // Only this leading run of valid entries takes part; anything after the first
                // invalid type is ignored.
                ppcount++;
            }
           
            // The cluster loop has the same structure as in the parameterless version, with pp in
            // place of eq_pinpoints.
            while (p0 < ppcount)
            {
                while (p + 1 < ppcount)
                {
                    if (pp[p + 1].Position.X - pp[p].Position.X <
                        (EqPinpoint.GetBandwidth(pp[p + 1].Bandwidth) + EqPinpoint.GetBandwidth(pp[p].Bandwidth)) * 2)
                        ++p;
                    else
                        break;
                }

                // Clipped span for sampling, unclipped anchors for the curve, exactly as above.
                double xl = XQtz(pp[p0].Position.X - 2 * EqPinpoint.GetBandwidth(pp[p0].Bandwidth), true);
                double xr = XQtz(pp[p].Position.X + 2 * EqPinpoint.GetBandwidth(pp[p].Bandwidth), true);

                List<ControlPoint> cp = new List<ControlPoint>();
                int N = 0;

                // ControlPoint(0)
                double temp_x = XQtz(pp[p0].Position.X - 2 * EqPinpoint.GetBandwidth(pp[p0].Bandwidth), false);
                cp.Add(new ControlPoint(temp_x, 0, p0 + 1));
                N++;

                for (int k = p0; k <= p; k++)
                {
                    cp.Add(new ControlPoint(pp[k].Position.X, pp[k].Position.Y, 0));
                    N++;

                    if (k < p)
                    {
                        temp_x = XQtz((pp[k].Position.X + pp[k + 1].Position.X) / 2, true);
                        cp.Add(new ControlPoint(
                                temp_x,
                                (pp[k].Position.Y + pp[k + 1].Position.Y) / 2,
                                k));
                        N++;
                    }
                }

                // ControlPoint(n)
                temp_x = XQtz(pp[p].Position.X + 2 * EqPinpoint.GetBandwidth(pp[p].Bandwidth), false);
                cp.Add(new ControlPoint(temp_x, 0, p + 1));
                N++;

                //Tridiagonal matrix
                double[] h = new double[N - 1];
                for (int k = 0; k < N - 1; k++)
                    h[k] = cp[k + 1].X - cp[k].X;
                double[] hi = new double[N - 2];
                for (int k = 0; k < N - 2; k++)
                    hi[k] = (cp[k + 2].Y - cp[k + 1].Y) / h[k + 1] - (cp[k + 1].Y - cp[k].Y) / h[k];
                double[] M = new double[N];
                double[] D = new double[N - 2];
                double[] SD = new double[N - 2];
                double[] SDT = new double[N - 3];
                double[] F = new double[N - 2];

                for (int k = 0; k < N - 3; ++k)
                {
                    D[k] = 2 * (h[k] + h[k + 1]);
                    SDT[k] = h[k + 1];
                    F[k] = 6 * hi[k];
                }

                D[N - 3] = 2 * (h[N - 3] + h[N - 2]);
                F[N - 3] = 6 * hi[N - 3];
                SolveTriDiag(D, SDT, F, ref SD);
                M[0] = 0;
                SD.CopyTo(M, 1);
                M[N - 1] = 0;

                double[] cp1 = new double[N];
                double[] cp0 = new double[N];

                for (int k = 1; k < N; ++k)
                {
                    cp1[k] = (cp[k].Y - cp[k - 1].Y) / h[k - 1] - (h[k - 1] * (M[k] - M[k - 1]) / 6);
                    cp0[k] = cp[k - 1].Y - (h[k - 1] * h[k - 1] * (M[k - 1]) / 6);
                }

                double delta_x = (XMax - XMin) / (Npoints - 1);
                int c = 1;
                // Truncar en los muestreos del array
                int n1 = (int)Math.Ceiling((xl - XMin) / delta_x);
                int n2 = (int)Math.Floor((xr - XMin) / delta_x);
                // Writes only the samples inside this cluster's clipped span.
                for (int k = n1; k <= n2; k++)
                {
                    double x = XMin + k * delta_x;
                    while (x > cp[c].X && c < N - 1)
                        ++c;
                    if (c <= N - 1)
                    {
                        double y = Math.Pow((x - cp[c - 1].X), 3) * M[c];
                        y += Math.Pow((cp[c].X - x), 3) * M[c - 1];
                        y /= (6 * h[c - 1]);
                        y += (cp1[c] * (x - cp[c - 1].X)) + cp0[c];
                        curve[k] = y;
                    }
                }
                p0 = p + 1; p = p0;
            }

            return 0;
        }
        #endregion


        /// <summary>
        /// Solves a symmetric tridiagonal system by forward elimination and back substitution: d is
        /// the diagonal, sd the off-diagonal used both above and below it, and b the right side. d
        /// and b are overwritten, which the callers accept because they rebuild both for each
        /// cluster. y must already hold d.Length entries. Always returns 0.
        /// </summary>
        private int SolveTriDiag(
            double[] d, double[] sd, double[] b, ref double[] y)
        {
            int n = d.Length;
            // Example with d = [4, 4], sd = [1] and b = [5, 5]: m = 0.25, so b[1] and d[1] both
            // become 3.75. Then y[1] = 1 and y[0] = (5 - 1) / 4 = 1.
            for (int k = 0; k < n - 1; k++)
            {
                double m = sd[k] / d[k];
                b[k + 1] = b[k + 1] - (m * b[k]);
                d[k + 1] = d[k + 1] - (sd[k] * m);
            }
            //Backwards substitution
            y[n - 1] = b[n - 1] / d[n - 1];
            for (int k = n - 2; k >= 0; k--)
            {
                y[k] = (b[k] - (sd[k] * y[k + 1])) / d[k];
            }

            return 0;
        }

        /// <summary>
        /// Move pinpoint
        /// </summary>
        /// <param name="pinpoint"></param>
        /// <param name="delta">Delta en unidades visuales</param>
        /// <returns></returns>
        private int MovePinpoint(EqPinpoint pinpoint, Point delta)
        {
            // Applies a delta in value space. The gain is always clamped to [YMinView, YMaxView].
            // The X part is applied only to a non-boundary pinpoint that stays inside the view and
            // keeps a gap of at least the larger bandwidth of each neighbour pair; otherwise only
            // the gain changes. Updates the readout and returns 0 without redrawing, so callers
            // run DrawControl.
            double left_bw, right_bw;


            // A candidate position; Y is clamped below before it is used.
            Point temp_point = new Point(pinpoint.Position.X + delta.X, pinpoint.Position.Y + delta.Y);

            //Verificar límites verticales
            if (temp_point.Y < YMinView)
                temp_point.Y = (float)YMinView;
            else if (temp_point.Y > YMaxView)
                temp_point.Y = (float)YMaxView;

            //Verificar límites horizontales
            //Pinpoit left or right boundary
            if (pinpoint.Equals(first_pinpoint) || pinpoint.Equals(last_pinpoint))
            {
                // Boundary pinpoints stay on XMin and XMax, so only their gain follows the delta.
                pinpoint.Position = new Point(pinpoint.Position.X, temp_point.Y);
            }
            else
            {
                EqPinpoint left, right;
                //Pinpoint normal
                //Inhibir en caso de intentar coincidir espacialmente con otro pinpoint
                bool inhibit = false;
                // Neighbours are found by list index, which needs eq_pinpoints sorted. The list is
                // not re-sorted after a move, so these limits are what keep a dragged point
                // between its neighbours.
                for (int k = 1; k < eq_pinpoints.Count - 1; k++)
                {
                    if (eq_pinpoints[k] == pinpoint)
                    {
                        left = eq_pinpoints[k - 1];
                        right = eq_pinpoints[k + 1];
                        left_bw = Math.Max(left.GetBandwidth(), pinpoint.GetBandwidth());
                        right_bw = Math.Max(right.GetBandwidth(), pinpoint.GetBandwidth());
                        // Example with neighbours at 2.0 and 2.6 and a bandwidth of 0.1 on all
                        // three points: X may move only within [2.1, 2.5].
                        if (temp_point.X < left.Position.X + left_bw ||
                            temp_point.X > right.Position.X - right_bw ||
                            temp_point.X < XMinView ||
                            temp_point.X > XMaxView)
                        {
                            inhibit = true;
                            break;
                        }
                    }
                }
                // A blocked horizontal move still applies the clamped gain, so vertical dragging
                // keeps working at a neighbour's edge.
                if (!inhibit)
                    pinpoint.Position = temp_point;
                else
                    pinpoint.Position = new Point(pinpoint.Position.X, temp_point.Y);
            }
            WritePinpointInfo(pinpoint);
            return 0;
        }

       
        /// <summary>
        /// Moves the selected pinpoint by (x, y) in value units and redraws. When EventOnMouseMove
        /// is set, it reports the fit result with msgtype 0. Does nothing when no point is
        /// selected.
        /// </summary>
        public void MoveSelectedPinpoint(double x, double y)
        {
            if (selected_pinpoint != null)
            {
                Point delta = new Point(x, y);
                MovePinpoint(selected_pinpoint, delta);
                int retval = DrawControl();
                if (EventOnMouseMove)
                {
                    SynthesisEventArgs e1 = new SynthesisEventArgs();
                    e1.retval = retval;
                    e1.msgtype = 0;

                    if (SynthesisEvent != null)
                        SynthesisEvent(this, e1);
                }
            }
        }

        /// <summary>
        /// Deletes the selected pinpoint; a boundary cannot be removed, so its gain is reset to 0
        /// instead. SynthesisEvent with msgtype 1 is raised and true returned whenever retval is
        /// not negative, including when nothing is selected and retval stays 0. If DrawControl
        /// reports a failed fit after a deletion, the method returns false without an event.
        /// </summary>
        public bool RemoveSelectedPinpoint()
        {
            int retval = 0;
            if (selected_pinpoint != null)
            {
                if (selected_pinpoint != first_pinpoint && selected_pinpoint != last_pinpoint)
                {
                    retval = DeletePinpoint(selected_pinpoint);
                }
                else
                {
                    //En caso de los extremos únicamente lo llevo a 0 (no puedo borrarlo)
                    selected_pinpoint.Position = new Point(selected_pinpoint.Position.X, 0);
                    // The DrawControl result is discarded here, so a boundary reset always reports
                    // retval 0.
                    DrawControl();
                }
            }

            if (retval >= 0)
            {
                SynthesisEventArgs e1 = new SynthesisEventArgs();
                e1.retval = retval;
                e1.msgtype = 1;

                if (SynthesisEvent != null)
                    SynthesisEvent(this, e1);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes the first other pinpoint whose X lies closer than the larger of the two
        /// bandwidths, unless that point is a boundary. Returns true only when a point was deleted.
        /// </summary>
        private bool RemovePinpoint(EqPinpoint pinpoint)
        {
            double bw;
            EqPinpoint to_be_deleted = null;
            // Search other pinpoint to delete
            foreach (EqPinpoint other in eq_pinpoints)
            {
                if (other != pinpoint)
                {
                    bw = Math.Max(other.GetBandwidth(), pinpoint.GetBandwidth());
                    if (Math.Abs(other.Position.X - pinpoint.Position.X) < bw)
                    {
                        to_be_deleted = other;
                        break;
                    }
                }
            }

            if (to_be_deleted != null && !to_be_deleted.IsLeftBoundary && !to_be_deleted.IsRightBoundary)
            {
                DeletePinpoint(to_be_deleted);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the selection to the pinpoint after the currently selected one in X order. When
        /// nothing is selected, or the last point was selected, the first branch never fires or
        /// fires on the final element, so second_selected_found stays false and the selection wraps
        /// to eq_pinpoints[0]. Relies on the list holding at least one entry, which the two
        /// boundaries provide.
        /// </summary>
        public void SelectNextPinpoint()
        {
            bool first_selected_found = false;
            bool second_selected_found = false;
            foreach (EqPinpoint pp in eq_pinpoints)
            {
                //Primero buscar el seleccionado
                if (!first_selected_found)
                {
                    if (pp.IsSelected)
                    {
                        first_selected_found = true;
                        pp.IsSelected = false;
                    }
                }
                else
                {
                    second_selected_found = true;
                    pp.IsSelected = true;
                    selected_pinpoint = pp;
                    break;
                }
            }
            //En caso de no haber otro seleccionado, seleccionar el primero.
            if (!second_selected_found)
            {
                eq_pinpoints[0].IsSelected = true;
                selected_pinpoint = eq_pinpoints[0];
            }

            // Actualizar info de Pinpoint
            WritePinpointInfo(selected_pinpoint);
        }

        /// <summary>
        /// Fills the three bound readout strings for the pinpoint, or clears them for null. The
        /// invariant culture keeps the decimal separator a point. Example: X 3, gain -2.5 and
        /// GetBandwidth 0.1 give "G = -2.5dB", "Fc = 1000.0Hz" and "BW = [631.0, 1584.9]Hz".
        /// </summary>
        public void WritePinpointInfo(EqPinpoint pinpoint)
        {
            if (pinpoint != null)
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                GText = "G = " + pinpoint.Position.Y.ToString("0.0", culture) + "dB";
                FText = "Fc = " + Math.Pow(10, pinpoint.Position.X).ToString("0.0", culture) + "Hz";
                // The range shown is X plus and minus two bandwidths, the same span the spline
                // uses for its anchors. A boundary's range reaches XMin or XMax on its own side.
                if (pinpoint.IsLeftBoundary)
                {
                    QText = "BW = [" +
                        Math.Pow(10, XMin).ToString("0.0", culture) + ", " +
                        Math.Pow(10, pinpoint.Position.X + pinpoint.GetBandwidth() * 2).ToString("0.0", culture) + "]Hz";
                }
                else if (pinpoint.IsRightBoundary)
                {
                        QText = "BW = [" +
                        Math.Pow(10, pinpoint.Position.X - pinpoint.GetBandwidth() * 2).ToString("0.0", culture) + ", " +
                        Math.Pow(10, XMax).ToString("0.0", culture) + "]Hz";
                }
                else
                {
                    QText = "BW = [" +
                        Math.Pow(10, pinpoint.Position.X - pinpoint.GetBandwidth() * 2).ToString("0.0", culture) + ", " +
                        Math.Pow(10, pinpoint.Position.X + pinpoint.GetBandwidth() * 2).ToString("0.0", culture) + "]Hz";
                }
            }
            else
            {
                GText = string.Empty;
                FText = string.Empty;
                QText = string.Empty;
            }
        }

        #endregion

        #region Position/unit conversions

        //Conversiones
        private Point Pos2Val(Point pos)
        {
            // Inverse of Val2Pos: converts canvas pixels to axis values, with Y flipped. With a
            // view from 1 to 4 and a width of 300, pixel X 150 maps to 2.5.
            double val_y, val_x;
            double c = this.ActualHeight;
            double v = YMaxView - YMinView;
            val_y = YMaxView - (pos.Y * (v / c));
            c = this.ActualWidth;
            v = XMaxView - XMinView;
            val_x = XMinView + (pos.X * (v / c));
            return new Point(val_x, val_y);
        }

        /// <summary>
        /// Uses the same formulas as the drawing methods, so markers line up with the curves.
        /// </summary>
        private Point Val2Pos(Point val)
        {
            double pos_y, pos_x;
            double c = this.ActualHeight;
            double v = YMaxView - YMinView;
            pos_y = (this.ActualHeight) - ((val.Y - YMinView) * (c / v));
            c = this.ActualWidth;
            v = XMaxView - XMinView;
            pos_x = (val.X - XMinView) * (c / v);
            return new Point(pos_x, pos_y);
        }
        #endregion

        #region Drawing

        /// <summary>
        /// Draws in this order: the shaded target eq_curve, then fr_curve when
        /// IsFrequencyResponseVisible, then each crossover curve when ShowFilterCurve is set, then
        /// the summed curve when ShowSumCurve is set. The spline and the fit are not rerun here;
        /// they come from the last DrawControl.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            int Nx = Npoints;
            // AFr1 is a scratch array reused by each section. fr0 to fr3 keep the linear crossover
            // magnitudes for the sum and stay all zero when their curve is null.
            double[] AFr1 = new double[Nx];
            double[] fr0 = new double[Nx];
            double[] fr1 = new double[Nx];
            double[] fr2 = new double[Nx];
            double[] fr3 = new double[Nx];

            base.OnRender(dc);

            Geometry ecualization_geometry = null;
            CreateEqDrawing(ref ecualization_geometry, false);
            SolidColorBrush ecualization_brush = new SolidColorBrush();
            ecualization_brush.Color = FillColor;
            ecualization_brush.Opacity = 0.5;
            Pen ecualization_pen = new Pen(new SolidColorBrush(BorderColor), EQ_LINEWIDTH);
            dc.DrawGeometry(ecualization_brush, ecualization_pen, ecualization_geometry);

            if (IsFrequencyResponseVisible)
            {
                // The fit error is the RMS of fr_curve minus eq_curve, clamped to [0, 3] and
                // mapped from green to red. An error of 0.6 gives red 51 and green 204; 3 or more
                // gives pure red.
                SignalProcessing.Subtract(fr_curve, eq_curve, AFr1);

                double RMS_ERROR = SignalProcessing.RMS(AFr1, 0, AFr1.Length - 1);
                if (RMS_ERROR < 0.0) RMS_ERROR = 0.0;
                if (3.0 < RMS_ERROR) RMS_ERROR = 3.0;
                double r = 255*RMS_ERROR/(3.0-0.0);
                double g = 255*(3.0 - RMS_ERROR)/(3.0-0.0);
                Color c_fr = Color.FromRgb(Convert.ToByte(r), Convert.ToByte(g), 0x00);
                
                Geometry fr_geometry = null;
                CreateFrDrawing(ref fr_geometry, false);
                SolidColorBrush fr_brush = new SolidColorBrush();
                fr_brush.Color = Colors.Transparent;
                Pen fr_pen = new Pen(new SolidColorBrush(c_fr), FR_LINEWIDTH);
                fr_pen.DashStyle = DashStyles.Dot;
                dc.DrawGeometry(fr_brush, fr_pen, fr_geometry);
            }

            //draw XO
            if (xo_curve != null)
            {
                // Stores the magnitude in dB for drawing and keeps the plain magnitude for
                // weighting in the sum.
                for (int k = 0; k < Npoints; ++k)
                {
                    AFr1[k] = (20 * Math.Log10(DCplx.Abs(xo_curve[k])));
                    fr0[k] = DCplx.Abs(xo_curve[k]);
                }
                if (ShowFilterCurve)
                {
                    Geometry g1 = null;
                    this.CreateDrawing(AFr1, ref g1, false);

                    SolidColorBrush solidBrush1 = new SolidColorBrush();
                    solidBrush1.Color = Colors.Transparent;
                    Pen otherPen1 = new Pen(new SolidColorBrush(XO_LINE_COLOR), XO_LINEWIDTH);
                    otherPen1.DashStyle = DashStyles.Solid;
                    dc.DrawGeometry(solidBrush1, otherPen1, g1);
                }
            }

            //draw XO_1
            if (xo_curve_1 != null)
            {
                for (int k = 0; k < Npoints; ++k)
                {
                    AFr1[k] = (20 * Math.Log10(DCplx.Abs(xo_curve_1[k])));
                    fr1[k] = DCplx.Abs(xo_curve_1[k]);
                }
                if (ShowFilterCurve)
                {
                    Geometry g1 = null;
                    this.CreateDrawing(AFr1, ref g1, false);

                    SolidColorBrush solidBrush1 = new SolidColorBrush();
                    solidBrush1.Color = Colors.Transparent;
                    Pen otherPen1 = new Pen(new SolidColorBrush(MS_LINE_COLOR), XO_LINEWIDTH);
                    otherPen1.DashStyle = DashStyles.Solid;
                    dc.DrawGeometry(solidBrush1, otherPen1, g1);
                }
            }

            //draw XO_2
            if (xo_curve_2 != null)
            {
                for (int k = 0; k < Npoints; ++k)
                {
                    AFr1[k] = (20 * Math.Log10(DCplx.Abs(xo_curve_2[k])));
                    fr2[k] = DCplx.Abs(xo_curve_2[k]);
                }
                if (ShowFilterCurve)
                {
                    Geometry g1 = null;
                    this.CreateDrawing(AFr1, ref g1, false);

                    SolidColorBrush solidBrush1 = new SolidColorBrush();
                    solidBrush1.Color = Colors.Transparent;
                    Pen otherPen1 = new Pen(new SolidColorBrush(MS_LINE_COLOR), XO_LINEWIDTH);
                    otherPen1.DashStyle = DashStyles.Solid;
                    dc.DrawGeometry(solidBrush1, otherPen1, g1);
                }
            }

            //draw XO_3
            if (xo_curve_3 != null)
            {
                for (int k = 0; k < Npoints; ++k)
                {
                    AFr1[k] = (20 * Math.Log10(DCplx.Abs(xo_curve_3[k])));
                    fr3[k] = DCplx.Abs(xo_curve_3[k]);
                }
                if (ShowFilterCurve)
                {
                    Geometry g1 = null;
                    this.CreateDrawing(AFr1, ref g1, false);

                    SolidColorBrush solidBrush1 = new SolidColorBrush();
                    solidBrush1.Color = Colors.Transparent;
                    Pen otherPen1 = new Pen(new SolidColorBrush(MS_LINE_COLOR), XO_LINEWIDTH);
                    otherPen1.DashStyle = DashStyles.Solid;
                    dc.DrawGeometry(solidBrush1, otherPen1, g1);
                }
            }

            //Draw total sum curve
            if (xo_curve != null || xo_curve_1 != null || xo_curve_2 != null || xo_curve_3 != null)
            {
                // Adds the complex responses of every present channel, so phase differences
                // between crossovers affect the total, then converts the sum to dB. Each channel's
                // eq curve is then added in dB, scaled by that channel's linear magnitude;
                // eq_curve goes with xo_curve through fr0.
                DCplx fr_temp = new DCplx();
                for (int k = 0; k < Npoints; ++k)
                {
                    if (xo_curve != null)
                        fr_temp = xo_curve[k];
                    else
                        fr_temp = new DCplx();
                    if (xo_curve_1 != null)
                        fr_temp = fr_temp + xo_curve_1[k];
                    if (xo_curve_2 != null)
                        fr_temp = fr_temp + xo_curve_2[k];
                    if (xo_curve_3 != null)
                        fr_temp = fr_temp + xo_curve_3[k];
                    // When xo_curve is null, fr0 is all zero and eq_curve adds nothing. At a
                    // sample where the channel magnitude is 1, the full equalisation gain is
                    // added.
                    AFr1[k] = (20 * Math.Log10(DCplx.Abs(fr_temp))) + (eq_curve[k] * fr0[k]);

                    if (eq_curve_1 != null && xo_curve_1 != null)
                        AFr1[k] = AFr1[k] + (eq_curve_1[k] * fr1[k]);
                    if (eq_curve_2 != null && xo_curve_2 != null)
                        AFr1[k] = AFr1[k] + (eq_curve_2[k] * fr2[k]);
                    if (eq_curve_3 != null && xo_curve_3 != null)
                        AFr1[k] = AFr1[k] + (eq_curve_3[k] * fr3[k]);
                }
                if (ShowSumCurve)
                {
                    Geometry g1 = null;
                    this.CreateDrawing(AFr1, ref g1, false);

                    SolidColorBrush solidBrush1 = new SolidColorBrush();
                    solidBrush1.Color = Colors.Transparent;
                    Pen otherPen1 = new Pen(new SolidColorBrush(TT_LINE_COLOR), TT_LINEWIDTH);
                    otherPen1.DashStyle = DashStyles.Solid;
                    dc.DrawGeometry(solidBrush1, otherPen1, g1);
                }
            }
        }
        #endregion
        #region Mouse handling functions

        //Call function from help window
        public void RaiseMouseWheel(MouseWheelEventArgs e)
        {
            // Lets another element forward a wheel event here, where it resizes the selected
            // pinpoint.
            this.OnPreviewMouseWheel(e);
        }

        /// <summary>
        /// Changes the selected pinpoint's Bandwidth by one step. A negative delta narrows it down
        /// to DEFAULT_MIN_EQ_BANDWIDTH; any other delta widens it up to DEFAULT_MAX_EQ_BANDWIDTH
        /// while the point stays clear of both neighbours by the larger bandwidth. Reaching a limit
        /// returns without redraw or event; otherwise the method redraws, refreshes the readout and
        /// raises msgtype 1. Boundary pinpoints are never resized, though the redraw and event
        /// still run for them.
        /// </summary>
        public void ResizeSelectedPinpoint(double delta)
        {
            if (selected_pinpoint != null)
            {
                for (int n = 1; n < eq_pinpoints.Count - 1; n++)
                {
                    if (eq_pinpoints[n] == selected_pinpoint)
                    {
                        //Entrar solo en los que no sean pinpoints extremos
                        EqPinpoint left = eq_pinpoints[n - 1];
                        EqPinpoint right = eq_pinpoints[n + 1];
                        double left_bw = Math.Max(left.GetBandwidth(), selected_pinpoint.GetBandwidth());
                        double right_bw = Math.Max(right.GetBandwidth(), selected_pinpoint.GetBandwidth());
                        // Only the sign of the wheel delta matters, so one notch changes Bandwidth
                        // by one unit whatever the delta's size.
                        if (Math.Sign(delta) < 0)
                        {
                            if (selected_pinpoint.Bandwidth > DefaultValues.DEFAULT_MIN_EQ_BANDWIDTH)
                                selected_pinpoint.Bandwidth--;
                            else
                                return;
                        }
                        else
                        {
                            if (selected_pinpoint.Bandwidth < DefaultValues.DEFAULT_MAX_EQ_BANDWIDTH)
                            {
                                // When the point already sits at a neighbour's limit, widening is
                                // skipped rather than refused: the redraw and event below still
                                // run.
                                if (left.Position.X + left_bw < selected_pinpoint.Position.X &&
                                    selected_pinpoint.Position.X < right.Position.X - right_bw)
                                    selected_pinpoint.Bandwidth++;
                            }
                            else
                                return;
                        }
                        break;
                    }
                }
                int retval = DrawControl();
                WritePinpointInfo(selected_pinpoint);
                SynthesisEventArgs e1 = new SynthesisEventArgs();
                e1.retval = retval;
                e1.msgtype = 1;
                if (SynthesisEvent != null)
                    SynthesisEvent(this, e1);
            }
        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            // The resize runs before the base handler passes the event on.
            ResizeSelectedPinpoint(e.Delta);
            base.OnPreviewMouseWheel(e);
        }

        /// <summary>
        /// Ends a drag but keeps the selection. Raising SynthesisEvent on release is left to
        /// OwnMouseLeftButtonUp.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (dragged_pinpoint != null)
            {
                dragged_pinpoint.IsDragged = false;
                dragged_pinpoint = null;
            }
            this.ReleaseMouseCapture();
            base.OnPreviewMouseLeftButtonUp(e);
        }

        /// <summary>
        /// A press over a pinpoint starts a drag and selects it, and every other pinpoint is
        /// deselected. A press on empty space creates a new pinpoint if fewer than Npinpoints exist
        /// and no existing point lies within its bandwidth of the click.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            //Verificar si el mouse está sobre un pinpoint
            foreach (EqPinpoint pp in eq_pinpoints)
            {
                // If several pinpoints report OwnMouseOver, the last one in X order becomes the
                // dragged one.
                if (pp.OwnMouseOver)
                {
                    dragged_pinpoint = pp;
                    pp.IsDragged = true;
                }
                else
                {
                    pp.IsSelected = false;
                }
            }

            if (dragged_pinpoint != null)
            {
                dragged_pinpoint.IsSelected = true;
                selected_pinpoint = dragged_pinpoint;
            }

            // Capturing the mouse keeps move and release events coming to the board if the pointer
            // leaves it during a drag.
            this.CaptureMouse();

            //Click en un lugar vacío 
            if (dragged_pinpoint == null && eq_pinpoints.Count < Npinpoints)
            {
                //Crear un pinpoint si no se tienen arrastrando ninguno y hay disponibilidad.
                Point val = Pos2Val(e.GetPosition(this));                
                // The click X is rounded to the nearest grid sample, as in XQtz, and the new point
                // takes the current eq_curve gain at that sample. A click at 2.346 with XMin 1 and
                // a step of 0.01 gives index 135 and X 2.35.
                double delta_f = (XMax - XMin) / (Npoints - 1);
                int n1 = (int)Math.Round((val.X - XMin) / delta_f);
                // Truncar horizontalmente en la muestra más cercana
                double xq = XMin + n1 * delta_f;
                // Truncar verticalmente a la ecualización actual
                double yq = eq_curve[n1];   
                Point pp_pos = new Point(xq, yq);

                //Verificar que no se esté instalando sobre otro pinpoint
                double bw;
                bool inhibir = false;
                foreach (EqPinpoint pp in eq_pinpoints)
                {
                    if (pp != dragged_pinpoint)
                    {
                        // In this branch dragged_pinpoint is always null, so each existing point's
                        // own bandwidth is the exclusion distance.
                        if (dragged_pinpoint == null)
                        {
                            bw = pp.GetBandwidth();
                        }
                        else
                        {
                            bw = Math.Max(pp.GetBandwidth(), dragged_pinpoint.GetBandwidth());
                        }
                        if (Math.Abs(pp.Position.X - pp_pos.X) < bw)
                        {
                            inhibir = true;
                            break;
                        }
                    }
                }
                // The new point arrives dragged and selected, so moving before release drags it
                // straight away.
                if (!inhibir)
                    CreateNewPinpoint(pp_pos);
            }
            base.OnPreviewMouseLeftButtonDown(e);
        }

        /// <summary>
        /// Drags the current pinpoint to the mouse. The mouse position is converted to values and
        /// its difference from the pinpoint becomes the delta, so MovePinpoint's clamps and
        /// neighbour limits decide the actual move. Acts only while the left button is down and a
        /// drag is active.
        /// </summary>
        public void OwnMouseMove(MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && dragged_pinpoint != null)
            {
                Point pos = Pos2Val(e.GetPosition(this));
                Point delta = new Point(pos.X - dragged_pinpoint.Position.X, pos.Y - dragged_pinpoint.Position.Y);
                MovePinpoint(dragged_pinpoint, delta);
                int retval = DrawControl();
                if (EventOnMouseMove)
                {
                    SynthesisEventArgs e1 = new SynthesisEventArgs();
                    e1.retval = retval;
                    e1.msgtype = 0;

                    if (SynthesisEvent != null)
                        SynthesisEvent(this, e1);
                }
            }
        }

        /// <summary>
        /// Redraws and raises msgtype 1 every time it is called, marking the end of an edit for
        /// listeners.
        /// </summary>
        public void OwnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            int retval = DrawControl();
            SynthesisEventArgs e1 = new SynthesisEventArgs();
            e1.retval = retval;
            e1.msgtype = 1;

            if (SynthesisEvent != null)
                SynthesisEvent(this, e1);
        }

        #endregion

		#region Interpolation algorithm
        /// <summary>
        /// Sweeps the filter gain linearly from G1 to G2 over `steps` values. Each gain is scored
        /// by the RMS of y minus (z plus the filter's response), and the filter is left synthesised
        /// at the best gain; returns that step's index. z is copied into curr_f each step, so the
        /// accumulated response is not changed. With G1 2, G2 6 and 10 steps, delta_G is 4/9 and
        /// the gains tried are 2, 2.44, ... 6.
        /// </summary>
        private int TestFilter(ref EqFilter filter, double f0, double BW, double[] x, double[] z, double[] y, double G1, double G2, int steps)
        {
            int k;
            int N = y.Length;
            double[] curr_f = new double[N];
            double[] FRest = new double[N];
            double[] r = new double[N];
            double delta_G;
            double G;
            double[] RMSe = new double[steps];

            G = G1;
            if (steps > 1)
                delta_G = (G2 - G1) / (steps - 1);
            else
                delta_G = 0;

            for (k = 0; k < steps; ++k)
            {
                z.CopyTo(curr_f, 0);
                filter.FilterSynthesis(Fs, f0, BW, G);
                FRest = filter.EvaluateTransferFunction(x);
                SignalProcessing.Add(curr_f, FRest);

                SignalProcessing.Subtract(y, curr_f, r);
                //Calcular error
                RMSe[k] = SignalProcessing.RMS(r, 0, N - 1);
                G += delta_G;
            }

            // On a tie the lowest index wins, because only a strictly smaller error replaces the
            // minimum.
            int index_min = 0;
            double min_RMSE = RMSe[0];
            for (k = 1; k < steps; ++k)
            {
                if (RMSe[k] < min_RMSE)
                {
                    min_RMSE = RMSe[k];
                    index_min = k;
                }
            }
            // The filter is synthesised again because the loop left it at the last gain tried. The
            // winning gain is recomputed from G1 and the index.
            filter.FilterSynthesis(Fs, f0, BW, G1 + index_min * delta_G);

            return index_min;
        }

        /// <summary>
        /// Fits the filter bank to the target y greedily. Shelves come from the boundary gains,
        /// then peak filters are added one at a time on the largest remaining error region, until
        /// the residual is within eps or the bank runs out. The summed response is copied into
        /// yint. Returns 0 when it converged, 1 when it did not, and -1 if anything threw, in which
        /// case yint is left as it was.
        /// </summary>
        private int InterpolationAlgorithm(double Fs, double[] x, double[] y, double eps, ref double[] yint)
        {
            // Both switches are local and set to true, so the shelf synthesis and the peak loop
            // always run.
            bool PARAMETRIC_PEQ = true;
            bool USE_AUTO_BW = true;

            try
            {
                int N = x.Length;
                // Elementos intermedios
                double[] retval = new double[N];
                double[] resid = new double[N];
                double[] AFrEest = new double[N];

                //Begin algorithm
                //Flat start
                SetFlatFilterBank();
                // resid starts as the target itself. After each added filter it becomes y minus
                // the running sum retval.
                y.CopyTo(resid, 0);
                double G, f0, f1, f2, BW;
                int n1;
                int n2;
                int k;
                bool stop;

                // Low shelving 
                G = first_pinpoint.Position.Y;
                // A shelf is added only for a non-zero boundary gain; a boundary at 0 dB leaves
                // filter 0 or 1 flat.
                if ((G < 0 || G > 0))
                {
                    EqLoShelving LS = eq_filters[0] as EqLoShelving;
                    // The low shelf corner sits one bandwidth above the left boundary, and the
                    // high shelf corner one bandwidth below the right boundary. A left boundary at
                    // X 1 with GetBandwidth 0.5 gives f0 = 10^1.5, about 31.6.
                    f0 = Math.Pow(10, (first_pinpoint.Position.X + first_pinpoint.GetBandwidth()));
                    BW = 1.0;
                    if (USE_AUTO_BW)
                        LS.FilterSynthesis(Fs, f0, BW, G);
                    AFrEest = LS.EvaluateTransferFunction(x);
                    // add curves
                    SignalProcessing.Add(retval, AFrEest);
                    // Subtract curves
                    SignalProcessing.Subtract(y, retval, resid);
                }

                // High shelving 
                G = last_pinpoint.Position.Y;
                if ((G < 0 || G > 0))
                {
                    EqHiShelving HS = eq_filters[1] as EqHiShelving;
                    f0 = Math.Pow(10, (last_pinpoint.Position.X - last_pinpoint.GetBandwidth()));
                    BW = 1.0;
                    if (USE_AUTO_BW)
                        HS.FilterSynthesis(Fs, f0, BW, G);
                    AFrEest = HS.EvaluateTransferFunction(x);
                    // add curves
                    SignalProcessing.Add(retval, AFrEest);
                    // Subtract curves
                    SignalProcessing.Subtract(y, retval, resid);
                }

                stop = false;
                k = 2;
                if (PARAMETRIC_PEQ)
                {
                    // Each pass uses one peak filter, starting at index 2, so at most Nfilters - 2
                    // peaks are placed.
                    while (k < Nfilters && !stop)
                    {
                        // Buscar la máxima región (región con área máxima iluminada)
                        n1 = 0;
                        n2 = N - 1;
                        // FindMaxSurface narrows [n1, n2] to the region it selects and returns G.
                        // G divided by the region's sample count is the gain the sweep starts
                        // from.
                        G = SignalProcessing.FindMaxSurface(resid, 0, ref n1, ref n2);
                        //Encontrar el máximo puntual
                        double max_val = 0;
                        int max_ind = -1;
                        // max_val, filled by AbsMax for the region, is the gain the sweep ends at.
                        // The band-edge search runs only when max_ind lies inside the region;
                        // otherwise the region's own ends are the band edges.
                        SignalProcessing.AbsMax(resid, n1, n2, ref max_val, ref max_ind);
                        //Encontrar 3dB respecto al máximo en subrango [n1, n2];
                        int n1_3dB = n1;
                        int n2_3dB = n2;
                        if (n1_3dB <= max_ind && max_ind <= n2_3dB)
                            SignalProcessing.Find_3dB(resid, max_ind, n1, n2, ref n1_3dB, ref n2_3dB);
                        // The band edges become f1 and f2 in linear frequency, and f0 is their
                        // geometric mean, the midpoint of the two axis values. Edges at 2.8 and
                        // 3.2 give f0 = 1000, f1 ≈ 631 and f2 ≈ 1585, so BW = (1585 - 631) * 1.414
                        // / 1000 ≈ 1.35.
                        f1 = Math.Pow(10, x[n1_3dB]);
                        f2 = Math.Pow(10, x[n2_3dB]);
                        //Media geométrica
                        f0 = Math.Pow(10, (x[n1_3dB] + x[n2_3dB]) / 2);
                        //Para Q 'cascada' y cuadrado: BW = f2 - f1;
                        //Para proceso único y cuadrado: BW = (sqrt(2)*(f2 - f1))/f0;
                        BW = (f2 - f1)*Math.Sqrt(2)/f0;

                        EqFilter temp_peq = this.eq_filters[k];
                        // The sweep scores candidates against the response built so far (retval)
                        // and tries 10 gains.
                        TestFilter(ref temp_peq, f0, BW, x, retval, y, (G / (n2 - n1 + 1)), max_val, 10);
                        // Prints the chosen centre, band edges and starting gain on each pass.
                        Console.WriteLine(
                            "PEQ: f0 = " + f0.ToString() + 
                            ", f1 = " + f1.ToString() +
                            ", f2 = " + f2.ToString() +
                            ", g = " + (G / (n2 - n1 + 1)).ToString());

                        // The chosen filter's response is added to the running sum and the
                        // residual is recomputed before the next region search, so each later peak
                        // targets what the earlier ones left over.
                        AFrEest = ((EqPeak)eq_filters[k]).EvaluateTransferFunction(x);
                        SignalProcessing.Add(retval, AFrEest);
                        SignalProcessing.Subtract(y, retval, resid);

                        k++;
                        // Convergence is judged by SignalProcessing.IsZero against eps, which
                        // DrawControl passes as INTERPOLATION_THRESHOLD_DB.
                        if (SignalProcessing.IsZero(resid, eps))
                            stop = true;
                    }
                }
                // yint receives the sum whether or not the loop converged; the return value tells
                // which case occurred.
                retval.CopyTo(yint, 0);

                if (!stop)
                    return 1;
                return 0;               
            }
            catch
            {
                return -1;
            }
        }
        #endregion
       
        #region Dependency properties
        
        /// <summary>
        /// Changing this redraws the board; OnRender reads it to decide whether fr_curve is drawn.
        /// </summary>
        public static DependencyProperty IsFrequencyResponseVisibleProperty =
            DependencyProperty.Register(
            "IsFrequencyResponseVisible",
            typeof(bool),
            typeof(DrawingBoard),
            new FrameworkPropertyMetadata(true, new PropertyChangedCallback(IsFrequencyResponseVisibleChanged)));

        public bool IsFrequencyResponseVisible
        {
            get { return (bool)GetValue(IsFrequencyResponseVisibleProperty); }
            set { SetValue(IsFrequencyResponseVisibleProperty, value); }
        }

        private static void IsFrequencyResponseVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// Decides whether drag moves raise SynthesisEvent with msgtype 0. It has no change
        /// callback; the value is read on each move.
        /// </summary>
        public static DependencyProperty EventOnMouseMoveProperty =
            DependencyProperty.Register(
            "EventOnMouseMove", 
            typeof(bool), 
            typeof(DrawingBoard),
            new FrameworkPropertyMetadata(false));

        public bool EventOnMouseMove
        {
            get { return (bool)GetValue(EventOnMouseMoveProperty); }
            set { SetValue(EventOnMouseMoveProperty, value); }
        }

        /// <summary>
        /// Sample rate passed to every filter synthesis. Its change callback is empty, so a new
        /// value takes effect at the next DrawControl.
        /// </summary>
        public static DependencyProperty FsProperty =
            DependencyProperty.Register(
            "Fs",
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(48000.0, new PropertyChangedCallback(FsChanged)));

        public double Fs
        {
            get { return (double)GetValue(FsProperty); }
            set { SetValue(FsProperty, value); }
        }

        private static void FsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Npoints, Nfilters and Npinpoints have only getters here, and the constructor reads the
        /// first two to size its arrays, so the registered defaults set those sizes.
        /// </summary>
        public static DependencyProperty NpointsProperty =
            DependencyProperty.Register(
            "Npoints",
            typeof(int),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.SKETCH_SAMPLING_POINTS));

        public int Npoints
        {
            get { return (int)GetValue(NpointsProperty); }
        }
        
        public static DependencyProperty NfiltersProperty =
            DependencyProperty.Register(
            "Nfilters",
            typeof(int),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.BANK_FILTERS));

        public int Nfilters
        {
            get { return (int)GetValue(NfiltersProperty); }
        }

        /// <summary>
        /// Upper limit on the pinpoint count, checked only when a click creates a point.
        /// LoadEqualizer does not check it.
        /// </summary>
        public static DependencyProperty NpinpointsProperty =
            DependencyProperty.Register(
            "Npinpoints",
            typeof(int), 
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.PINPOINTS));

        public int Npinpoints
        {
            get { return (int)GetValue(NpinpointsProperty); }
        }

        /// <summary>
        /// XMin and XMax bound the sampled axis and fix where the boundaries sit. Changing them
        /// redraws the board; the Xaxis arrays are filled only in the constructor.
        /// </summary>
        public static DependencyProperty XMinProperty =
            DependencyProperty.Register(
            "XMin", 
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.DEFAULT_XBAR_MIN_VALUE, 
                                          new PropertyChangedCallback(XMinChanged)));

        public double XMin
        {
            get { return (double)GetValue(XMinProperty); }
            set { SetValue(XMinProperty, value); }
        }

        /// <summary>
        ///  Executed when XMin value changed on binding
        /// </summary>
        private static void XMinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        public static DependencyProperty XMaxProperty =
            DependencyProperty.Register(
            "XMax", 
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.DEFAULT_XBAR_MAX_VALUE,
                                          new PropertyChangedCallback(XMaxChanged)));

        public double XMax
        {
            get { return (double)GetValue(XMaxProperty); }
            set { SetValue(XMaxProperty, value); }
        }

        /// <summary>
        ///  Executed when XMax value changed on binding
        /// </summary>
        private static void XMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// XMinView and XMaxView form the visible window used for pixel mapping, marker visibility
        /// and the limits on horizontal moves.
        /// </summary>
        public static DependencyProperty XMinViewProperty =
            DependencyProperty.Register(
            "XMinView", 
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.DEFAULT_XBAR_MIN_VALUE,
                                          new PropertyChangedCallback(XMinViewChanged)));

        public double XMinView
        {
            get { return (double)GetValue(XMinViewProperty); }
            set { SetValue(XMinViewProperty, value); }
        }

        /// <summary>
        ///  Executed when XMinView value changed on binding
        /// </summary>
        private static void XMinViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        public static DependencyProperty XMaxViewProperty =
            DependencyProperty.Register(
            "XMaxView", 
            typeof(double), 
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(
                DefaultValues.DEFAULT_XBAR_MAX_VALUE,
                new PropertyChangedCallback(XMaxViewChanged)));

        public double XMaxView
        {
            get { return (double)GetValue(XMaxViewProperty); }
            set { SetValue(XMaxViewProperty, value); }
        }

        /// <summary>
        ///  Executed when XMaxView value changed on binding
        /// </summary>
        private static void XMaxViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// YMin and YMax redraw on change. The pixel mapping, gain clamps and drawing all read
        /// YMinView and YMaxView.
        /// </summary>
        public static DependencyProperty YMinProperty =
            DependencyProperty.Register(
            "YMin",
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.DEFAULT_YMIN_VALUE,
                                          new PropertyChangedCallback(YMinChanged)));

        public double YMin
        {
            get { return (double)GetValue(YMinProperty); }
            set { SetValue(YMinProperty, value); }
        }

        /// <summary>
        ///  Executed when YMin value changed on binding
        /// </summary>
        private static void YMinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        public static DependencyProperty YMaxProperty =
            DependencyProperty.Register(
            "YMax",
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.DEFAULT_YMAX_VALUE,
                                          new PropertyChangedCallback(YMaxChanged)));

        public double YMax
        {
            get { return (double)GetValue(YMaxProperty); }
            set { SetValue(YMaxProperty, value); }
        }

        /// <summary>
        ///  Executed when YMax value changed on binding
        /// </summary>
        private static void YMaxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// The gain window used to map values to pixels and to clamp pinpoint gains in
        /// MovePinpoint.
        /// </summary>
        public static DependencyProperty YMinViewProperty =
            DependencyProperty.Register(
            "YMinView",
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.DEFAULT_YMINVIEW_VALUE,
                                          new PropertyChangedCallback(YMinViewChanged)));

        public double YMinView
        {
            get { return (double)GetValue(YMinViewProperty); }
            set { SetValue(YMinViewProperty, value); }
        }

        /// <summary>
        ///  Executed when YMinView value changed on binding
        /// </summary>
        private static void YMinViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        public static DependencyProperty YMaxViewProperty =
            DependencyProperty.Register(
            "YMaxView",
            typeof(double),
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(DefaultValues.DEFAULT_YMAXVIEW_VALUE,
                                          new PropertyChangedCallback(YMaxViewChanged)));

        public double YMaxView
        {
            get { return (double)GetValue(YMaxViewProperty); }
            set { SetValue(YMaxViewProperty, value); }
        }

        /// <summary>
        ///  Executed when YMaxView value changed on binding
        /// </summary>
        private static void YMaxViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// Fill colour of the target area and of new pinpoint markers. The colour is copied into
        /// each marker when it is created, and the callback only redraws, so existing markers keep
        /// their colour.
        /// </summary>
        public static DependencyProperty FillColorProperty =
            DependencyProperty.Register(
            "FillColor", 
            typeof(Color), 
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(Colors.LightGreen,
                                          new PropertyChangedCallback(FillColorChanged)));

        public Color FillColor
        {
            get { return (Color)GetValue(FillColorProperty); }
            set { SetValue(FillColorProperty, value); }
        }

        private static void FillColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// Like FillColor, the drag and select colours are copied into each pinpoint when it is
        /// created.
        /// </summary>
        public static DependencyProperty DragColorProperty =
            DependencyProperty.Register(
            "DragColor", 
            typeof(Color), 
            typeof(DrawingBoard), 
            new FrameworkPropertyMetadata(Colors.Green, 
                                          new PropertyChangedCallback(DragColorChanged)));

        public Color DragColor
        {
            get { return (Color)GetValue(DragColorProperty); }
            set { SetValue(DragColorProperty, value); }
        }

        private static void DragColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        public static DependencyProperty SelectColorProperty =
            DependencyProperty.Register(
            "SelectColor", 
            typeof(Color), 
            typeof(DrawingBoard),
            new FrameworkPropertyMetadata(Colors.Red, 
                                          new PropertyChangedCallback(SelectColorChanged)));

        public Color SelectColor
        {
            get { return (Color)GetValue(SelectColorProperty); }
            set { SetValue(SelectColorProperty, value); }
        }

        private static void SelectColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// Colour of the outline pen drawn around the target area in OnRender.
        /// </summary>
        public static DependencyProperty BorderColorProperty =
            DependencyProperty.Register(
            "BorderColor",
            typeof(Color),
            typeof(DrawingBoard),
            new FrameworkPropertyMetadata(Colors.Green,
                                          new PropertyChangedCallback(BorderColorChanged)));

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        private static void BorderColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DrawingBoard).DrawControl();
        }

        /// <summary>
        /// GText, FText and QText are written by WritePinpointInfo for display through binding;
        /// their change callbacks do nothing.
        /// </summary>
        public static DependencyProperty GTextProperty =
            DependencyProperty.Register(
            "GText",
            typeof(string),
            typeof(DrawingBoard),
            new FrameworkPropertyMetadata(string.Empty,
                                          new PropertyChangedCallback(GTextChanged)));

        public string GText
        {
            get { return (string)GetValue(GTextProperty); }
            set { SetValue(GTextProperty, value); }
        }

        private static void GTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public static DependencyProperty FTextProperty =
            DependencyProperty.Register(
            "FText",
            typeof(string),
            typeof(DrawingBoard),
            new FrameworkPropertyMetadata(string.Empty,
                                          new PropertyChangedCallback(FTextChanged)));

        public string FText
        {
            get { return (string)GetValue(FTextProperty); }
            set { SetValue(FTextProperty, value); }
        }

        private static void FTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public static DependencyProperty QTextProperty =
            DependencyProperty.Register(
            "QText",
            typeof(string),
            typeof(DrawingBoard),
            new FrameworkPropertyMetadata(string.Empty,
                                          new PropertyChangedCallback(QTextChanged)));

        public string QText
        {
            get { return (string)GetValue(QTextProperty); }
            set { SetValue(QTextProperty, value); }
        }

        private static void QTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }		

		#endregion
    }
}
