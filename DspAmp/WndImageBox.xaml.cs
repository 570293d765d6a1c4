/*
 * A window with one button, labeled through LanguageManager, and a header rectangle shaded by a
 * vertical gradient from white at the top to an olive yellow at the bottom. Clicking the button
 * sets MessageBoxResult to 1, then either hands control to a Button1Event subscriber or closes the
 * window with a true dialog result.
 */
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
            System.Windows.Media.LinearGradientBrush brush = new System.Windows.Media.LinearGradientBrush();

            System.Windows.Media.Color start = System.Windows.Media.Color.FromRgb(172, 172, 0);
            System.Windows.Media.Color end = System.Windows.Media.Color.FromRgb(255,255,255);
            // The start color sits at offset 1, which, with the top-to-bottom start and end points
            // set below, places it at the bottom edge.
            double startoffset =1;
            double endoffset = 0;

            brush.GradientStops.Add(new GradientStop(start, startoffset));
            brush.GradientStops.Add(new GradientStop(end, endoffset));
            
            brush.StartPoint = new System.Windows.Point(0.5, 0);
            brush.EndPoint = new System.Windows.Point(0.5, 1);

            rctHeader.Fill = brush;

            // Stays 0 unless Button1 is clicked.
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
                // A true DialogResult is what a ShowDialog caller receives.
                DialogResult = true;
                Close();
            }
        }

    }    // class
}        // namespace
