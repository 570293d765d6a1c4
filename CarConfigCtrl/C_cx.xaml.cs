/*
 * Draws a selectable connector figure whose five outlined parts take one shared stroke colour from
 * two flags. The colour is red while IsWarning is true, otherwise DodgerBlue when IsSelected is
 * true, otherwise White. Both change callbacks write the same five strokes, and IsWarning takes
 * priority. A selection change made during a warning is therefore stored in the property but only
 * becomes visible once the warning clears.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CarConfigCtrl
{
    public partial class C_cx : UserControl
    {
        #region Declarations

        /// <summary>
        /// Defaults to Transparent; ChannelConfig.UpdateDrawing writes the channel colour here when
        /// it shows a centre link of this type.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(C_cx), new FrameworkPropertyMetadata(Colors.Transparent, new PropertyChangedCallback(ColorChanged)));

        /// <summary>
        /// Both flags default to false, so until one is set the strokes keep whatever
        /// InitializeComponent gave them rather than the White these callbacks would pick.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(Boolean), typeof(C_cx), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsSelectedChanged)));

        public static readonly DependencyProperty IsWarningProperty =
            DependencyProperty.Register("IsWarning", typeof(Boolean), typeof(C_cx), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsWarningChanged)));
        #endregion

        #region Constructors

        public C_cx()
        {
            // Creates the PART_ shapes that both callbacks write to; a callback running before
            // this would have no shapes to recolour.
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        #endregion

        #region Properties

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        private static void ColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public Boolean IsSelected
        {
            get { return (Boolean)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Skips recolouring while a warning is active, so red is not overwritten by blue or white.
        /// No selection state is lost, because IsWarningChanged reads IsSelected again when the
        /// warning clears.
        /// </summary>
        private static void IsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            C_cx lv = d as C_cx;
            if (lv != null && lv.IsWarning == false)
            {
                Color colorClr = new Color();
                if (lv.IsSelected)
                    colorClr = Colors.DodgerBlue;
                else
                    colorClr = Colors.White;

                lv.PART_bracket_LH.Stroke = new SolidColorBrush(colorClr);
                lv.PART_bracket_LV.Stroke = new SolidColorBrush(colorClr);
                lv.PART_bracket_RH.Stroke = new SolidColorBrush(colorClr);
                lv.PART_bracket_RV.Stroke = new SolidColorBrush(colorClr);
                lv.PART_symbol.Stroke = new SolidColorBrush(colorClr);
            }
        }

        public Boolean IsWarning
        {
            get { return (Boolean)GetValue(IsWarningProperty); }
            set { SetValue(IsWarningProperty, value); }
        }

        /// <summary>
        /// Recomputes the whole priority from both current flags. For example, a control selected
        /// during a warning turns DodgerBlue when IsWarning goes back to false, not White.
        /// </summary>
        private static void IsWarningChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            C_cx lv = d as C_cx;
            if (lv != null)
            {
                Color colorClr = new Color();
                if (lv.IsWarning)
                    colorClr = Colors.Red;
                else if (lv.IsSelected)
                    colorClr = Colors.DodgerBlue;
                else
                    colorClr = Colors.White;

                lv.PART_bracket_LH.Stroke = new SolidColorBrush(colorClr);
                lv.PART_bracket_LV.Stroke = new SolidColorBrush(colorClr);
                lv.PART_bracket_RH.Stroke = new SolidColorBrush(colorClr);
                lv.PART_bracket_RV.Stroke = new SolidColorBrush(colorClr);
                lv.PART_symbol.Stroke = new SolidColorBrush(colorClr);
            }
        }
        #endregion
    }
}
