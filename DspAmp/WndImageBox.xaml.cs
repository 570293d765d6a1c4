using System.Windows;
using System.Windows.Controls;
using System;
using System.Windows.Media;
using Language;

namespace DspAmp
{
    public partial class WndImageBox : Window
    {
        public int MessageBoxResult;
        public bool Persistent;

        public delegate void ButtonClickHandler(object sender, System.EventArgs e);
        public event ButtonClickHandler Button1Event;

        public WndImageBox(Window owner, LabelItem caption1, bool persistent)
        {
            InitializeComponent();
            Owner = owner;
            LanguageManager.SetElementStyle(Button1, caption1);
            // Header gradient runs top to bottom: white at offset 0 (top) and the yellow-olive
            // colour at offset 1 (bottom).
            System.Windows.Media.LinearGradientBrush b = new System.Windows.Media.LinearGradientBrush();

            System.Windows.Media.Color c1 = System.Windows.Media.Color.FromRgb(172, 172, 0);
            System.Windows.Media.Color c2 = System.Windows.Media.Color.FromRgb(255,255,255);
            double o1 =1;
            double o2 = 0;

            b.GradientStops.Add(new GradientStop(c1, o1));
            b.GradientStops.Add(new GradientStop(c2, o2));
            
            b.StartPoint = new System.Windows.Point(0.5, 0);
            b.EndPoint = new System.Windows.Point(0.5, 1);

            rctHeader.Fill = b;

            MessageBoxResult = 0;
            Persistent = persistent;
        }

        /// <summary>
        /// When a Button1Event subscriber exists, this method neither sets DialogResult nor calls
        /// Close; the subscriber decides what happens to the window. MessageBoxResult is set before
        /// the subscriber runs, so it can read it.
        /// </summary>
        private void Button1_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult = 1;

            if (Button1Event != null)
            {
                Button1Event(sender, e);
            }
            else
            {
                DialogResult = true;
                Close();
            }
        }

    }    // class
}        // namespace
