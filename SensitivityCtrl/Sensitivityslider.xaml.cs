/*
 * Provides one sensitivity slider whose whole positions 0..47 map through s_table to displayed
 * figures, together with the event arguments it reports moves with. While
 * LevelOwnSlider_ValueChanged is attached, it keeps each change whole and inside the selection
 * window and raises SliderEvent; paths that must stay silent detach it around the assignment. The
 * window covers the full range after ResetLinkedSensitivity, and it can be narrowed from outside
 * through LevelOwnSlider's selection properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SensitivityCtrl
{
    /// <summary>
    /// OldValue and NewValue are slider positions, not sensitivity figures, and Index stays -1
    /// unless it is set.
    /// </summary>
    public class SliderEventArgs : EventArgs
    {
        public int Index;
        public int OldValue;
        public int NewValue;
        public SliderEventArgs() { Index = -1; OldValue = 0; NewValue = 0; }
    }

    public partial class SensitivitySlider : UserControl
    {
        public static DependencyProperty IndexProperty =
            DependencyProperty.Register("Index", typeof(int), typeof(SensitivitySlider), new FrameworkPropertyMetadata(-1));
        /// <summary>
        /// Sensitivity reads this as a 1-based channel number.
        /// </summary>
        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        //Dati tabella sensitivit?
        public string[] s_table = new string[]{"15.0","14.3","13.6","12.9","12.3","11.7","11.1",
				"10.5","10.0","9.5","9.1","8.6","8.2","7.8","7.4","7.0","6.6","6.3","5.9",
				"5.6","5.3","5.1","4.8","4.5","4.3","4.1","4.0","3.8","3.7","3.5","3.4",
				"3.3","3.2","3.0","2.9","2.8","2.7","2.5","2.3","2.1","1.9","1.7","1.6",
				"1.4","1.3","1.2","1.1","1.0"};
        
        //Costanti
        public const double SENS_MIN = 1;     //sensitivita' minima
        public const double SENS_MAX = 15;    //sensitivita' massima
        public const double POT_MIN = 0;      //range potenziometro: minimo
        public const double POT_MAX = 255;    //range potenziometro: massimo
        /// <summary>
        /// Positions 0..47 are exactly the 48 indices of s_table, so position 0 shows 15.0, the
        /// default 24 shows 4.3 and 47 shows 1.0.
        /// </summary>
        public const int SLIDER_MIN = 0;    //slider minimo
        public const int SLIDER_MAX = 47;   //slider massimo
        public const int SLIDER_DEF = 24;   //slider default
        
        public delegate void SliderEventHandler(object sender, SliderEventArgs e);
        public event SensitivitySlider.SliderEventHandler SliderEvent;
        
        /// <summary>
        /// The range is set before the value and the window is reset after it. The change handler
        /// is attached last, so setting the default position raises no SliderEvent.
        /// </summary>
        public SensitivitySlider()
        {            
            InitializeComponent();
            LevelOwnSlider.Minimum = SLIDER_MIN;
            LevelOwnSlider.Maximum = SLIDER_MAX;
            LevelOwnSlider.Value = SLIDER_DEF;
            ResetLinkedSensitivity();
            SensitivityValue.Text = ConvertIndex2String((int)LevelOwnSlider.Value);
            LevelOwnSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LevelOwnSlider_ValueChanged);
        }

        /// <summary>
        /// Example: a drag to 12.6 is truncated and stored as 12, so the slider always rests on
        /// whole positions. With a window of 10..37, a drag to 40 is undone and nothing is raised.
        /// The handler is detached around each inner assignment so that it does not run again.
        /// </summary>
        private void LevelOwnSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            int old_value = (int)e.OldValue;
            int new_value = (int)e.NewValue;
            if ((LevelOwnSlider.SelectionStart <= new_value) && (new_value <= LevelOwnSlider.SelectionEnd))
            {
                LevelOwnSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(LevelOwnSlider_ValueChanged);
                LevelOwnSlider.Value = new_value;
                LevelOwnSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LevelOwnSlider_ValueChanged);
                SensitivityValue.Text = ConvertIndex2String((int)LevelOwnSlider.Value);
                if (SliderEvent != null)
                {
                    SliderEventArgs args = new SliderEventArgs();
                    args.Index = Index;
                    args.OldValue = (int)e.OldValue;
                    args.NewValue = (int)e.NewValue;
                    SliderEvent(this, args);
                }                
            }
            else
            {
                LevelOwnSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(LevelOwnSlider_ValueChanged);
                LevelOwnSlider.Value = old_value;
                LevelOwnSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LevelOwnSlider_ValueChanged);
            }                    
        }

        /// <summary>
        /// Each wheel notch moves one position, whatever the size of Delta. The change goes through
        /// the change handler, so the window and SliderEvent apply, and the slider's own range
        /// clamps the ends.
        /// </summary>
        private void LevelOwnSlider_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0) LevelOwnSlider.Value++;
                else if (e.Delta < 0) LevelOwnSlider.Value--;
        }              
        
        /// <summary>
        /// Moves by value positions without raising SliderEvent. A result outside the selection
        /// leaves the slider where it is and returns false.
        /// </summary>
        public bool SetSensitivityDelta(int value)
        {
            bool RangeOk = false;

            // Example: at 20 with a window of 10..37, a delta of +20 would give 40 and is refused,
            // while +5 gives 25.
            if ((LevelOwnSlider.SelectionStart <= (LevelOwnSlider.Value + value)) && ((LevelOwnSlider.Value + value) <= LevelOwnSlider.SelectionEnd))
            {
                RangeOk = SetSensitivityValue((int)LevelOwnSlider.Value + value, false);
            }

            return RangeOk;
        }

        /// <summary>
        /// With raise_event, the change handler runs and raises SliderEvent only if the position
        /// actually changes; without it, the handler is detached. Returns false and changes nothing
        /// when value is outside the window.
        /// </summary>
        public bool SetSensitivityValue(int value, bool raise_event)
        {
            if ((LevelOwnSlider.SelectionStart <= value) && (value <= LevelOwnSlider.SelectionEnd))
            {
                if (raise_event)
                {
                    LevelOwnSlider.Value = value;
                }
                else
                {
                    LevelOwnSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(LevelOwnSlider_ValueChanged);
                    LevelOwnSlider.Value = value;
                    LevelOwnSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(LevelOwnSlider_ValueChanged);
                }
                SensitivityValue.Text = ConvertIndex2String((int)LevelOwnSlider.Value);
                return true;
            }
            else return false;
        }

        public void ResetLinkedSensitivity()
        {
            LevelOwnSlider.SelectionStart = LevelOwnSlider.Minimum;
            LevelOwnSlider.SelectionEnd = LevelOwnSlider.Maximum;
        }

        /// <summary>
        /// index must be a whole position from 0 to 47, since s_table has no entries beyond that.
        /// </summary>
        public string ConvertIndex2String(int index)
        {
            return s_table[index];
        }        
    }
}
