/*
 * A WPF user control that draws a car with markers for up to NCHSMAX output channels, placed in
 * six position grids, and four round check boxes that pick the delay reference position.
 * SetDeviceConfig hides everything through ResetControl, fills the shared Channels array from the
 * device's output list and then shows the reference boxes; LoadSettings only updates the boxes. A
 * marker click goes through ChannelLeftButtonDown to SelectChannel, which raises SelectionChanged.
 * The ReferencePosition dependency property keeps the four boxes exclusive. While the stored
 * position is applied, the box handlers are detached so that the code setting the boxes does not
 * run them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;


namespace CarConfigCtrl
{
    /// <summary>
    /// Interaction logic for CarConfig.xaml
    /// </summary>
    public partial class CarConfig : UserControl
    {
        /// <summary>
        /// Raised by SelectChannel; value carries the physical channel index that was passed in.
        /// </summary>
        public delegate void SelectionChangedHandler(object sender, ObjEventArgs e);
        public event SelectionChangedHandler SelectionChanged = null;

        /// <summary>
        /// Raised by the four reference box handlers; value carries the new REFERENCE_POSITION,
        /// boxed.
        /// </summary>
        public delegate void ReferencePositionChangedHandler(object sender, ObjEventArgs e);
        public event ReferencePositionChangedHandler ReferencePositionChanged = null;

        /// <summary>
        /// Raised when the help overlay is clicked in help mode.
        /// </summary>
        public delegate void HelpModeEventHandler(object sender, HelpEventArgs e);
        public event HelpModeEventHandler HelpModeEvent = null;

        /// <summary>
        /// Help overlay opacity: 0.30 while the mouse is over it, 0.10 otherwise.
        /// </summary>
        private const double ENTER_HELP_OPACITY = 0.30;
        private const double LEAVE_HELP_OPACITY = 0.10;

        /// <summary>
        /// Set by SetDeviceConfig and cleared by DisableControl.
        /// </summary>
        private DeviceConfigurationCtrl.DeviceConfiguration devconf;
        /// <summary>
        /// One entry per physical output, with PhysicalIndex equal to the array position;
        /// LogicalIndex -1 marks an output with no marker.
        /// </summary>
        private ChannelConfig[] Channels;

        public CarConfig()
        {
            InitializeComponent();
            // Every child of the six grids gets the same click handler, which reads the child's
            // Tag as an index into Channels.
            foreach (Grid g in new Grid[] { GridFrontLeft, GridFrontRight, GridRearLeft, GridRearRight, GridCenter, GridSubwoofer })
                foreach (UserControl u in g.Children) u.MouseLeftButtonDown += ChannelLeftButtonDown;

            Channels = new ChannelConfig[NCHSMAX];
            for (int i = 0; i < NCHSMAX; i++)
            {
                Channels[i] = new ChannelConfig();
                Channels[i].PhysicalIndex = i;
            }

            // This is set before the Checked handlers are attached, so construction raises no
            // ReferencePositionChanged.
            RefPos_FL.IsChecked = true;

            RefPos_FL.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FL_Checked);
            RefPos_FC.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FC_Checked);
            RefPos_FR.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FR_Checked);
            RefPos_RC.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_RC_Checked);
        }

        /// <summary>
        /// Styles the caption with the language pack item found under the given group and item
        /// keys.
        /// </summary>
        public void SetLanguage(Language.LanguagePack langpack)
        {
            global::Language.LanguageManager.SetElementStyle(SelectChannelCaption, langpack.GetItem("03", "0101"));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }



        /// <summary>
        /// Each of the four handlers sets ReferencePosition first, and RefPosChanged then unchecks
        /// the other three boxes. Only after that is the event raised with the new value.
        /// </summary>
        private void RefPos_RC_Checked(object sender, EventArgs e)
        {
            ReferencePosition = REFERENCE_POSITION.RP_REARCENTER;
            if (ReferencePositionChanged != null)
            {
                ObjEventArgs objargs = new ObjEventArgs();
                objargs.value = ReferencePosition;
                ReferencePositionChanged(this, objargs);
            }
        }

        private void RefPos_FR_Checked(object sender, EventArgs e)
        {
            ReferencePosition = REFERENCE_POSITION.RP_FRONTRIGHT;
            if (ReferencePositionChanged != null)
            {
                ObjEventArgs objargs = new ObjEventArgs();
                objargs.value = ReferencePosition;
                ReferencePositionChanged(this, objargs);
            }
        }

        private void RefPos_FC_Checked(object sender, EventArgs e)
        {
            ReferencePosition = REFERENCE_POSITION.RP_FRONTCENTER;
            if (ReferencePositionChanged != null)
            {
                ObjEventArgs objargs = new ObjEventArgs();
                objargs.value = ReferencePosition;
                ReferencePositionChanged(this, objargs);
            }
        }

        private void RefPos_FL_Checked(object sender, EventArgs e)
        {
            ReferencePosition = REFERENCE_POSITION.RP_FRONTLEFT;
            if (ReferencePositionChanged != null)
            {
                ObjEventArgs objargs = new ObjEventArgs();
                objargs.value = ReferencePosition;
                ReferencePositionChanged(this, objargs);
            }
        }


        /// <summary>
        /// Hides every channel marker, the reference boxes and the caption, and sets each marker's
        /// Tag to -1. It is used before a new configuration is drawn and by DisableControl.
        /// </summary>
        private void ResetControl()
        {
            foreach (UserControl obj in GridFrontLeft.Children)
            {
                obj.Tag = -1;
                obj.Visibility = Visibility.Hidden;
            }
            foreach (UserControl obj in GridFrontRight.Children)
            {
                obj.Tag = -1;
                obj.Visibility = Visibility.Hidden;
            }
            foreach (UserControl obj in GridRearLeft.Children)
            {
                obj.Tag = -1;
                obj.Visibility = Visibility.Hidden;
            }
            foreach (UserControl obj in GridRearRight.Children)
            {
                obj.Tag = -1;
                obj.Visibility = Visibility.Hidden;
            }
            foreach (UserControl obj in GridCenter.Children)
            {
                obj.Tag = -1;
                obj.Visibility = Visibility.Hidden;
            }
            foreach (UserControl obj in GridSubwoofer.Children)
            {
                obj.Tag = -1;
                obj.Visibility = Visibility.Hidden;
            }

            RefPos_FL.Visibility = Visibility.Hidden;
            RefPos_FC.Visibility = Visibility.Hidden;
            RefPos_FR.Visibility = Visibility.Hidden;
            RefPos_RC.Visibility = Visibility.Hidden;
            SelectChannelCaption.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Only the category bits choose the container. For example, all three subwoofer categories
        /// share LayoutSubwoofer, and a category that is not listed returns null.
        /// </summary>
        private Viewbox GetLayoutContainer(CHANNEL_TYPE type)
        {
            switch (type & CHANNEL_TYPE.CT_CATEGORY_MASK)
            {
                case CHANNEL_TYPE.CT_FRONTLEFT: return LayoutFrontLeft;
                case CHANNEL_TYPE.CT_FRONTRIGHT: return LayoutFrontRight;
                case CHANNEL_TYPE.CT_REARLEFT: return LayoutRearLeft;
                case CHANNEL_TYPE.CT_REARRIGHT: return LayoutRearRight;
                case CHANNEL_TYPE.CT_CENTER: return LayoutCenter;

                case CHANNEL_TYPE.CT_SUBWOOFERLEFT:
                case CHANNEL_TYPE.CT_SUBWOOFERRIGHT:
                case CHANNEL_TYPE.CT_SUBWOOFER: return LayoutSubwoofer;
            }

            return null;
        }


        public void DisableControl()
        {
            ResetControl();
            devconf = null;
        }

        /// <summary>
        /// Expects dc and its DeviceIO.OutChannels to hold at least NCHSMAX entries, because every
        /// index from 0 to 8 is read. The control is reset before anything is redrawn, so markers
        /// from an earlier configuration do not stay visible.
        /// </summary>
        public void SetDeviceConfig(DeviceConfigurationCtrl.DeviceConfiguration dc)
        {
            devconf = dc;

            ResetControl();
            for (int i = 0; i < NCHSMAX; i++)
            {
                // An output with type 0, or one that is disabled, gets LogicalIndex -1 and a
                // transparent colour. This means ChannelLeftButtonDown will not select it.
                if (dc.DeviceIO.OutChannels[i].Enabled && dc.DeviceIO.OutChannels[i].ChannelType != 0)
                {
                    Channels[i].LogicalIndex = dc.DeviceIO.OutChannels[i].ChannelIndex;
                    Channels[i].ChannelLayoutContainer = GetLayoutContainer((CHANNEL_TYPE)dc.DeviceIO.OutChannels[i].ChannelType);
                    Channels[i].ChannelColor = Colors.AntiqueWhite;
                    // This reduces to "not bridged, or CanBridge is not -1". For example, a
                    // bridged output with CanBridge -1 still gets its LogicalIndex and container,
                    // but UpdateDrawing is not called for it.
                    if (!dc.DeviceIO.OutChannels[i].Bridged ||
                        (dc.DeviceIO.OutChannels[i].Bridged && dc.DeviceIO.OutChannels[i].CanBridge != -1))
                    {
                        Channels[i].UpdateDrawing(i, dc.DeviceIO.OutChannels[i]);
                    }
                }
                else
                {
                    Channels[i].LogicalIndex = -1;
                    Channels[i].ChannelLayoutContainer = null;
                    Channels[i].ChannelColor = Colors.Transparent;
                }
            }

            SelectChannelCaption.Visibility = Visibility.Visible;
            RefPos_FL.Visibility = Visibility.Visible;
            RefPos_FC.Visibility = Visibility.Visible;
            RefPos_FR.Visibility = Visibility.Visible;
            RefPos_RC.Visibility = Visibility.Visible;

            // The handlers are detached so that RefPosChanged can set the boxes without running
            // them. They are reattached only after the stored value is applied.
            RefPos_FL.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FL_Checked);
            RefPos_FC.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FC_Checked);
            RefPos_FR.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FR_Checked);
            RefPos_RC.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_RC_Checked);

            // The stored reference position of the current preset is cast directly to the enum.
            ReferencePosition = (REFERENCE_POSITION)dc.DelayReferencePosition[dc.Preset];

            RefPos_FL.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FL_Checked);
            RefPos_FC.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FC_Checked);
            RefPos_FR.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FR_Checked);
            RefPos_RC.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_RC_Checked);
        }



        /// <summary>
        /// Always returns 0. It is the same detach, set and reattach sequence as SetDeviceConfig,
        /// but it does not touch the channel markers.
        /// </summary>
        public int LoadSettings(DeviceConfigurationCtrl.DeviceConfiguration dc)
        {
            RefPos_FL.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FL_Checked);
            RefPos_FC.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FC_Checked);
            RefPos_FR.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FR_Checked);
            RefPos_RC.Checked -= new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_RC_Checked);

            // The stored value is mapped by raw number: 0 FL, 1 FC, 2 FR, 3 RC. Any other value
            // leaves all four radios as they were. ReferencePosition takes the stored value too,
            // so the property and the radios agree.
            switch (dc.DelayReferencePosition[dc.Preset])
            {
                case 0: RefPos_FL.IsChecked = true; RefPos_FC.IsChecked = false; RefPos_FR.IsChecked = false; RefPos_RC.IsChecked = false; break;
                case 1: RefPos_FL.IsChecked = false; RefPos_FC.IsChecked = true; RefPos_FR.IsChecked = false; RefPos_RC.IsChecked = false; break;
                case 2: RefPos_FL.IsChecked = false; RefPos_FC.IsChecked = false; RefPos_FR.IsChecked = true; RefPos_RC.IsChecked = false; break;
                case 3: RefPos_FL.IsChecked = false; RefPos_FC.IsChecked = false; RefPos_FR.IsChecked = false; RefPos_RC.IsChecked = true; break;
            }
            // The switch above sets the boxes even when the stored value equals the current
            // property value. In that case WPF does not call RefPosChanged, so the boxes would
            // otherwise keep their old state.
            ReferencePosition = (REFERENCE_POSITION)dc.DelayReferencePosition[dc.Preset];

            RefPos_FL.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FL_Checked);
            RefPos_FC.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FC_Checked);
            RefPos_FR.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_FR_Checked);
            RefPos_RC.Checked += new RoundCheckBoxCtrl.RoundCheckBox.CheckedHandler(RefPos_RC_Checked);

            return 0;
        }

        /// <summary>
        /// Defaults to RP_FRONTLEFT. Every change goes through RefPosChanged, which checks exactly
        /// one box.
        /// </summary>
        public static DependencyProperty ReferencePositionProperty =
            DependencyProperty.Register("ReferencePosition", typeof(REFERENCE_POSITION),
            typeof(CarConfig), new FrameworkPropertyMetadata(REFERENCE_POSITION.RP_FRONTLEFT, new PropertyChangedCallback(RefPosChanged)));

        public REFERENCE_POSITION ReferencePosition
        {
            get { return (REFERENCE_POSITION)GetValue(ReferencePositionProperty); }
            set { SetValue(ReferencePositionProperty, value); }
        }

        /// <summary>
        /// A value other than the four known positions leaves the boxes unchanged. WPF calls this
        /// only when the value really changes.
        /// </summary>
        private static void RefPosChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CarConfig car = d as CarConfig;
            if (car != null)
            {
                switch (car.ReferencePosition)
                {
                    case REFERENCE_POSITION.RP_FRONTLEFT: car.RefPos_FL.IsChecked = true; car.RefPos_FC.IsChecked = false; car.RefPos_FR.IsChecked = false; car.RefPos_RC.IsChecked = false; break;
                    case REFERENCE_POSITION.RP_FRONTCENTER: car.RefPos_FL.IsChecked = false; car.RefPos_FC.IsChecked = true; car.RefPos_FR.IsChecked = false; car.RefPos_RC.IsChecked = false; break;
                    case REFERENCE_POSITION.RP_FRONTRIGHT: car.RefPos_FL.IsChecked = false; car.RefPos_FC.IsChecked = false; car.RefPos_FR.IsChecked = true; car.RefPos_RC.IsChecked = false; break;
                    case REFERENCE_POSITION.RP_REARCENTER: car.RefPos_FL.IsChecked = false; car.RefPos_FC.IsChecked = false; car.RefPos_FR.IsChecked = false; car.RefPos_RC.IsChecked = true; break;
                }
            }
        }

        /// <summary>
        /// Backed by a property registered as "CarDrawingColor". Setting it replaces PART_drawing's
        /// fill with a new solid brush.
        /// </summary>
        public Color Color
        {
            get { return (Color)GetValue(CarDrawingPathColorProperty); }
            set { SetValue(CarDrawingPathColorProperty, value); }
        }

        /// <summary>
        /// The default, White, does not trigger the callback, so the drawing keeps its markup fill
        /// until Color is given a different value.
        /// </summary>
        public static readonly DependencyProperty CarDrawingPathColorProperty =
            DependencyProperty.Register("CarDrawingColor", typeof(Color), typeof(CarConfig), new FrameworkPropertyMetadata(Colors.White,
                new PropertyChangedCallback(CarDrawingPathColorChanged)));

        private static void CarDrawingPathColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CarConfig carctrl = d as CarConfig;
            if (carctrl != null)
            {
                carctrl.PART_drawing.Fill = new SolidColorBrush(carctrl.Color);
            }
        }

        /// <summary>
        /// The size of Channels and the upper bound of every channel loop and index check in this
        /// control.
        /// </summary>
        public const int NCHSMAX = 9;

        /// <summary>
        /// With multiple false, only the entry whose PhysicalIndex equals ch is selected and every
        /// other entry is cleared. For example, ch 3 selects Channels[3], and ch 12 clears them
        /// all. With multiple true, no selection changes, and only the event may be raised.
        /// </summary>
        public void SelectChannel(int ch, bool multiple, bool eventraised)
        {
            if (!multiple)
            {
                for (int i = 0; i < NCHSMAX; i++)
                {
                    if (Channels[i].PhysicalIndex != ch)
                    {
                        Channels[i].Select(false);
                    }
                    else
                    {
                        Channels[i].Select(true);
                    }
                }
            }

            // Both operands are bool, so "&" gives the same result as "&&". The event fires only
            // when eventraised is true and a handler is attached.
            if (SelectionChanged != null & eventraised)
            {
                ObjEventArgs objargs = new ObjEventArgs();
                objargs.value = ch;

                SelectionChanged(this, objargs);
            }
        }

        /// <summary>
        /// The marker's Tag is taken as the index into Channels. Only entries whose LogicalIndex is
        /// between 0 and NCHSMAX-1 are selectable, and the event is always raised for them. Any
        /// exception, such as a Tag that does not convert to an int or is out of range, is reported
        /// in a message box.
        /// </summary>
        private void ChannelLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                int ch = Convert.ToInt32(((UserControl)sender).Tag);

                if (0 <= Channels[ch].LogicalIndex && Channels[ch].LogicalIndex < NCHSMAX)
                {
                    SelectChannel(Channels[ch].PhysicalIndex, false, true);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// The overlay opacity is reset to the resting value both when help mode is turned on and
        /// when it is turned off, so a hover highlight never persists.
        /// </summary>
        public void HelpMode(bool status)
        {
            if (status)
            {
                HelpHighlights.Opacity = LEAVE_HELP_OPACITY;
                HelpHighlights.Visibility = Visibility.Visible;
            }
            else
            {
                HelpHighlights.Opacity = LEAVE_HELP_OPACITY;
                HelpHighlights.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The sender is cast to Rectangle, so this handler fits only rectangle elements.
        /// </summary>
        private void HelpHighlights_MouseEnter(object sender, MouseEventArgs e)
        {
            ((System.Windows.Shapes.Rectangle)sender).Opacity = ENTER_HELP_OPACITY;
        }

        private void HelpHighlights_MouseLeave(object sender, MouseEventArgs e)
        {
            ((System.Windows.Shapes.Rectangle)sender).Opacity = LEAVE_HELP_OPACITY;
        }

        private void HelpHighlights_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A fixed help identifier for this control is passed to listeners. The args are built
            // even when nobody is subscribed.
            HelpEventArgs hs = new HelpEventArgs("0000000000000301");

            if (HelpModeEvent != null)
            {
                HelpModeEvent(this, hs);
            }
        }
    }

    /// <summary>
    /// Carries a single untyped payload. In this control it is either a boxed channel index or a
    /// boxed REFERENCE_POSITION.
    /// </summary>
    public class ObjEventArgs : EventArgs
    {
        public object value;

        public ObjEventArgs()
            : base()
        {
            // The payload starts as a fresh object rather than null, so readers get a non-null
            // value even when the sender never sets one.
            value = new object();
        }
    }
}
