/*
 * Recolours a drawing part when its selection changes. Setting the IsSelected dependency property
 * runs a static change callback, which looks up the owning Subwoofer and paints its PART_symbol
 * stroke DodgerBlue when selected and White when not. The property is the only state the control
 * keeps. The callback needs InitializeComponent to have run, since it writes to the named symbol
 * element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WizardCtrl
{
    /// <summary>
    /// Wizard drawing part for a subwoofer.
    /// The stroke is selected blue or white.
    /// </summary>
    public partial class Subwoofer : UserControl
    {
        #region Declarations

        /// <summary>
        /// Registered with a default of false. WPF calls the change callback only when the value
        /// actually changes, so the symbol keeps the stroke it was created with until IsSelected
        /// first changes.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(Boolean), typeof(Subwoofer), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsSelectedChanged)));
        #endregion

        #region Constructors

        public Subwoofer()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public Boolean IsSelected
        {
            get { return (Boolean)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        private static void IsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Subwoofer lv = d as Subwoofer;
            if (lv != null)
            {
                Color colorClr = new Color();
                if (lv.IsSelected)
                    colorClr = Colors.DodgerBlue;
                else
                    colorClr = Colors.White;

                lv.PART_symbol.Stroke = new SolidColorBrush(colorClr);
            }
        }
        #endregion
    }
}
