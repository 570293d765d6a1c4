using System;
using System.Windows;
using System.Windows.Threading;
using BassBoostCtrl;
using DeviceConfigurationCtrl;
using Language;
using USBCommLib;

namespace DspAmp
{
    /// <summary>
    /// Settings > Bass boost > Settings: the loudspeaker type and the bass-boost curve
    /// (DeviceConfiguration.ChannelBb). Each change is sent at once with Message.MsgBb so the
    /// curve can be heard while it is set; OK keeps it in the configuration, Cancel or closing the
    /// window leaves the configuration as it was and sends it again. While the window is open the
    /// limiter state of an attached unit is shown.
    /// </summary>
    public partial class WndBassBoost : Window
    {
        /// <summary>
        /// Period in milliseconds of the limiter state polling.
        /// </summary>
        private const int REFRESH_TIME = 500;

        private USBDevice usbdev;
        private DeviceConfiguration devcon;
        private BBSettings edited = new BBSettings();
        private DispatcherTimer timer;
        private bool loading;
        private bool sent;
        private bool accepted;

        public WndBassBoost(USBDevice dev, DeviceConfiguration dc, LanguagePack lp)
        {
            usbdev = dev;
            devcon = dc;

            InitializeComponent();

            LanguageManager.SetElementStyle(this, lp.GetItem("01", "0302"));
            LanguageManager.SetElementStyle(txtDescription, lp.GetItem("07", "0801"));
            LanguageManager.SetElementStyle(rbSubwoofers, lp.GetItem("07", "080101"));
            LanguageManager.SetElementStyle(rbWoofers, lp.GetItem("07", "080102"));
            LanguageManager.SetElementStyle(lblLimitStatus, lp.GetItem("07", "0802"));
            LanguageManager.SetElementStyle(btnOk, lp.GetItem("99", "9904"));
            LanguageManager.SetElementStyle(btnCancel, lp.GetItem("99", "9905"));

            // Showing the stored curve must not count as a change.
            loading = true;
            BassBoostCurveItem.LoadSettings(devcon.ChannelBb);
            if (BassBoostCurveItem.LoudspeakerType == BassBoostCurve.LOUDSPEAKER_SUBWOOFER)
                rbSubwoofers.IsChecked = true;
            else
                rbWoofers.IsChecked = true;
            loading = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMilliseconds(REFRESH_TIME);
            timer.Tick += timer_Tick;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            uint region = 0xFF;

            if (usbdev != null && usbdev.IsDeviceAttached)
                Message.GetLimiterRegion(out region);
            // 0xFF means no reply was read.
            txtLimitStatus.Text = (region == 0xFF) ? "-" : region.ToString();
        }

        private void rbSubwoofers_Checked(object sender, RoutedEventArgs e)
        {
            if (!loading)
                BassBoostCurveItem.SetLoudspeakerType(BassBoostCurve.LOUDSPEAKER_SUBWOOFER);
        }

        private void rbWoofers_Checked(object sender, RoutedEventArgs e)
        {
            if (!loading)
                BassBoostCurveItem.SetLoudspeakerType(BassBoostCurve.LOUDSPEAKER_WOOFER);
        }

        private void BassBoostCurveItem_CurveChanged(object sender, EventArgs e)
        {
            BassBoostCurveItem.GetSettings(edited);
            Message.MsgBb(edited);
            sent = true;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // A curve that was never set is stored as shown, so configuration and unit agree.
            BassBoostCurveItem.GetSettings(edited);
            devcon.ChannelBb = edited;
            Message.MsgBb(edited);
            accepted = true;
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (timer != null)
                timer.Stop();
            if (!accepted && sent)
                Message.MsgBb(devcon.ChannelBb);
        }
    }
}
