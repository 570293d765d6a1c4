using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CarConfigCtrl
{
    /// <summary>
    /// Crossover link bracket on the right of the drivers of one channel. Same contract as C_cx:
    /// the stroke is coloured warning red over selected blue over white.
    /// </summary>
    public partial class R_cx : UserControl
    {
        #region Declarations

        /// <summary>
        /// Stored but not used by this control's own drawing, which is coloured by IsSelected and
        /// IsWarning.
        /// </summary>
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(R_cx), new FrameworkPropertyMetadata(Colors.Transparent));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(Boolean), typeof(R_cx), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(StateChanged)));

        public static readonly DependencyProperty IsWarningProperty =
            DependencyProperty.Register("IsWarning", typeof(Boolean), typeof(R_cx), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(StateChanged)));
        #endregion

        #region Constructors

        public R_cx()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public Boolean IsSelected
        {
            get { return (Boolean)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public Boolean IsWarning
        {
            get { return (Boolean)GetValue(IsWarningProperty); }
            set { SetValue(IsWarningProperty, value); }
        }

        /// <summary>
        /// Recomputes the whole precedence on either change, so clearing a warning restores the
        /// selection colour.
        /// </summary>
        private static void StateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            R_cx lv = d as R_cx;
            if (lv != null)
            {
                Color colorClr;
                if (lv.IsWarning)
                    colorClr = Colors.Red;
                else if (lv.IsSelected)
                    colorClr = Colors.DodgerBlue;
                else
                    colorClr = Colors.White;

                lv.PART_bracket.Stroke = new SolidColorBrush(colorClr);
            }
        }
        #endregion
    }
}
