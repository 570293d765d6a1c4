/*
 * Draws a round lamp whose PART_color element is filled with Color: at full opacity when IsChecked
 * is true and at 0.3 when it is false. A left click checks the lamp. A change to either Color or
 * IsChecked rebuilds the fill brush from both current values, so the two can be set in any order.
 * OptionBox makes a click set the lamp rather than toggle it, and it also changes which
 * transitions raise Checked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RoundCheckBoxCtrl
{
    public partial class RoundCheckBox : UserControl
    {

        /// <summary>
        /// A checked lamp shows Color at full strength, while an unchecked one keeps the hue but is
        /// dimmed to 30 percent.
        /// </summary>
        private const double CHECKED_OPACITY_VALUE = 1.0;
        private const double UNCHECKED_OPACITY_VALUE = 0.3;

        /// <summary>
        /// When true, the control acts as an option box: a click can only turn it on, and turning
        /// it off from code raises no Checked event.
        /// </summary>
        public static DependencyProperty OptionBoxProperty =
            DependencyProperty.Register("OptionBox", typeof(bool), typeof(RoundCheckBox), new FrameworkPropertyMetadata(false));

        public bool OptionBox
        {
            get { return (bool)GetValue(OptionBoxProperty); }
            set { SetValue(OptionBoxProperty, value); }
        }

        public static DependencyProperty IndexProperty =
            DependencyProperty.Register("Index", typeof(int), typeof(RoundCheckBox), new FrameworkPropertyMetadata(-1));
        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }


        /// <summary>
        /// Defaults to transparent, so the lamp shows nothing until a color is assigned.
        /// </summary>
        public static DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(System.Windows.Media.Color), typeof(RoundCheckBox), new FrameworkPropertyMetadata(Colors.Transparent, new PropertyChangedCallback(ColorChanged)));
        public System.Windows.Media.Color Color
        {
            get { return (System.Windows.Media.Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
        /// <summary>
        /// Runs only when the color really changes. The brush is rebuilt and its opacity follows
        /// the current IsChecked, so a recolored lamp keeps its on or off look.
        /// </summary>
        private static void ColorChanged(System.Windows.DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RoundCheckBox ctrl = d as RoundCheckBox;
            if (ctrl != null)
            {
                if (ctrl.IsChecked == false)
                {
                    ctrl.PART_color.Fill = new SolidColorBrush(ctrl.Color);
                    ctrl.PART_color.Fill.Opacity = UNCHECKED_OPACITY_VALUE;
                }
                else
                {
                    ctrl.PART_color.Fill = new SolidColorBrush(ctrl.Color);
                    ctrl.PART_color.Fill.Opacity = CHECKED_OPACITY_VALUE;
                }
            }
        }


        public static DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(RoundCheckBox), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(IsCheckedChanged)));
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
        /// <summary>
        /// Both directions redraw the fill. Checked is raised on every change to true, but on a
        /// change to false only for a check box, so subscribers to an option box hear only
        /// selections. Subscribers run inside the try, so an exception one of them throws is shown
        /// in a message box instead of propagating.
        /// </summary>
        private static void IsCheckedChanged(System.Windows.DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RoundCheckBox ctrl = d as RoundCheckBox;

            try
            {
                if (ctrl != null)
                {
                    if (ctrl.IsChecked == false)
                    {
                        ctrl.PART_color.Fill = new SolidColorBrush(ctrl.Color);
                        ctrl.PART_color.Fill.Opacity = UNCHECKED_OPACITY_VALUE;
                        if (ctrl.Checked != null && !ctrl.OptionBox)
                            ctrl.Checked(ctrl, new EventArgs());
                    }
                    else
                    {
                        ctrl.PART_color.Fill = new SolidColorBrush(ctrl.Color);
                        ctrl.PART_color.Fill.Opacity = CHECKED_OPACITY_VALUE;
                        if (ctrl.Checked != null)
                            ctrl.Checked(ctrl, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        public delegate void CheckedHandler(object sender, EventArgs e);
        public event RoundCheckBox.CheckedHandler Checked;

        public RoundCheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A left click sets IsChecked: an option box only sets it, a check box toggles it. A lamp
        /// made IsHitTestVisible="False" takes no click.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Example: a check box at false becomes true, and at true becomes false. An option box
            // becomes true either way; if it was already true the value does not change, so no
            // callback runs and Checked is not raised again.
            IsChecked = OptionBox || !IsChecked;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

        }
    }
}
