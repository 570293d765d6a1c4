/*
 * Runs a device transfer on a background thread behind a progress dialog. The transfer either
 * sends every setting of a DeviceConfiguration to the connected USB unit, or reads them back into
 * a new DeviceConfiguration, one fixed-size packet at a time. Window_Loaded subscribes to device
 * status changes and calls StartJob, which picks the packet count, labels and thread body from the
 * JOBTYPE. It then starts a thread-pool timer that passes this window to
 * ProgressStatusChecker.CheckStatus every REFRESH_TIME milliseconds. The job thread shares the
 * public progress, maximum and done_event members with whoever holds the window. SetProgress and
 * CloseWindow marshal onto the UI thread, and after the dialog ends GetDeviceConfiguration returns
 * the configuration the job used or built.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Windows.Controls.Primitives;
using Language;
using USBCommLib;
using DeviceConfigurationCtrl;

namespace DspAmp
{
    /// <summary>
    /// Selects which packet sequence StartJob launches. JOB_NONE, or any value without its own
    /// case, reaches the default branch, so no thread is created and done_event is never set by a
    /// job.
    /// </summary>
    public enum JOBTYPE
    {
        JOB_NONE,
        JOB_READ_DEVICE,
        JOB_WRITE_DEVICE
    }

    /// <summary>
    /// Interaction logic for WndProgress.xaml
    /// </summary>
    public partial class WndProgress : Window
    {
        /// <summary>
        /// Interval in milliseconds, used both as the timer's first delay and as its period, and
        /// handed to the ProgressStatusChecker constructor. At 100 the checker runs about ten times
        /// a second while the dialog is open.
        /// </summary>
        public const int REFRESH_TIME = 100;

        /// <summary>
        /// Fixed by the constructor and read only by StartJob, so one window runs at most one kind
        /// of job.
        /// </summary>
        private JOBTYPE jobtype;
        /// <summary>
        /// Shared by the UI thread and the job thread. The job threads fill its WR_PACKET buffer
        /// and read its RD_PACKET buffer, and both buffers are reused for every packet.
        /// </summary>
        private USBCommLib.USBDevice usbdev;
        /// <summary>
        /// For a write job this is the source of every value sent. ReadDevice replaces it with a
        /// fresh instance before its first request, so after a read GetDeviceConfiguration returns
        /// the newly built object rather than the one passed in.
        /// </summary>
        private DeviceConfiguration devcon;
        private Language.LanguagePack langpack;

        /// <summary>
        /// Starts unsignalled. The job thread sets it once its sequence finishes. CloseWindow and
        /// the disconnect handler dispose it, so anything waiting on it must do so while the dialog
        /// is still open.
        /// </summary>
        public AutoResetEvent done_event = new AutoResetEvent(false);

        /// <summary>
        /// Assigned only in Window_Loaded. CloseWindow and the disconnect handler call Change and
        /// Dispose on it, so both rely on the window having finished loading.
        /// </summary>
        System.Threading.Timer timer;
        /// <summary>
        /// Created after the job thread has started. Its CheckStatus method is the timer callback
        /// and receives this window as the state object.
        /// </summary>
        private ProgressStatusChecker statusChecker;

        /// <summary>
        /// Holds the callback delegate passed to the timer.
        /// </summary>
        System.Threading.TimerCallback tcb;

        /// <summary>
        /// Created and started by StartJob. It stays null when the job type reaches the default
        /// case.
        /// </summary>
        System.Threading.Thread job;

        /// <summary>
        /// Both bounds are set by StartJob before the thread starts. maximum equals the number of
        /// progress steps the chosen sequence counts, and it depends on the job type and on whether
        /// the device is the INSTYLE_AG customization.
        /// </summary>
        public int minimum;
        public int maximum;
        /// <summary>
        /// Packet counter written by the job thread, one step per counted packet, and forced to
        /// maximum at the end of a sequence or when no device is attached. It is public so code
        /// holding the window can compare it with minimum and maximum.
        /// </summary>
        public int progress;

        /// <summary>
        /// Only stores its arguments and prepares the bar. No device traffic happens until the
        /// window's Loaded event runs StartJob. InitializeComponent must come first because it
        /// creates barProgress.
        /// </summary>
        public WndProgress(JOBTYPE type, USBCommLib.USBDevice dev, DeviceConfiguration dc, Language.LanguagePack lp)
        {
            InitializeComponent();

            jobtype = type;
            usbdev = dev;
            devcon = dc;
            langpack = lp;
            
            // The bar's scale is fixed at 0 to 100, independent of maximum, so SetProgress expects
            // a percentage rather than a raw packet count.
            barProgress.Minimum = 0.0;
            barProgress.Maximum = 100;
            barProgress.Value = 0.0;
        }

        /// <summary>
        /// A StatusCode of 0 is treated as the unit going away mid-transfer. The handler sets
        /// DialogResult and calls Close directly rather than through the Dispatcher, so it relies
        /// on the event arriving on the window's UI thread.
        /// </summary>
        private void usbdev_OnDeviceStatusChanged(object sender, USBCommLib.DeviceStatusEventArgs value)
        {
            //判断设备是否断开
            if (value.StatusCode == 0)
            {
                // Abort raises ThreadAbortException in the job thread. The job's catch does not
                // stop it, because the runtime raises it again at the end of the catch, so the job
                // never reaches done_event.Set.
                job.Abort();
                // Change(-1, -1) uses Timeout.Infinite for both times, which stops further
                // callbacks from being scheduled before the timer is disposed.
                timer.Change(-1, -1);
                timer.Dispose();
                done_event.Dispose();
                // Setting DialogResult on a window opened with ShowDialog closes it and makes
                // ShowDialog return false. On a window not opened that way, WPF throws
                // InvalidOperationException.
                this.DialogResult = false;
                this.Close();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed here and removed in Window_Closed, so the handler only fires while this
            // dialog is open.
            usbdev.OnDeviceStatusChanged += new USBCommLib.DeviceStatusEventHandler(usbdev_OnDeviceStatusChanged);

            // The job thread starts before the checker and timer exist, so it may already be
            // counting progress when the first timer callback arrives REFRESH_TIME milliseconds
            // later.
            this.StartJob();
            // The checker gets the refresh interval and the language pack. It is built after
            // StartJob, so the labels StartJob applied are already in place.
            statusChecker = new ProgressStatusChecker(REFRESH_TIME, langpack);


            tcb = new System.Threading.TimerCallback(this.statusChecker.CheckStatus);
            // The state argument is this window, and the first call comes after 100 ms and then
            // every 100 ms on thread-pool threads. Such callbacks can only change the dialog
            // through SetProgress and CloseWindow, which hop to the UI thread themselves.
            timer = new System.Threading.Timer(tcb, this, REFRESH_TIME, REFRESH_TIME);
        }

        /// <summary>
        /// Returns whatever devcon holds now. After a write this is the object given to the
        /// constructor; after any read that got past the device checks it is the instance
        /// ReadDevice created, filled only as far as the sequence got.
        /// </summary>
        public DeviceConfiguration GetDeviceConfiguration()
        {
            return devcon;
        }

        /// <summary>
        /// The handler is removed with a new delegate instance. This works because delegate
        /// equality compares target and method, so the subscription made in Window_Loaded is found
        /// and removed.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            usbdev.OnDeviceStatusChanged -= new USBCommLib.DeviceStatusEventHandler(usbdev_OnDeviceStatusChanged);
        }

        /// <summary>
        /// Applies a language-pack label to the window caption. The font settings go on the window
        /// itself, so WPF property inheritance passes them to child elements that do not set their
        /// own font. It touches the window directly and must run on the UI thread, as it does when
        /// StartJob is called from Window_Loaded.
        /// </summary>
        public void SetTitle(LabelItem title)
        {
            Title = title.Label;
            // A FontFamily equal to string.Empty leaves the current family, and a Size of exactly
            // 0.0 leaves the current size, so a label item can change the text alone.
            if (title.FontFamily != string.Empty)
                this.FontFamily = new System.Windows.Media.FontFamily(title.FontFamily);
            if (title.Size != 0.0)
                this.FontSize = title.Size;
        }

        /// <summary>
        /// Same rules as SetTitle but scoped to txtDescription only, so the caption and the body
        /// text can use different fonts.
        /// </summary>
        public void SetDescription(LabelItem description)
        {
            this.txtDescription.Text = description.Label;
            if (description.FontFamily != string.Empty)
                this.txtDescription.FontFamily = new System.Windows.Media.FontFamily(description.FontFamily);
            if (description.Size != 0.0)
                this.txtDescription.FontSize = description.Size;
        }

        /// <summary>
        /// Callable from any thread because Dispatcher.Invoke runs the update synchronously on the
        /// UI thread, and the caller blocks until it has run.
        /// </summary>
        public void SetProgress(int percentage)
        {
            this.Dispatcher.Invoke((Action)delegate
            {
                // barProgress has a 0 to 100 range, and a RangeBase coerces Value into that range.
                // For instance, 130 shows as a full bar while the text still reads 130%.
                barProgress.Value = percentage;
                // The "0" format prints the integer with no decimals, for example 42 becomes
                // "42%".
                txtPercentage.Text = percentage.ToString("0") + "%";
            }
            );
            
        }

        /// <summary>
        /// Callable from any thread; the whole shutdown runs synchronously on the UI thread. Order
        /// matters: the timer is stopped before it is disposed, and done_event is disposed before
        /// DialogResult closes the dialog.
        /// </summary>
        public void CloseWindow(bool result)
        {
            this.Dispatcher.Invoke((Action)delegate
            {
                // Timeout.Infinite for due time and period, so no new callback is queued while the
                // dialog tears down.
                timer.Change(-1, -1);
                timer.Dispose();
                done_event.Dispose();
                // This value is what ShowDialog returns to the opener. Close runs after it, as in
                // the disconnect handler.
                this.DialogResult = result;
                this.Close();
            }
            );
            
        }

        /// <summary>
        /// Sets the counter bounds and labels, then builds an STA thread for the chosen sequence
        /// and starts it with this window as its argument. The four maximum values count progress
        /// steps for each sequence: the INSTYLE_AG variants are smaller because those devices skip
        /// several packets (input setup, sensitivity, DEEQ, flattener and basic settings).
        /// </summary>
        public void StartJob()
        {
            switch (jobtype)
            {
                case JOBTYPE.JOB_WRITE_DEVICE:
                    minimum = 0;
                    // The write sequence counts 144 steps on INSTYLE_AG devices and 169 otherwise.
                    // Whatever count the packets actually reach, the final 0xA6 step lifts
                    // progress to exactly maximum.
                    if (usbdev.CUSTOMIZATION == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        maximum = 144;
                    else
                        maximum = 169;
                    progress = 0;
                    SetTitle(langpack.GetItem("07", "0501"));
                    SetDescription(langpack.GetItem("07", "050101"));
                    job = new Thread(WriteDevice);
                    // The thread is put in a single-threaded apartment. This must happen before
                    // Start, because the apartment state cannot be changed once the thread is
                    // running.
                    job.SetApartmentState(ApartmentState.STA);
                    break;

                case JOBTYPE.JOB_READ_DEVICE:
                    minimum = 0;
                    
                    if (usbdev.CUSTOMIZATION == AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        maximum = 146;
                    else
                        maximum = 166;
                    progress = 0;
                    SetTitle(langpack.GetItem("07", "0502"));
                    SetDescription(langpack.GetItem("07", "050201"));
                    job = new Thread(ReadDevice);
                    job.SetApartmentState(ApartmentState.STA);
                    break;

                default:
                    // Returns before job.Start, so for JOB_NONE the job field stays null, progress
                    // stays 0, and done_event is never signalled by a job.
                    return;
            }

            // The window is passed as the thread argument and cast back inside the job, so the
            // job's progress updates and final Set land on this instance's fields.
            job.Start(this);
        }

        /// <summary>
        /// Sends every setting to the unit in a fixed packet order. It starts with 0xA5 and ends
        /// with 0xA6, adding one to progress per counted packet, and signals done_event when the
        /// sequence completes.
        /// </summary>
        void WriteDevice(object data)
        {
            int i, j, k, ulCnt;
            // Recovers the window from the thread argument. The as-cast yields null for anything
            // else, but StartJob always passes this.
            WndProgress p_win = data as WndProgress;
            Object threadlock = new Object();


            // With usbdev null the method sends nothing and falls straight through to
            // done_event.Set, with progress unchanged.
            if (usbdev != null)
            {
                // Only an attached device gets the packet sequence. Otherwise the else branch
                // reports a finished job without touching the device.
                if (usbdev.IsDeviceAttached == true)
                {
                    // Scratch values reused for every multi-byte field. A field is assigned
                    // through uval, fval or the 16-bit uval, and its bytes are then copied into
                    // the packet slots.
                    Defines.WORD32 uval = new Defines.WORD32();
                    Defines.WORD16 uval16 = new Defines.WORD16();
                    byte cCnt;
                    // Fixes the preset order, PRE before POST, for every per-preset loop.
                    // (int)cPreset indexes the first dimension of Level, ChannelEq, ChannelXo,
                    // ChannelDl and DelayReferencePosition, and (byte)cPreset is the value sent to
                    // the device, so the enum values serve as both.
                    Defines.PRESETS[] presets = new Defines.PRESETS[2] { Defines.PRESETS.PRE, Defines.PRESETS.POST };

                    // Any exception ends the packet sequence. The job returns without setting
                    // done_event, so progress stays wherever it stopped and the status checker
                    // closes the window as failed.
                    try
                    {
                        //-- 将设备置为配置模式
                        usbdev.WR_PACKET[0] = 0xA5;
                        // In write packets byte 0 is the command code and byte 1 is 0x00. The
                        // opening and closing exchanges and every read request use 0xFF in byte 1
                        // instead.
                        usbdev.WR_PACKET[1] = 0xFF;
                        // Every packet pads the rest of WR_PACKET with 0xFF up to PACKET_SIZE. The
                        // buffer is reused, so without this, bytes from the previous, longer
                        // packet would be sent as well.
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;

                        // The opening 0xA5 exchange goes through ReadRequest, not WriteRequest,
                        // and RD_PACKET is not examined afterwards.
                        usbdev.ReadRequest(true);

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        // Each packet is followed by a 50 ms pause. For example, a run of 160
                        // packets spends about 8 seconds in these sleeps alone.
                        System.Threading.Thread.Sleep(50);

                        // 0x82 carries the external amplifier setting in byte 2. On the read side
                        // this value comes back in RD_PACKET[1].
                        usbdev.WR_PACKET[0] = 0x82;
                        usbdev.WR_PACKET[1] = 0x00;
                        usbdev.WR_PACKET[2] = devcon.ExternalAmplifiers;
                        for (i = 3; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;

                        // Write packets go out through WriteRequest(true). No reply byte is
                        // checked at any point in this sequence; only an exception stops it.
                        usbdev.WriteRequest(true);

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 写输入配置参数
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // Source is written with command 0x7A and Preset with 0x7D. Neither
                            // packet raises progress, so they are left out of the step count.
                            // ReadDevice fetches these two values with 0x84 and 0x85.
                            usbdev.WR_PACKET[0] = 0x7A;
                            usbdev.WR_PACKET[1] = 0x00;
                            usbdev.WR_PACKET[2] = devcon.Source;
                            for (i = 3; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;

                            usbdev.WriteRequest(true);

                            System.Threading.Thread.Sleep(50);
                        }

                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // Like 0x7A, this packet is skipped for INSTYLE_AG devices.
                            usbdev.WR_PACKET[0] = 0x7D;
                            usbdev.WR_PACKET[1] = 0x00;
                            usbdev.WR_PACKET[2] = devcon.Preset;
                            for (i = 3; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;

                            usbdev.WriteRequest(true);

                            System.Threading.Thread.Sleep(50);
                        }

                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            usbdev.WR_PACKET[0] = 0xA3;
                            usbdev.WR_PACKET[1] = 0x00;
                            // Bytes 2 to 7 hold the types of input channels 0 to 5, so InChannels
                            // must have at least six entries. The read reply returns the same
                            // fields one byte earlier, at RD_PACKET[1] to [7].
                            usbdev.WR_PACKET[2] = devcon.DeviceIO.InChannels[0].ChannelType;
                            usbdev.WR_PACKET[3] = devcon.DeviceIO.InChannels[1].ChannelType;
                            usbdev.WR_PACKET[4] = devcon.DeviceIO.InChannels[2].ChannelType;
                            usbdev.WR_PACKET[5] = devcon.DeviceIO.InChannels[3].ChannelType;
                            usbdev.WR_PACKET[6] = devcon.DeviceIO.InChannels[4].ChannelType;
                            usbdev.WR_PACKET[7] = devcon.DeviceIO.InChannels[5].ChannelType;
                            // Convert.ToByte on a bool gives 1 for true and 0 for false. The read
                            // side turns any nonzero byte back into true.
                            usbdev.WR_PACKET[8] = Convert.ToByte(devcon.DeviceIO.AuxInputEnable);
                            for (i = 9; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;

                            usbdev.WriteRequest(true);

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 写输出配置参数
                        usbdev.WR_PACKET[0] = 0xA4;
                        // Bytes 0 and 1 are set once outside the loop because every per-output
                        // packet shares them; only byte 2 onward changes per iteration.
                        usbdev.WR_PACKET[1] = 0x00;

                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            usbdev.WR_PACKET[2] = (byte)i;
                            // One packet per output, with byte 2 naming the output. The signed
                            // index fields are cast to byte, so -1 goes out as 0xFF, and
                            // ReadDevice's (sbyte) cast turns 0xFF back into -1.
                            usbdev.WR_PACKET[3] = (byte)devcon.DeviceIO.OutChannels[i].ChannelIndex;
                            usbdev.WR_PACKET[4] = devcon.DeviceIO.OutChannels[i].ChannelType;
                            usbdev.WR_PACKET[5] = devcon.DeviceIO.OutChannels[i].LoudspeakerType;
                            // CanBridge and External are cast rather than converted like the bool
                            // fields. Bytes 2 to 14 are filled and padding starts at 15.
                            usbdev.WR_PACKET[6] = (byte)devcon.DeviceIO.OutChannels[i].CanBridge;
                            usbdev.WR_PACKET[7] = Convert.ToByte(devcon.DeviceIO.OutChannels[i].Bridged);
                            usbdev.WR_PACKET[8] = Convert.ToByte(devcon.DeviceIO.OutChannels[i].SubOnly);
                            usbdev.WR_PACKET[9] = Convert.ToByte(devcon.DeviceIO.OutChannels[i].Preout);
                            usbdev.WR_PACKET[10] = (byte)devcon.DeviceIO.OutChannels[i].External;
                            usbdev.WR_PACKET[11] = Convert.ToByte(devcon.DeviceIO.OutChannels[i].Enabled);
                            usbdev.WR_PACKET[12] = (byte)devcon.DeviceIO.OutChannels[i].HigherBandChannelIndex;
                            usbdev.WR_PACKET[13] = (byte)devcon.DeviceIO.OutChannels[i].LowerBandChannelIndex;
                            usbdev.WR_PACKET[14] = (byte)devcon.DeviceIO.OutChannels[i].LeftRightChannelIndex;
                            for (j = 15; j < usbdev.PACKET_SIZE; j++)
                                usbdev.WR_PACKET[j] = 0xFF;

                            usbdev.WriteRequest(true);

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 写电平增益参数
                        usbdev.WR_PACKET[0] = 0x7E;
                        // Two packets per output, output-major: output 0 PRE, output 0 POST,
                        // output 1 PRE, and so on. Byte 2 holds the preset and byte 3 the output.
                        usbdev.WR_PACKET[1] = 0x00;
                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            foreach (Defines.PRESETS cPreset in presets)
                            {
                                usbdev.WR_PACKET[2] = (byte)cPreset;
                                usbdev.WR_PACKET[3] = (byte)i;
                                // The level is narrowed to float before packing, so any precision
                                // a double carries beyond single precision is not sent.
                                uval.fval = (float)devcon.Level[(int)cPreset, i];
                                // Level is the one 32-bit value in this method placed with its
                                // fields reversed, b3 first, into bytes 4 to 7. Every other 32-bit
                                // field is copied b0 first.
                                usbdev.WR_PACKET[4] = uval.b3;
                                usbdev.WR_PACKET[5] = uval.b2;
                                usbdev.WR_PACKET[6] = uval.b1;
                                usbdev.WR_PACKET[7] = uval.b0;
                                for (j = 8; j < usbdev.PACKET_SIZE; j++)
                                    usbdev.WR_PACKET[j] = 0xFF;
                                usbdev.WriteRequest(true);

                                lock (threadlock)
                                {
                                    p_win.progress = p_win.progress + 1;
                                }

                                System.Threading.Thread.Sleep(50);
                            }
                        }

                        //-- 写灵敏度参数
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // One packet per input index up to NUM_INPUTS, each carrying a single
                            // sensitivity byte. ReadDevice fetches six sensitivities in a single
                            // reply instead.
                            usbdev.WR_PACKET[0] = 0xC2;
                            usbdev.WR_PACKET[1] = 0x00;
                            for (i = 0; i < DeviceConfiguration.NUM_INPUTS; i++)
                            {
                                usbdev.WR_PACKET[2] = (byte)i;
                                // devcon.Sensitivity holds bytes and is copied without conversion.
                                usbdev.WR_PACKET[3] = devcon.Sensitivity[i];
                                for (j = 4; j < usbdev.PACKET_SIZE; j++)
                                    usbdev.WR_PACKET[j] = 0xFF;

                                usbdev.WriteRequest(true);

                                lock (threadlock)
                                {
                                    p_win.progress = p_win.progress + 1;
                                }

                                System.Threading.Thread.Sleep(50);
                            }
                        }

                        //-- 写EQ均衡参数
                        usbdev.WR_PACKET[0] = 0x73;
                        // EQ data goes out as four packets per output: two presets, and two halves
                        // per preset.
                        usbdev.WR_PACKET[1] = 0x00;
                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            foreach (Defines.PRESETS cPreset in presets)
                            {
                                for (ulCnt = 0; ulCnt <= 1; ulCnt++)
                                {
                                    // The high nibble holds the half and the low nibble the
                                    // preset. For instance, half 1 of a preset whose value is 1
                                    // gives (1 << 4) | 1 = 0x11. This only stays separable while
                                    // the preset value is below 16.
                                    usbdev.WR_PACKET[2] = (byte)((ulCnt << 4) | (byte)cPreset);
                                    // The high nibble holds EqBypass[i] and the low nibble the
                                    // output, so bypass 1 on output 3 gives 0x13. Output indexes
                                    // must stay below 16 for the two parts not to overlap.
                                    usbdev.WR_PACKET[3] = (byte)((devcon.EqBypass[i] << 4) | (byte)i);
                                    cCnt = 0;
                                    // The filters are split by parity: half 0 starts with filter 0
                                    // and then adds 2, 4 and so on; half 1 starts with filter 1
                                    // and then adds 3, 5 and so on. Each filter takes 12 bytes,
                                    // its three 32-bit parameters in order.
                                    uval.uval = devcon.ChannelEq[(int)cPreset, i].Filters[ulCnt].P1;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b0;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b1;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b2;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b3;
                                    uval.uval = devcon.ChannelEq[(int)cPreset, i].Filters[ulCnt].P2;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b0;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b1;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b2;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b3;
                                    uval.uval = devcon.ChannelEq[(int)cPreset, i].Filters[ulCnt].P3;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b0;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b1;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b2;
                                    usbdev.WR_PACKET[4 + cCnt++] = uval.b3;
                                    // The stride of 2 keeps each half on one parity. For instance,
                                    // with 10 filters each half carries five, 60 bytes from offset
                                    // 4, so padding would begin at 64. That only works if
                                    // PACKET_SIZE leaves room, and cCnt, being a byte, cannot pass
                                    // 255.
                                    for (k = ulCnt + 2; k < EQSettings.NUM_FILTERS; k = k + 2)
                                    {
                                        uval.uval = devcon.ChannelEq[(int)cPreset, i].Filters[k].P1;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b3;
                                        uval.uval = devcon.ChannelEq[(int)cPreset, i].Filters[k].P2;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b3;
                                        uval.uval = devcon.ChannelEq[(int)cPreset, i].Filters[k].P3;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[4 + cCnt++] = uval.b3;
                                    }
                                    // cCnt counts bytes written after offset 4, so padding starts
                                    // at cCnt + 4.
                                    for (j = cCnt + 4; j < usbdev.PACKET_SIZE; j++)
                                        usbdev.WR_PACKET[j] = 0xFF;
                                    usbdev.WriteRequest(true);

                                    lock (threadlock)
                                    {
                                        p_win.progress = p_win.progress + 1;
                                    }

                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }

                        //-- 写EQ敏感点参数
                        usbdev.WR_PACKET[0] = 0x76;
                        // Pinpoint packets use three index bytes (half, preset, output) instead of
                        // the packed nibbles of 0x73, so their data starts at byte 5.
                        usbdev.WR_PACKET[1] = 0x00;
                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            foreach (Defines.PRESETS cPreset in presets)
                            {
                                for (ulCnt = 0; ulCnt <= 1; ulCnt++)
                                {
                                    // Half 0 carries Pinpoints 0 to 4 and half 1 carries Pinpoints
                                    // 5 to 9, through the index ulCnt * 5 + j.
                                    usbdev.WR_PACKET[2] = (byte)ulCnt;
                                    usbdev.WR_PACKET[3] = (byte)cPreset;
                                    usbdev.WR_PACKET[4] = (byte)i;
                                    cCnt = 0;
                                    for (j = 0; j < 5; j++)
                                    {
                                        // Each pinpoint takes 10 bytes: X and Y narrowed to float
                                        // (4 bytes each), then bandwidth and type as single bytes.
                                        // Five pinpoints give cCnt = 50, so the data ends at
                                        // offset 54.
                                        uval.fval = (float)devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].Position.X;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b3;
                                        uval.fval = (float)devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].Position.Y;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[5 + cCnt++] = uval.b3;
                                        usbdev.WR_PACKET[5 + cCnt++] = devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].Bandwidth;
                                        usbdev.WR_PACKET[5 + cCnt++] = (byte)devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].PinpointType;
                                    }
                                    // Only the second half appends EQLinkLR, at offset 5 + 50 =
                                    // 55, so its padding starts at 56 while the first half's
                                    // starts at 55.
                                    if (ulCnt == 1)
                                    {
                                        usbdev.WR_PACKET[5 + cCnt++] = (byte)devcon.ChannelEq[(int)cPreset, i].EQLinkLR;
                                    }
                                    for (j = cCnt + 5; j < usbdev.PACKET_SIZE; j++)
                                        usbdev.WR_PACKET[j] = 0xFF;
                                    usbdev.WriteRequest(true);

                                    lock (threadlock)
                                    {
                                        p_win.progress = p_win.progress + 1;
                                    }

                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }

                        //-- 写XO滤波相关参数
                        usbdev.WR_PACKET[0] = 0x74;
                        // Crossover packets loop preset-major, all outputs for PRE and then all
                        // for POST, which is the reverse of the EQ nesting. ReadDevice walks the
                        // same order.
                        usbdev.WR_PACKET[1] = 0x00;
                        foreach (Defines.PRESETS cPreset in presets)
                        {
                            for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                            {
                                usbdev.WR_PACKET[2] = (byte)cPreset;
                                usbdev.WR_PACKET[3] = (byte)i;
                                // Layout from byte 4: eight single-byte settings (4 to 11), six
                                // LpParams (12 to 35) and six HpParams (36 to 59), 4 bytes each.
                                // Padding therefore starts at 60.
                                cCnt = 4;
                                usbdev.WR_PACKET[cCnt++] = (byte)devcon.ChannelXo[(int)cPreset, i].FilterType;
                                usbdev.WR_PACKET[cCnt++] = (byte)devcon.ChannelXo[(int)cPreset, i].FilterModel;
                                usbdev.WR_PACKET[cCnt++] = (byte)devcon.ChannelXo[(int)cPreset, i].LpFr;
                                usbdev.WR_PACKET[cCnt++] = (byte)devcon.ChannelXo[(int)cPreset, i].LpSl;
                                usbdev.WR_PACKET[cCnt++] = (byte)devcon.ChannelXo[(int)cPreset, i].HpFr;
                                usbdev.WR_PACKET[cCnt++] = (byte)devcon.ChannelXo[(int)cPreset, i].HpSl;
                                usbdev.WR_PACKET[cCnt++] = Convert.ToByte(devcon.ChannelXo[(int)cPreset, i].InvertPhase);
                                usbdev.WR_PACKET[cCnt++] = (byte)devcon.ChannelXo[(int)cPreset, i].XOLinkLR;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].LpParams[0];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].LpParams[1];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].LpParams[2];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].LpParams[3];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].LpParams[4];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].LpParams[5];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].HpParams[0];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].HpParams[1];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].HpParams[2];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].HpParams[3];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].HpParams[4];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                uval.uval = devcon.ChannelXo[(int)cPreset, i].HpParams[5];
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                // cCnt already points past the last written byte here, which is
                                // why, unlike the EQ packets, no offset is added.
                                for (j = cCnt; j < usbdev.PACKET_SIZE; j++)
                                    usbdev.WR_PACKET[j] = 0xFF;
                                usbdev.WriteRequest(true);

                                lock (threadlock)
                                {
                                    p_win.progress = p_win.progress + 1;
                                }

                                System.Threading.Thread.Sleep(50);
                            }
                        }

                        //-- 写延时相关参数
                        usbdev.WR_PACKET[0] = 0x75;
                        // Delay packets also loop preset-major, one per output per preset.
                        usbdev.WR_PACKET[1] = 0x00;
                        foreach (Defines.PRESETS cPreset in presets)
                        {
                            for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                            {
                                usbdev.WR_PACKET[2] = (byte)cPreset;
                                usbdev.WR_PACKET[3] = (byte)i;
                                cCnt = 4;
                                // The three 16-bit fields are cast to ushort, so a negative short
                                // such as -1 goes out as 0xFFFF. ReadDevice turns it back into -1
                                // through BitConverter.ToInt16.
                                uval16.uval = (ushort)devcon.ChannelDl[(int)cPreset, i].AbsoluteDelay;
                                usbdev.WR_PACKET[cCnt++] = uval16.b0;
                                usbdev.WR_PACKET[cCnt++] = uval16.b1;
                                uval16.uval = (ushort)devcon.ChannelDl[(int)cPreset, i].RelativeDelay;
                                usbdev.WR_PACKET[cCnt++] = uval16.b0;
                                usbdev.WR_PACKET[cCnt++] = uval16.b1;
                                uval16.uval = (ushort)devcon.ChannelDl[(int)cPreset, i].FineDelaySettings;
                                usbdev.WR_PACKET[cCnt++] = uval16.b0;
                                usbdev.WR_PACKET[cCnt++] = uval16.b1;
                                // The 32-bit Delay follows the three 16-bit values, in bytes 10 to
                                // 13. Padding begins at 14.
                                uval.uval = devcon.ChannelDl[(int)cPreset, i].Delay;
                                usbdev.WR_PACKET[cCnt++] = uval.b0;
                                usbdev.WR_PACKET[cCnt++] = uval.b1;
                                usbdev.WR_PACKET[cCnt++] = uval.b2;
                                usbdev.WR_PACKET[cCnt++] = uval.b3;
                                for (j = cCnt; j < usbdev.PACKET_SIZE; j++)
                                    usbdev.WR_PACKET[j] = 0xFF;
                                usbdev.WriteRequest(true);

                                lock (threadlock)
                                {
                                    p_win.progress = p_win.progress + 1;
                                }

                                System.Threading.Thread.Sleep(50);
                            }
                        }

                        //-- 写延时时间对齐参考位置
                        usbdev.WR_PACKET[0] = 0x96;
                        // One packet per preset here, while the read side gets both reference
                        // positions from a single reply.
                        usbdev.WR_PACKET[1] = 0x00;

                        foreach (Defines.PRESETS cPreset in presets)
                        {
                            usbdev.WR_PACKET[2] = (byte)cPreset;
                            // DelayReferencePosition is indexed by the preset value, so it needs
                            // an entry for both PRE and POST.
                            usbdev.WR_PACKET[3] = devcon.DelayReferencePosition[(int)cPreset];
                            for (i = 4; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;
                            usbdev.WriteRequest(true);

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 写DEEQ滤波参数
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // DEEQ curves are skipped entirely for INSTYLE_AG devices, and the
                            // step count for those devices excludes them.
                            usbdev.WR_PACKET[0] = 0x86;
                            usbdev.WR_PACKET[1] = 0x00;
                            // Two packets per curve, using the same odd/even filter split as the
                            // 0x73 EQ packets. Byte 2 holds the half and byte 3 the curve index.
                            for (i = 0; i < DeviceConfiguration.NUM_DEEQ_CURVES; i++)
                            {
                                for (ulCnt = 0; ulCnt <= 1; ulCnt++)
                                {
                                    usbdev.WR_PACKET[2] = (byte)ulCnt;
                                    usbdev.WR_PACKET[3] = (byte)i;
                                    // Unlike the 0x73 loop, cCnt here is an absolute packet offset
                                    // starting at 4, so the padding loop starts straight at cCnt.
                                    cCnt = 4;
                                    uval.uval = devcon.FrontDeeq[i].Filters[ulCnt].P1;
                                    usbdev.WR_PACKET[cCnt++] = uval.b0;
                                    usbdev.WR_PACKET[cCnt++] = uval.b1;
                                    usbdev.WR_PACKET[cCnt++] = uval.b2;
                                    usbdev.WR_PACKET[cCnt++] = uval.b3;
                                    uval.uval = devcon.FrontDeeq[i].Filters[ulCnt].P2;
                                    usbdev.WR_PACKET[cCnt++] = uval.b0;
                                    usbdev.WR_PACKET[cCnt++] = uval.b1;
                                    usbdev.WR_PACKET[cCnt++] = uval.b2;
                                    usbdev.WR_PACKET[cCnt++] = uval.b3;
                                    uval.uval = devcon.FrontDeeq[i].Filters[ulCnt].P3;
                                    usbdev.WR_PACKET[cCnt++] = uval.b0;
                                    usbdev.WR_PACKET[cCnt++] = uval.b1;
                                    usbdev.WR_PACKET[cCnt++] = uval.b2;
                                    usbdev.WR_PACKET[cCnt++] = uval.b3;
                                    // The stride over DESettings.NUM_FILTERS follows the same rule
                                    // as the EQ loop: the filters must fit before PACKET_SIZE and
                                    // below offset 256.
                                    for (j = ulCnt + 2; j < DESettings.NUM_FILTERS; j = j + 2)
                                    {
                                        uval.uval = devcon.FrontDeeq[i].Filters[j].P1;
                                        usbdev.WR_PACKET[cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[cCnt++] = uval.b3;
                                        uval.uval = devcon.FrontDeeq[i].Filters[j].P2;
                                        usbdev.WR_PACKET[cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[cCnt++] = uval.b3;
                                        uval.uval = devcon.FrontDeeq[i].Filters[j].P3;
                                        usbdev.WR_PACKET[cCnt++] = uval.b0;
                                        usbdev.WR_PACKET[cCnt++] = uval.b1;
                                        usbdev.WR_PACKET[cCnt++] = uval.b2;
                                        usbdev.WR_PACKET[cCnt++] = uval.b3;
                                    }
                                    for (k = cCnt; k < usbdev.PACKET_SIZE; k++)
                                        usbdev.WR_PACKET[k] = 0xFF;
                                    usbdev.WriteRequest(true);

                                    lock (threadlock)
                                    {
                                        p_win.progress = p_win.progress + 1;
                                    }

                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }

                        //-- 写设备低音增强参数
                        usbdev.WR_PACKET[0] = 0x8F;
                        usbdev.WR_PACKET[1] = 0x00;
                        // ulCnt is reused as an absolute byte offset for this single packet.
                        // Filter 0 fills bytes 2 to 13, pinpoint 0 bytes 14 to 23, filter 1 bytes
                        // 24 to 35 and pinpoint 1 bytes 36 to 45, so padding begins at 46.
                        ulCnt = 2;
                        uval.uval = devcon.ChannelBb.Filters[0].P1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        uval.uval = devcon.ChannelBb.Filters[0].P2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        uval.uval = devcon.ChannelBb.Filters[0].P3;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;

                        // Bass-boost pinpoints use the same 10-byte form as EQ pinpoints: X and Y
                        // narrowed to float, then bandwidth and type.
                        uval.fval = (float)devcon.ChannelBb.Pinpoints[0].Position.X;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        uval.fval = (float)devcon.ChannelBb.Pinpoints[0].Position.Y;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        usbdev.WR_PACKET[ulCnt++] = devcon.ChannelBb.Pinpoints[0].Bandwidth;
                        usbdev.WR_PACKET[ulCnt++] = (byte)devcon.ChannelBb.Pinpoints[0].PinpointType;

                        uval.uval = devcon.ChannelBb.Filters[1].P1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        uval.uval = devcon.ChannelBb.Filters[1].P2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        uval.uval = devcon.ChannelBb.Filters[1].P3;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;

                        uval.fval = (float)devcon.ChannelBb.Pinpoints[1].Position.X;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        uval.fval = (float)devcon.ChannelBb.Pinpoints[1].Position.Y;
                        usbdev.WR_PACKET[ulCnt++] = uval.b0;
                        usbdev.WR_PACKET[ulCnt++] = uval.b1;
                        usbdev.WR_PACKET[ulCnt++] = uval.b2;
                        usbdev.WR_PACKET[ulCnt++] = uval.b3;
                        usbdev.WR_PACKET[ulCnt++] = devcon.ChannelBb.Pinpoints[1].Bandwidth;
                        usbdev.WR_PACKET[ulCnt++] = (byte)devcon.ChannelBb.Pinpoints[1].PinpointType;
                        // This packet holds no preset or channel index; it carries the single
                        // bass-boost channel. The read reply starts one byte earlier, at
                        // RD_PACKET[1].
                        for (k = ulCnt; k < usbdev.PACKET_SIZE; k++)
                            usbdev.WR_PACKET[k] = 0xFF;

                        usbdev.WriteRequest(true);

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 写控制模式
                        usbdev.WR_PACKET[0] = 0x5D;
                        // The working mode and the following bass-boost status travel as single
                        // bytes at offset 2, each followed by 0xFF padding from byte 3.
                        usbdev.WR_PACKET[1] = 0x00;
                        usbdev.WR_PACKET[2] = devcon.WorkingMode;
                        for (i = 3; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.WriteRequest(true);

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        // Sent for every customization, while the 0x92 flattener and 0xC6 packets
                        // that follow are skipped for INSTYLE_AG.
                        usbdev.WR_PACKET[0] = 0x81;
                        usbdev.WR_PACKET[1] = 0x00;
                        usbdev.WR_PACKET[2] = devcon.BassBoostStatus;
                        for (i = 3; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.WriteRequest(true);

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // This packet is only sent when the device is not INSTYLE_AG, and it
                            // raises progress only in that case.
                            usbdev.WR_PACKET[0] = 0x92;
                            usbdev.WR_PACKET[1] = 0x00;
                            usbdev.WR_PACKET[2] = devcon.FlattenerStatus;
                            for (i = 3; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;
                            usbdev.WriteRequest(true);

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // Thirteen single-byte settings fill bytes 2 to 14, with padding from
                            // 15. The ReadDevice reply returns them one byte earlier, at
                            // RD_PACKET[1] to [13].
                            usbdev.WR_PACKET[0] = 0xC6;
                            usbdev.WR_PACKET[1] = 0x00;
                            usbdev.WR_PACKET[2] = devcon.rem_in_enable;
                            usbdev.WR_PACKET[3] = devcon.spk_in_enable;
                            usbdev.WR_PACKET[4] = devcon.sig_in_enable;
                            usbdev.WR_PACKET[5] = devcon.opt_in_enable;
                            usbdev.WR_PACKET[6] = devcon.opt_in_drive_aux;
                            usbdev.WR_PACKET[7] = devcon.rem_out_time;
                            usbdev.WR_PACKET[8] = devcon.mute_time;
                            usbdev.WR_PACKET[9] = devcon.wake_time;
                            usbdev.WR_PACKET[10] = devcon.sleep_time;
                            usbdev.WR_PACKET[11] = devcon.master_priority;
                            // preferential_presets must have at least three entries; only indexes
                            // 0 to 2 are sent.
                            usbdev.WR_PACKET[12] = devcon.preferential_presets[0];
                            usbdev.WR_PACKET[13] = devcon.preferential_presets[1];
                            usbdev.WR_PACKET[14] = devcon.preferential_presets[2];
                            for (i = 15; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;
                            usbdev.WriteRequest(true);
                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 写通道电流监控参数
                        usbdev.WR_PACKET[0] = 0xC7;
                        // Current and voltage monitoring share one packet. The layout is: current
                        // enable at 2, then 16-bit average time and current threshold at 3 to 6,
                        // then voltage enable at 7, then three 16-bit values at 8 to 13.
                        usbdev.WR_PACKET[1] = 0x00;
                        usbdev.WR_PACKET[2] = devcon.curr_control_enable;
                        // These values are cast to ushort before packing, so values outside 0 to
                        // 65535 wrap. For instance, 65536 goes out as 0.
                        uval16.uval = (ushort)devcon.curr_average_time;
                        usbdev.WR_PACKET[3] = uval16.b0;
                        usbdev.WR_PACKET[4] = uval16.b1;
                        uval16.uval = (ushort)devcon.curr_current_threshold;
                        usbdev.WR_PACKET[5] = uval16.b0;
                        usbdev.WR_PACKET[6] = uval16.b1;
                        usbdev.WR_PACKET[7] = devcon.volt_control_enable;
                        uval16.uval = (ushort)devcon.volt_average_time;
                        usbdev.WR_PACKET[8] = uval16.b0;
                        usbdev.WR_PACKET[9] = uval16.b1;
                        uval16.uval = (ushort)devcon.volt_current_threshold;
                        usbdev.WR_PACKET[10] = uval16.b0;
                        usbdev.WR_PACKET[11] = uval16.b1;
                        uval16.uval = (ushort)devcon.volt_voltage_threshold;
                        usbdev.WR_PACKET[12] = uval16.b0;
                        usbdev.WR_PACKET[13] = uval16.b1;
                        // Padding starts right after byte 13. The read reply carries the same
                        // fields from RD_PACKET[1] to [12].
                        for (i = 14; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.WriteRequest(true);
                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        // The closing handshake mirrors the opening 0xA5 exchange. It is sent with
                        // ReadRequest and uses 0xFF in byte 1.
                        usbdev.WR_PACKET[0] = 0xA6;       //指令回复
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        // This exchange is sent for every customization, including INSTYLE_AG.
                        usbdev.ReadRequest(true);

                        lock (threadlock)
                        {
                            // The expression simplifies to maximum, so whatever count the loops
                            // reached, the bar ends full. For instance, progress 150 with maximum
                            // 169 becomes 150 + 169 - 150 = 169.
                            p_win.progress = p_win.progress + p_win.maximum - p_win.progress;
                        }

                        System.Threading.Thread.Sleep(50);
                    }
                    catch { return; }
                }
                else
                {
                    // With no device attached, the job jumps progress to maximum and, after a
                    // one-second pause, sets done_event as if the transfer had finished, without a
                    // single packet sent.
                    lock (threadlock)
                    {
                        p_win.progress = p_win.maximum;
                    }
                    // The one-second pause gives the timer callback time to see the full counter
                    // before done_event is set.
                    System.Threading.Thread.Sleep(1000);
                }
            }

            // done_event is signalled exactly once per job that completes. An AutoResetEvent
            // releases one waiter and then resets.
            p_win.done_event.Set();
        }

        /// <summary>
        /// Reads every setting from the unit into a new DeviceConfiguration, in a fixed order that
        /// starts with 0xA5 and ends with 0xA6. It signals done_event when the sequence completes.
        /// </summary>
        void ReadDevice(object data)
        {
            int i, j, k, ulCnt;
            // Same argument rule as WriteDevice: StartJob passes this window, which the cast
            // recovers.
            WndProgress p_win = data as WndProgress;
            Object threadlock = new Object();


            if (usbdev != null)
            {
                // Only an attached device is queried. Otherwise the else branch reports
                // completion, and devcon keeps the object given to the constructor.
                if (usbdev.IsDeviceAttached == true)
                {
                    Defines.WORD32 uval = new Defines.WORD32();
                    Defines.WORD16 uval16 = new Defines.WORD16();
                    byte cCnt;
                    Defines.PRESETS[] presets = new Defines.PRESETS[2] { Defines.PRESETS.PRE, Defines.PRESETS.POST };

                    // Any exception ends the read. done_event is not set, progress stays short of
                    // maximum, and the status checker closes the window as failed, so the caller
                    // does not take the partly filled devcon.
                    try
                    {
                        // The fresh instance replaces the constructor's object before any request
                        // goes out, so a read that fails partway leaves devcon holding a partly
                        // filled configuration. DeviceModel is then copied straight from usbdev
                        // without any packet and without a progress step.
                        devcon = new DeviceConfiguration();

                        //-- 获取设备型号
                        devcon.DeviceModel = (byte)usbdev.DEVICE_MODEL;


                        //-- 将设备置为配置模式
                        usbdev.WR_PACKET[0] = 0xA5;
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;

                        // The opening 0xA5 exchange is identical to the write sequence's. Its
                        // reply is not checked.
                        usbdev.ReadRequest(true);

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 获取功放型号
                        usbdev.WR_PACKET[0] = 0x82;
                        // Read requests put 0xFF in byte 1. Single-value replies such as this one
                        // carry their value in RD_PACKET[1].
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;

                        usbdev.ReadRequest(true);
                        // The reply's status or echo byte, RD_PACKET[0], is never checked; each
                        // value is taken exactly as the buffer holds it after ReadRequest returns.
                        devcon.ExternalAmplifiers = usbdev.RD_PACKET[1];

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 获取编码器槽位置
                        usbdev.WR_PACKET[0] = 0x83;
                        // The encoder slot position is read only. WriteDevice sends no 0x83
                        // packet, so this value is never sent back to the device.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;

                        usbdev.ReadRequest(true);
                        // Taken from RD_PACKET[1] like the 0x82 amplifier value before it.
                        devcon.EncoderPosition = usbdev.RD_PACKET[1];

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 获取输入配置参数
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // A single request returns all input settings. The reply holds six
                            // channel types at RD_PACKET[1] to [6] and the aux flag at [7].
                            usbdev.WR_PACKET[0] = 0xA3;
                            usbdev.WR_PACKET[1] = 0xFF;
                            for (i = 2; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;

                            usbdev.ReadRequest(true);

                            // ChannelIndex is not part of the reply; it is set here to the slot
                            // position 0 to 5.
                            devcon.DeviceIO.InChannels[0].ChannelIndex = 0;
                            devcon.DeviceIO.InChannels[0].ChannelType = usbdev.RD_PACKET[1];
                            devcon.DeviceIO.InChannels[1].ChannelIndex = 1;
                            devcon.DeviceIO.InChannels[1].ChannelType = usbdev.RD_PACKET[2];
                            devcon.DeviceIO.InChannels[2].ChannelIndex = 2;
                            devcon.DeviceIO.InChannels[2].ChannelType = usbdev.RD_PACKET[3];
                            devcon.DeviceIO.InChannels[3].ChannelIndex = 3;
                            devcon.DeviceIO.InChannels[3].ChannelType = usbdev.RD_PACKET[4];
                            devcon.DeviceIO.InChannels[4].ChannelIndex = 4;
                            devcon.DeviceIO.InChannels[4].ChannelType = usbdev.RD_PACKET[5];
                            devcon.DeviceIO.InChannels[5].ChannelIndex = 5;
                            devcon.DeviceIO.InChannels[5].ChannelType = usbdev.RD_PACKET[6];
                            // Convert.ToBoolean on a byte is true for any nonzero value, so 0x01
                            // and 0xFF both read as enabled.
                            devcon.DeviceIO.AuxInputEnable = Convert.ToBoolean(usbdev.RD_PACKET[7]);

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 获取输出配置参数
                        usbdev.WR_PACKET[0] = 0xA4;
                        // One request per output, naming the output in byte 2. The reply fields
                        // begin at RD_PACKET[2], one byte before the positions WriteDevice uses
                        // for the same fields.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            usbdev.WR_PACKET[2] = (byte)i;
                            for (j = 3; j < usbdev.PACKET_SIZE; j++)
                                usbdev.WR_PACKET[j] = 0xFF;

                            usbdev.ReadRequest(true);

                            // The (sbyte) casts turn 0xFF into -1, undoing the (byte) casts
                            // WriteDevice applies to these index fields.
                            devcon.DeviceIO.OutChannels[i].ChannelIndex = (sbyte)usbdev.RD_PACKET[2];
                            devcon.DeviceIO.OutChannels[i].ChannelType = usbdev.RD_PACKET[3];
                            devcon.DeviceIO.OutChannels[i].LoudspeakerType = usbdev.RD_PACKET[4];
                            devcon.DeviceIO.OutChannels[i].CanBridge = (sbyte)usbdev.RD_PACKET[5];
                            devcon.DeviceIO.OutChannels[i].Bridged = Convert.ToBoolean(usbdev.RD_PACKET[6]);
                            devcon.DeviceIO.OutChannels[i].SubOnly = Convert.ToBoolean(usbdev.RD_PACKET[7]);
                            devcon.DeviceIO.OutChannels[i].Preout = Convert.ToBoolean(usbdev.RD_PACKET[8]);
                            // External is stored from the raw byte, while the flag fields next to
                            // it go through Convert.ToBoolean.
                            devcon.DeviceIO.OutChannels[i].External = usbdev.RD_PACKET[9];
                            devcon.DeviceIO.OutChannels[i].Enabled = Convert.ToBoolean(usbdev.RD_PACKET[10]);
                            //用于捆绑声道时搜索对应的高频和低频声道
                            devcon.DeviceIO.OutChannels[i].HigherBandChannelIndex = (sbyte)usbdev.RD_PACKET[11];
                            devcon.DeviceIO.OutChannels[i].LowerBandChannelIndex = (sbyte)usbdev.RD_PACKET[12];
                            devcon.DeviceIO.OutChannels[i].LeftRightChannelIndex = (sbyte)usbdev.RD_PACKET[13];

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 获取电平增益参数
                        usbdev.WR_PACKET[0] = 0x7E;
                        // Unlike the write side, each output needs only one request, since the
                        // reply holds both preset levels.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            usbdev.WR_PACKET[2] = (byte)i;        //请求通道
                            for (j = 3; j < usbdev.PACKET_SIZE; j++)
                                usbdev.WR_PACKET[j] = 0xFF;

                            usbdev.ReadRequest(true);
                            // PRE level comes from RD_PACKET[2] to [5] and POST from [6] to [9],
                            // each assembled b0 first and read back as fval.
                            uval.b0 = usbdev.RD_PACKET[2];
                            uval.b1 = usbdev.RD_PACKET[3];
                            uval.b2 = usbdev.RD_PACKET[4];
                            uval.b3 = usbdev.RD_PACKET[5];
                            devcon.Level[(int)Defines.PRESETS.PRE, i] = uval.fval;

                            uval.b0 = usbdev.RD_PACKET[6];
                            uval.b1 = usbdev.RD_PACKET[7];
                            uval.b2 = usbdev.RD_PACKET[8];
                            uval.b3 = usbdev.RD_PACKET[9];
                            devcon.Level[(int)Defines.PRESETS.POST, i] = uval.fval;

                            // Solo and Mute are not read from the device. Every output is reset to
                            // 0 here.
                            devcon.Solo[i] = 0;
                            devcon.Mute[i] = 0;

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 获取灵敏度参数
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // One request fetches all sensitivities. Indexes 0 to 5 are filled
                            // from RD_PACKET[1] to [6], so Sensitivity needs at least six entries.
                            usbdev.WR_PACKET[0] = 0xC2;
                            usbdev.WR_PACKET[1] = 0xFF;
                            for (i = 2; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;

                            usbdev.ReadRequest(true);

                            devcon.Sensitivity[0] = usbdev.RD_PACKET[1];
                            devcon.Sensitivity[1] = usbdev.RD_PACKET[2];
                            devcon.Sensitivity[2] = usbdev.RD_PACKET[3];
                            devcon.Sensitivity[3] = usbdev.RD_PACKET[4];
                            devcon.Sensitivity[4] = usbdev.RD_PACKET[5];
                            devcon.Sensitivity[5] = usbdev.RD_PACKET[6];

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 获取EQ均衡参数
                        usbdev.WR_PACKET[0] = 0x73;
                        // Requests follow the write side's order, output then preset then half,
                        // with four requests per output.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            foreach (Defines.PRESETS cPreset in presets)
                            {
                                for (ulCnt = 0; ulCnt <= 1; ulCnt++)
                                {
                                    // Byte 2 uses the same nibble packing as the write side. Byte
                                    // 3 carries only the output index, and EqBypass is not
                                    // assigned anywhere in this read sequence.
                                    usbdev.WR_PACKET[2] = (byte)(ulCnt << 4 | (byte)cPreset);
                                    usbdev.WR_PACKET[3] = (byte)i;        //请求通道
                                    for (j = 4; j < usbdev.PACKET_SIZE; j++)
                                        usbdev.WR_PACKET[j] = 0xFF;
                                    usbdev.ReadRequest(true);

                                    // EQ reply data starts at RD_PACKET[3] and follows the write
                                    // layout: 12 bytes per filter, half 0 holding the
                                    // even-numbered filters and half 1 the odd ones.
                                    cCnt = 3;
                                    uval.b0 = usbdev.RD_PACKET[cCnt++];
                                    uval.b1 = usbdev.RD_PACKET[cCnt++];
                                    uval.b2 = usbdev.RD_PACKET[cCnt++];
                                    uval.b3 = usbdev.RD_PACKET[cCnt++];
                                    devcon.ChannelEq[(int)cPreset, i].Filters[ulCnt].P1 = uval.uval;
                                    uval.b0 = usbdev.RD_PACKET[cCnt++];
                                    uval.b1 = usbdev.RD_PACKET[cCnt++];
                                    uval.b2 = usbdev.RD_PACKET[cCnt++];
                                    uval.b3 = usbdev.RD_PACKET[cCnt++];
                                    devcon.ChannelEq[(int)cPreset, i].Filters[ulCnt].P2 = uval.uval;
                                    uval.b0 = usbdev.RD_PACKET[cCnt++];
                                    uval.b1 = usbdev.RD_PACKET[cCnt++];
                                    uval.b2 = usbdev.RD_PACKET[cCnt++];
                                    uval.b3 = usbdev.RD_PACKET[cCnt++];
                                    devcon.ChannelEq[(int)cPreset, i].Filters[ulCnt].P3 = uval.uval;
                                    // Type is not sent by the device. The first filter of each
                                    // half gets ulCnt + 1, so filter 0 becomes 1 and filter 1
                                    // becomes 2, and every later filter is set to 0.
                                    devcon.ChannelEq[(int)cPreset, i].Filters[ulCnt].Type = ulCnt + 1;
                                    for (k = ulCnt + 2; k < EQSettings.NUM_FILTERS; k = k + 2)
                                    {
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        devcon.ChannelEq[(int)cPreset, i].Filters[k].P1 = uval.uval;
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        devcon.ChannelEq[(int)cPreset, i].Filters[k].P2 = uval.uval;
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        devcon.ChannelEq[(int)cPreset, i].Filters[k].P3 = uval.uval;
                                        devcon.ChannelEq[(int)cPreset, i].Filters[k].Type = 0;
                                    }

                                    lock (threadlock)
                                    {
                                        p_win.progress = p_win.progress + 1;
                                    }

                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }

                        //-- 获取EQ敏感点参数
                        usbdev.WR_PACKET[0] = 0x76;
                        // Pinpoint replies start at RD_PACKET[4]. Each holds five 10-byte
                        // pinpoints, and for the second half one more byte follows for EQLinkLR.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                        {
                            foreach (Defines.PRESETS cPreset in presets)
                            {
                                for (ulCnt = 0; ulCnt <= 1; ulCnt++)
                                {
                                    usbdev.WR_PACKET[2] = (byte)ulCnt;
                                    usbdev.WR_PACKET[3] = (byte)cPreset;
                                    usbdev.WR_PACKET[4] = (byte)i;
                                    for (j = 5; j < usbdev.PACKET_SIZE; j++)
                                        usbdev.WR_PACKET[j] = 0xFF;
                                    usbdev.ReadRequest(true);
                                    // Same index rule as the write side: half 0 fills Pinpoints 0
                                    // to 4 and half 1 fills 5 to 9.
                                    cCnt = 4;
                                    for (j = 0; j < 5; j++)
                                    {
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        // The 32-bit floats are widened back to double. Any extra
                                        // double precision was already lost when WriteDevice
                                        // narrowed them.
                                        devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].Position.X = (double)uval.fval;
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].Position.Y = (double)uval.fval;
                                        devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].Bandwidth = usbdev.RD_PACKET[cCnt++];
                                        devcon.ChannelEq[(int)cPreset, i].Pinpoints[(ulCnt * 5) + j].PinpointType = (sbyte)usbdev.RD_PACKET[cCnt++];
                                    }
                                    if (ulCnt == 1)
                                    {
                                        // Only the second half's reply carries the link byte, at
                                        // offset 4 + 50 = 54.
                                        devcon.ChannelEq[(int)cPreset, i].EQLinkLR = (sbyte)usbdev.RD_PACKET[cCnt++];
                                    }
                                    lock (threadlock)
                                    {
                                        p_win.progress = p_win.progress + 1;
                                    }

                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }

                        //-- 读XO滤波相关参数
                        usbdev.WR_PACKET[0] = 0x74;
                        // The crossover reply starts at RD_PACKET[3]. Eight single-byte fields
                        // come first (offsets 3 to 10), then twelve 32-bit parameters from offset
                        // 11.
                        usbdev.WR_PACKET[1] = 0xFF;
                        // Preset-major order, matching WriteDevice's crossover packets.
                        foreach (Defines.PRESETS cPreset in presets)
                        {
                            for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                            {
                                usbdev.WR_PACKET[2] = (byte)cPreset;
                                usbdev.WR_PACKET[3] = (byte)i;        //请求通道
                                for (j = 4; j < usbdev.PACKET_SIZE; j++)
                                    usbdev.WR_PACKET[j] = 0xFF;
                                usbdev.ReadRequest(true);

                                // cCnt is an absolute offset into RD_PACKET here, not a count
                                // added to a base as in the EQ write loop.
                                cCnt = 3;
                                devcon.ChannelXo[(int)cPreset, i].FilterType = (sbyte)usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelXo[(int)cPreset, i].FilterModel = (sbyte)usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelXo[(int)cPreset, i].LpFr = (sbyte)usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelXo[(int)cPreset, i].LpSl = (sbyte)usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelXo[(int)cPreset, i].HpFr = (sbyte)usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelXo[(int)cPreset, i].HpSl = (sbyte)usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelXo[(int)cPreset, i].InvertPhase = Convert.ToBoolean(usbdev.RD_PACKET[cCnt++]);
                                devcon.ChannelXo[(int)cPreset, i].XOLinkLR = (sbyte)usbdev.RD_PACKET[cCnt++];
                                // Each parameter is assembled by hand with RD_PACKET[cCnt] as the
                                // least significant byte. For instance, bytes 0x10, 0x00, 0x00,
                                // 0x00 give 16. cCnt then moves 4 bytes to the next parameter.
                                devcon.ChannelXo[(int)cPreset, i].LpParams[0] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].LpParams[1] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].LpParams[2] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].LpParams[3] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].LpParams[4] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].LpParams[5] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].HpParams[0] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].HpParams[1] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].HpParams[2] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].HpParams[3] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                devcon.ChannelXo[(int)cPreset, i].HpParams[4] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]); cCnt += 4;
                                // The last parameter needs no cCnt advance because nothing more is
                                // read from this reply.
                                devcon.ChannelXo[(int)cPreset, i].HpParams[5] = (((uint)usbdev.RD_PACKET[cCnt + 3] << 24) | ((uint)usbdev.RD_PACKET[cCnt + 2] << 16) | ((uint)usbdev.RD_PACKET[cCnt + 1] << 8) | usbdev.RD_PACKET[cCnt + 0]);
                                lock (threadlock)
                                {
                                    p_win.progress = p_win.progress + 1;
                                }

                                System.Threading.Thread.Sleep(50);
                            }
                        }

                        //-- 读延时相关参数
                        usbdev.WR_PACKET[0] = 0x75;
                        // Delay replies start at RD_PACKET[3]: three 16-bit values, then the
                        // 32-bit Delay.
                        usbdev.WR_PACKET[1] = 0xFF;
                        foreach (Defines.PRESETS cPreset in presets)
                        {
                            for (i = 0; i < DeviceConfiguration.NUM_OUTPUTS; i++)
                            {
                                usbdev.WR_PACKET[2] = (byte)cPreset;
                                usbdev.WR_PACKET[3] = (byte)i;
                                for (j = 4; j < usbdev.PACKET_SIZE; j++)
                                    usbdev.WR_PACKET[j] = 0xFF;
                                usbdev.ReadRequest(true);
                                // Two bytes per 16-bit value, so the three short fields occupy
                                // offsets 3 to 8 and the Delay offsets 9 to 12.
                                cCnt = 3;
                                uval16.b0 = usbdev.RD_PACKET[cCnt++];
                                uval16.b1 = usbdev.RD_PACKET[cCnt++];
                                // GetBytes and ToInt16 reinterpret the 16 bits as signed. For
                                // instance, 0xFFFF becomes -1 and 0x0064 becomes 100.
                                devcon.ChannelDl[(int)cPreset, i].AbsoluteDelay = System.BitConverter.ToInt16(System.BitConverter.GetBytes(uval16.uval), 0);
                                uval16.b0 = usbdev.RD_PACKET[cCnt++];
                                uval16.b1 = usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelDl[(int)cPreset, i].RelativeDelay = System.BitConverter.ToInt16(System.BitConverter.GetBytes(uval16.uval), 0);
                                uval16.b0 = usbdev.RD_PACKET[cCnt++];
                                uval16.b1 = usbdev.RD_PACKET[cCnt++];
                                devcon.ChannelDl[(int)cPreset, i].FineDelaySettings = System.BitConverter.ToInt16(System.BitConverter.GetBytes(uval16.uval), 0);
                                uval.b0 = usbdev.RD_PACKET[cCnt++];
                                uval.b1 = usbdev.RD_PACKET[cCnt++];
                                uval.b2 = usbdev.RD_PACKET[cCnt++];
                                uval.b3 = usbdev.RD_PACKET[cCnt++];
                                // Delay is stored as the unsigned 32-bit value with no sign
                                // change, matching how WriteDevice sent it.
                                devcon.ChannelDl[(int)cPreset, i].Delay = uval.uval;
                                lock (threadlock)
                                {
                                    p_win.progress = p_win.progress + 1;
                                }

                                System.Threading.Thread.Sleep(50);
                            }
                        }

                        //-- 获取延时时间对齐参考位置
                        usbdev.WR_PACKET[0] = 0x96;
                        // One request returns both presets' reference positions: PRE at
                        // RD_PACKET[1] and POST at [2].
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);

                        devcon.DelayReferencePosition[(int)Defines.PRESETS.PRE] = usbdev.RD_PACKET[1];
                        devcon.DelayReferencePosition[(int)Defines.PRESETS.POST] = usbdev.RD_PACKET[2];

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 获取DEEQ滤波参数
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // DEEQ curves are read only for devices other than INSTYLE_AG, in the
                            // same curve-then-half order WriteDevice uses.
                            usbdev.WR_PACKET[0] = 0x86;
                            usbdev.WR_PACKET[1] = 0xFF;
                            for (i = 0; i < DeviceConfiguration.NUM_DEEQ_CURVES; i++)
                            {
                                for (ulCnt = 0; ulCnt <= 1; ulCnt++)
                                {
                                    usbdev.WR_PACKET[2] = (byte)ulCnt;
                                    usbdev.WR_PACKET[3] = (byte)i;        //请求通道
                                    for (k = 4; k < usbdev.PACKET_SIZE; k++)
                                        usbdev.WR_PACKET[k] = 0xFF;
                                    usbdev.ReadRequest(true);

                                    // DEEQ reply data also starts at RD_PACKET[3], with the same
                                    // odd/even filter split as the EQ replies.
                                    cCnt = 3;
                                    uval.b0 = usbdev.RD_PACKET[cCnt++];
                                    uval.b1 = usbdev.RD_PACKET[cCnt++];
                                    uval.b2 = usbdev.RD_PACKET[cCnt++];
                                    uval.b3 = usbdev.RD_PACKET[cCnt++];
                                    devcon.FrontDeeq[i].Filters[ulCnt].P1 = uval.uval;
                                    uval.b0 = usbdev.RD_PACKET[cCnt++];
                                    uval.b1 = usbdev.RD_PACKET[cCnt++];
                                    uval.b2 = usbdev.RD_PACKET[cCnt++];
                                    uval.b3 = usbdev.RD_PACKET[cCnt++];
                                    devcon.FrontDeeq[i].Filters[ulCnt].P2 = uval.uval;
                                    uval.b0 = usbdev.RD_PACKET[cCnt++];
                                    uval.b1 = usbdev.RD_PACKET[cCnt++];
                                    uval.b2 = usbdev.RD_PACKET[cCnt++];
                                    uval.b3 = usbdev.RD_PACKET[cCnt++];
                                    devcon.FrontDeeq[i].Filters[ulCnt].P3 = uval.uval;
                                    // Type follows the EQ rule: the first filter of a half gets
                                    // ulCnt + 1, and every later filter 0.
                                    devcon.FrontDeeq[i].Filters[ulCnt].Type = ulCnt + 1;
                                    for (k = ulCnt + 2; k < DESettings.NUM_FILTERS; k = k + 2)
                                    {
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        devcon.FrontDeeq[i].Filters[k].P1 = uval.uval;
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        devcon.FrontDeeq[i].Filters[k].P2 = uval.uval;
                                        uval.b0 = usbdev.RD_PACKET[cCnt++];
                                        uval.b1 = usbdev.RD_PACKET[cCnt++];
                                        uval.b2 = usbdev.RD_PACKET[cCnt++];
                                        uval.b3 = usbdev.RD_PACKET[cCnt++];
                                        devcon.FrontDeeq[i].Filters[k].P3 = uval.uval;
                                        devcon.FrontDeeq[i].Filters[k].Type = 0;
                                    }

                                    lock (threadlock)
                                    {
                                        p_win.progress = p_win.progress + 1;
                                    }

                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }

                        //-- 读设备低音增强参数
                        usbdev.WR_PACKET[0] = 0x8F;
                        // The bass-boost reply is read from RD_PACKET[1] onward in WriteDevice's
                        // order: filter 0, pinpoint 0, filter 1, pinpoint 1. That covers 44 bytes,
                        // ending at offset 44.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);
                        // ulCnt is reused here as an absolute byte offset into the reply.
                        ulCnt = 1;
                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Filters[0].P1 = uval.uval;
                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Filters[0].P2 = uval.uval;
                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Filters[0].P3 = uval.uval;

                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Pinpoints[0].Position.X = (double)uval.fval;
                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Pinpoints[0].Position.Y = (double)uval.fval;
                        devcon.ChannelBb.Pinpoints[0].Bandwidth = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Pinpoints[0].PinpointType = (sbyte)usbdev.RD_PACKET[ulCnt++];

                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Filters[1].P1 = uval.uval;
                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Filters[1].P2 = uval.uval;
                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Filters[1].P3 = uval.uval;

                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Pinpoints[1].Position.X = (double)uval.fval;
                        uval.b0 = usbdev.RD_PACKET[ulCnt++];
                        uval.b1 = usbdev.RD_PACKET[ulCnt++];
                        uval.b2 = usbdev.RD_PACKET[ulCnt++];
                        uval.b3 = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Pinpoints[1].Position.Y = (double)uval.fval;
                        devcon.ChannelBb.Pinpoints[1].Bandwidth = usbdev.RD_PACKET[ulCnt++];
                        devcon.ChannelBb.Pinpoints[1].PinpointType = (sbyte)usbdev.RD_PACKET[ulCnt++];
                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }
                        System.Threading.Thread.Sleep(50);

                        //-- 获取控制模式
                        usbdev.WR_PACKET[0] = 0x5D;
                        // The working mode comes back as a single byte in RD_PACKET[1].
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);

                        devcon.WorkingMode = usbdev.RD_PACKET[1];

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 获得设备低音增强运行状态
                        usbdev.WR_PACKET[0] = 0x81;
                        // Sent for every customization. It returns the bass-boost status in
                        // RD_PACKET[1].
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);
                        devcon.BassBoostStatus = usbdev.RD_PACKET[1];
                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 获取Flatten状态
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // The flattener status is read and counted only for devices other than
                            // INSTYLE_AG.
                            usbdev.WR_PACKET[0] = 0x92;
                            usbdev.WR_PACKET[1] = 0xFF;
                            for (i = 2; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;
                            usbdev.ReadRequest(true);

                            devcon.FlattenerStatus = usbdev.RD_PACKET[1];

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 获取预设名称
                        usbdev.WR_PACKET[0] = 0xD8;
                        // Preset names are read only; WriteDevice sends no 0xD8 packet. One
                        // request per hardware preset up to NUM_HARDWARE_PRESETS, each counted as
                        // a progress step.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 0; i < DeviceConfiguration.NUM_HARDWARE_PRESETS; i++)
                        {
                            // Presets are requested by one-based number, so array slot 0 asks for
                            // preset 1.
                            usbdev.WR_PACKET[2] = (byte)(i + 1);

                            for (j = 3; j < usbdev.PACKET_SIZE; j++)
                                usbdev.WR_PACKET[j] = 0xFF;

                            usbdev.ReadRequest(true);
                            // Only a flag of exactly 1 in RD_PACKET[1] means the preset has a
                            // name. Any other value clears the slot and marks it with index -1.
                            if (usbdev.RD_PACKET[1] != 1)
                            {
                                devcon.HardwarePresets[i].PresetName = string.Empty;
                                devcon.HardwarePresets[i].PresetIndex = -1;
                            }
                            else
                            {
                                // RD_PACKET[2] gives the name length in bytes, and the name bytes
                                // start at RD_PACKET[3].
                                int nlen = usbdev.RD_PACKET[2];
                                int max_size = 48;
                                // Lengths of 0 or above 48 are rejected, so at most RD_PACKET[3]
                                // to [50] is read.
                                if (0 < nlen && nlen <= max_size)
                                {
                                    // The array has one byte more than the name. That last byte
                                    // stays 0, giving a NUL that TrimEnd strips; for instance,
                                    // nlen 5 gives six bytes with index 5 zero.
                                    byte[] temp = new byte[nlen + 1];
                                    for (j = 0; j < nlen; j++)
                                    {
                                        temp[j] = usbdev.RD_PACKET[3 + j];
                                    }
                                    // The bytes are decoded as UTF-8, and trailing NUL, space and
                                    // newline characters are removed, so padding inside the
                                    // reported length also disappears.
                                    devcon.HardwarePresets[i].PresetName = System.Text.Encoding.UTF8.GetString(temp).TrimEnd('\0', ' ', '\n');
                                    // Valid names record their one-based preset number. Every
                                    // other case uses -1 to mean no preset.
                                    devcon.HardwarePresets[i].PresetIndex = i + 1;
                                }
                                else
                                {
                                    // Covers a name flag of 1 with an unusable length; the slot is
                                    // cleared the same way as when the flag is not 1.
                                    devcon.HardwarePresets[i].PresetName = string.Empty;
                                    devcon.HardwarePresets[i].PresetIndex = -1;
                                }
                            }

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 读设备基础参数
                        if (usbdev.CUSTOMIZATION != AP_ENUMS.CUSTOMIZATION_INSTYLE_AG)
                        {
                            // The basic settings reply holds thirteen single bytes at RD_PACKET[1]
                            // to [13]. This request is skipped for INSTYLE_AG devices.
                            usbdev.WR_PACKET[0] = 0xC6;
                            usbdev.WR_PACKET[1] = 0xFF;
                            for (i = 2; i < usbdev.PACKET_SIZE; i++)
                                usbdev.WR_PACKET[i] = 0xFF;
                            usbdev.ReadRequest(true);

                            devcon.rem_in_enable = usbdev.RD_PACKET[1];
                            devcon.spk_in_enable = usbdev.RD_PACKET[2];
                            devcon.sig_in_enable = usbdev.RD_PACKET[3];
                            devcon.opt_in_enable = usbdev.RD_PACKET[4];
                            devcon.opt_in_drive_aux = usbdev.RD_PACKET[5];
                            devcon.rem_out_time = usbdev.RD_PACKET[6];
                            devcon.mute_time = usbdev.RD_PACKET[7];
                            devcon.wake_time = usbdev.RD_PACKET[8];
                            devcon.sleep_time = usbdev.RD_PACKET[9];
                            devcon.master_priority = usbdev.RD_PACKET[10];
                            devcon.preferential_presets[0] = usbdev.RD_PACKET[11];
                            devcon.preferential_presets[1] = usbdev.RD_PACKET[12];
                            // preferential_presets must have at least three entries to take
                            // indexes 0 to 2.
                            devcon.preferential_presets[2] = usbdev.RD_PACKET[13];

                            lock (threadlock)
                            {
                                p_win.progress = p_win.progress + 1;
                            }

                            System.Threading.Thread.Sleep(50);
                        }

                        //-- 读通道电流监控参数
                        usbdev.WR_PACKET[0] = 0xC7;
                        // The monitoring reply is laid out as the 0xC7 write packet shifted one
                        // byte earlier, and is read for every customization.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);
                        i = 2;
                        // The current enable byte is read at fixed index 1; the walk index i then
                        // starts at 2 for the 16-bit fields.
                        devcon.curr_control_enable = usbdev.RD_PACKET[1];
                        uval16.b0 = usbdev.RD_PACKET[i++];
                        uval16.b1 = usbdev.RD_PACKET[i++];
                        devcon.curr_average_time = uval16.uval;
                        uval16.b0 = usbdev.RD_PACKET[i++];
                        uval16.b1 = usbdev.RD_PACKET[i++];
                        devcon.curr_current_threshold = uval16.uval;

                        devcon.volt_control_enable = usbdev.RD_PACKET[i++];
                        uval16.b0 = usbdev.RD_PACKET[i++];
                        uval16.b1 = usbdev.RD_PACKET[i++];
                        devcon.volt_average_time = uval16.uval;
                        uval16.b0 = usbdev.RD_PACKET[i++];
                        uval16.b1 = usbdev.RD_PACKET[i++];
                        devcon.volt_current_threshold = uval16.uval;
                        uval16.b0 = usbdev.RD_PACKET[i++];
                        uval16.b1 = usbdev.RD_PACKET[i++];
                        devcon.volt_voltage_threshold = uval16.uval;

                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 读主音量参数
                        usbdev.WR_PACKET[0] = 0x50;
                        // The master volume is read only; WriteDevice never sends 0x50. The float
                        // comes from RD_PACKET[1] to [4].
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);
                        uval.b0 = usbdev.RD_PACKET[1];
                        uval.b1 = usbdev.RD_PACKET[2];
                        uval.b2 = usbdev.RD_PACKET[3];
                        uval.b3 = usbdev.RD_PACKET[4];
                        // Values from 0.001 to 1, both ends included, are kept; anything else,
                        // including NaN (which fails both comparisons), becomes 0.001. For
                        // instance, 1.5 is stored as 0.001.
                        if (0.001f <= uval.fval && uval.fval <= 1)
                            devcon.MasterVolume = uval.fval;
                        else
                            devcon.MasterVolume = 0.001f;
                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 读子低音参数
                        usbdev.WR_PACKET[0] = 0x0D;
                        // The subwoofer volume is read only as well, and comes from RD_PACKET[1]
                        // to [4].
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);
                        uval.b0 = usbdev.RD_PACKET[1];
                        uval.b1 = usbdev.RD_PACKET[2];
                        uval.b2 = usbdev.RD_PACKET[3];
                        uval.b3 = usbdev.RD_PACKET[4];
                        // The lower bound is exclusive, so 0.25 itself falls back to 1. Values in
                        // (0.25, 1] are kept, and NaN or any out-of-range value becomes 1.
                        if (0.25 < uval.fval && uval.fval <= 1)
                            devcon.SubwooferVolume = uval.fval;
                        else
                            devcon.SubwooferVolume = 1;
                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 读音源选择参数
                        usbdev.WR_PACKET[0] = 0x84;
                        // The source is read with 0x84, while WriteDevice sends it with 0x7A.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);              //读取USB数据
                        devcon.Source = usbdev.RD_PACKET[1];
                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        //-- 读模式选择参数
                        usbdev.WR_PACKET[0] = 0x85;
                        // The preset is read with 0x85, while WriteDevice sends it with 0x7D.
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);
                        devcon.Preset = usbdev.RD_PACKET[1];
                        lock (threadlock)
                        {
                            p_win.progress = p_win.progress + 1;
                        }

                        System.Threading.Thread.Sleep(50);

                        // The closing 0xA6 exchange matches the write sequence's. Its reply is not
                        // examined.
                        usbdev.WR_PACKET[0] = 0xA6;      //指令回复
                        usbdev.WR_PACKET[1] = 0xFF;
                        for (i = 2; i < usbdev.PACKET_SIZE; i++)
                            usbdev.WR_PACKET[i] = 0xFF;
                        usbdev.ReadRequest(true);

                        lock (threadlock)
                        {
                            // progress is set straight to maximum, so any gap between the counted
                            // steps and maximum closes in one jump.
                            p_win.progress = p_win.maximum;
                        }

                        System.Threading.Thread.Sleep(50);
                    }
                    catch { return; }
                }
                else
                {
                    // With no device attached, the read reports completion without replacing
                    // devcon, so GetDeviceConfiguration returns the constructor's object.
                    lock (threadlock)
                    {
                        p_win.progress = p_win.maximum;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }

            // Reached after a completed sequence, a missing device, or a null usbdev. An exception
            // inside the try returns earlier and skips this Set.
            p_win.done_event.Set();
        }
    }
}
