using System;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using DeviceConfigurationCtrl;
using USBCommLib;

namespace DspAmp
{
    /// <summary>
    /// Settings > Live monitor. While the window is open and a unit is attached it polls the unit
    /// and shows the AD converter readings (Message.MsgAdConverters), the limiter region
    /// (Message.GetLimiterRegion) and the 61 bands of the de-equalizer meter
    /// (Message.GetDeeqCurveMeter) on the RTA bars. Polling stops when the window closes; when the
    /// unit goes away the window closes as cancelled.
    /// </summary>
    public partial class WndLiveMonitor : Window
    {
        /// <summary>
        /// Period in milliseconds of the polling, as in WndSensitivity.
        /// </summary>
        private const int REFRESH_TIME = 250;
        /// <summary>
        /// Raw reading MsgAdConverters gives when nothing was read.
        /// </summary>
        private const ushort NO_READING = 65535;

        private USBDevice usbdev;
        private DispatcherTimer timer;
        private bool closed;

        public WndLiveMonitor(USBDevice dev, DeviceConfiguration dc)
        {
            usbdev = dev;

            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            usbdev.OnDeviceStatusChanged += new DeviceStatusEventHandler(usbdev_OnDeviceStatusChanged);

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMilliseconds(REFRESH_TIME);
            timer.Tick += timer_Tick;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            ushort ntc, cur, vbf, mut;
            float cur1, att;
            uint region;
            byte signal_presence;
            sbyte[] meter;

            if (!usbdev.IsDeviceAttached)
                return;

            if (Message.MsgAdConverters(out ntc, out cur, out vbf, out mut, out cur1, out att))
            {
                txtNtc.Text = Raw(ntc);
                txtCurrentAd.Text = Raw(cur);
                txtSupplyAd.Text = Raw(vbf);
                txtMuteAd.Text = Raw(mut);
                txtCurrent.Text = cur1.ToString("F2", CultureInfo.InvariantCulture);
                txtAttenuation.Text = att.ToString("F2", CultureInfo.InvariantCulture);
            }
            else
            {
                txtNtc.Text = txtCurrentAd.Text = txtSupplyAd.Text = txtMuteAd.Text = txtCurrent.Text = txtAttenuation.Text = "-";
            }

            Message.GetLimiterRegion(out region);
            // 0xFF means no reply was read.
            txtLimiterRegion.Text = (region == 0xFF) ? "-" : region.ToString();

            Message.GetDeeqCurveMeter(out signal_presence, out meter);
            for (int i = 0; i < meter.Length; i++)
                RtaItem.SetVal(i, meter[i]);
            txtSignalPresence.Text = signal_presence.ToString();
        }

        private static string Raw(ushort value)
        {
            return (value == NO_READING) ? "-" : value.ToString();
        }

        void usbdev_OnDeviceStatusChanged(object sender, DeviceStatusEventArgs value)
        {
            if (value.StatusCode == 0)
            {
                // The notification may come from another thread, so the window is closed on its own.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (!closed)
                    {
                        timer.Stop();
                        // Status code 0 ends the dialog as cancelled, as in WndSensitivity.
                        DialogResult = false;
                    }
                }));
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            closed = true;
            usbdev.OnDeviceStatusChanged -= new DeviceStatusEventHandler(usbdev_OnDeviceStatusChanged);
            if (timer != null)
                timer.Stop();
        }
    }
}
