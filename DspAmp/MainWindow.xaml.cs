/*
 * Keeps one DeviceConfiguration in memory, shows it in the levels, channel list, car drawing,
 * crossover and equalizer panels, and turns each panel edit into a change of that configuration
 * plus messages to the unit through the static Message class. The constructor wires Message to the
 * USB device and this window, reads config.xml and the language, starts offline, then starts a
 * pool-thread keep-alive ping and a UI-thread status timer. Device jobs bracket their traffic with
 * StopPing and StartPing, a nesting count under ping_lock that also makes the status timer stand
 * aside. Crossover, level and equalizer edits are repeated on bridge partners and linked
 * left-right twins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using USBCommLib;
using WizardCtrl;
using DeviceConfigurationCtrl;
using FilterSettingsCtrl;
using DraggingEqualizerCtrl;
using System.Threading;
using System.Windows.Threading;
using Language;
using LevelsCtrl;

namespace DspAmp
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// The user's application data folder, under which config.xml is kept.
        /// </summary>
        public static readonly string APPLICATION_DATA = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Longest wait for one bootloader notification during a firmware update.
        /// </summary>
        public const int NOTIFICATION_TIMEOUT_MS = 30000;
        /// <summary>
        /// Help highlights and help-mode menus: at rest, and under the mouse.
        /// </summary>
        private const double LEAVE_HELP_OPACITY = 0.5;
        private const double ENTER_HELP_OPACITY = 0.8;
        /// <summary>
        /// Compared with the manufacturer attribute of config.xml to open the service console.
        /// </summary>
        private static readonly string PASSWORD = Guid.NewGuid().ToString("N");

        /// <summary>
        /// Used as both the first delay and the period of ping_timer, so the first ping goes out
        /// about one second after the window is built and then once a second while ping_stop_count
        /// is 0.
        /// </summary>
        private const int PING_INTERVAL_MS = 1000;
        /// <summary>
        /// Period of status_timer: an attach, detach or mode change is taken up within about half a
        /// second, or on the first tick after the device job that holds the ping has ended.
        /// </summary>
        private const int STATUS_INTERVAL_MS = 500;

        /// <summary>
        /// The configuration being edited. Per-memory data is indexed [Preset, channel], and the
        /// handlers below store each edit here before sending the matching message, so the panels
        /// and the unit are fed from the same values.
        /// </summary>
        private DeviceConfiguration device_config;
        /// <summary>
        /// The configuration as last read from or finalized on the device; OnExit compares
        /// device_config with it. null when there is nothing to compare (offline, file load).
        /// </summary>
        private DeviceConfiguration read_device_config = null;
        /// <summary>
        /// Chosen at start from the language stored in config.xml and passed to the panels, dialogs
        /// and the display, which take their texts from it.
        /// </summary>
        private LanguagePack langpack;
        /// <summary>
        /// The USB connection; Message sends through this same instance, because the constructor
        /// hands it to Message.usbdev before anything else runs.
        /// </summary>
        private USBDevice usbdev;
        /// <summary>
        /// Filled by ReadConfigFile in the constructor; its language and
        /// check_for_updates_on_startup strings are read right after.
        /// </summary>
        private XmlConfig xml_config;
        /// <summary>
        /// Help mode flag, off when the window opens.
        /// </summary>
        private bool help_mode = false;
        /// <summary>
        /// Set by the USB attach/detach event (any thread); the status timer reads and clears it.
        /// </summary>
        private volatile bool DeviceStatusChanged = false;

        // Set by usbdev_OnNewNotification, waited for by the firmware update. One handle each, so
        // WaitHandle.WaitAll also works on the STA thread.
        private AutoResetEvent[] BootloaderEvents = new AutoResetEvent[] { new AutoResetEvent(false) };
        /// <summary>
        /// An AutoResetEvent returns to unsignaled as one wait completes, so each notification
        /// releases at most one wait, and one set before the wait starts is not lost but consumed
        /// by that wait.
        /// </summary>
        private AutoResetEvent[] ProgramVerifyEvents = new AutoResetEvent[] { new AutoResetEvent(false) };
        private AutoResetEvent[] WriteFlashEvents = new AutoResetEvent[] { new AutoResetEvent(false) };
        private AutoResetEvent[] DeviceResetEvents = new AutoResetEvent[] { new AutoResetEvent(false) };

        /// <summary>
        /// The keep-alive timer runs on a pool thread and pings only while ping_stop_count is 0.
        /// StopPing and StartPing nest (a message inside a device job, MsgRunBootloader inside
        /// the firmware update), so the outermost StartPing lets the ping run again.
        /// </summary>
        private System.Threading.Timer ping_timer;
        /// <summary>
        /// Held by the ping callback for the whole of Message.Ping and by StopPing and StartPing
        /// while they change the count, so a count change and a running ping never overlap.
        /// </summary>
        private readonly object ping_lock = new object();
        /// <summary>
        /// Number of StopPing calls not yet matched by StartPing; pings go out only at 0. Example:
        /// a device job stops (1), a message sent inside it stops (2) and restarts (1), and only
        /// the job's own StartPing brings it back to 0.
        /// </summary>
        private int ping_stop_count = 0;

        /// <summary>
        /// A DispatcherTimer, so its Tick runs on the UI thread and may open dialogs and touch
        /// controls. It is stopped while the device selection dialog and the job it starts are
        /// running, so no tick re-enters from their nested message loops.
        /// </summary>
        private DispatcherTimer status_timer;
        /// <summary>
        /// Last USBStatusChecker value the window was set up for, and the unit's versions read
        /// when it was attached (empty offline).
        /// </summary>
        private int device_status = 0;
        private string device_fw = String.Empty;
        private string device_drc = String.Empty;
        private string device_sn = String.Empty;
        private string device_bl = String.Empty;

        /// <summary>
        /// Builds the window in a fixed order: USB and Message wiring, settings and language, an
        /// offline configuration and its display, the two timers, and last the deferred update
        /// check. An attached unit is not read here; the first status tick takes it up.
        /// </summary>
        public MainWindow()
        {
            // Creates the XAML controls; every named panel and menu item used below exists only
            // after this call.
            InitializeComponent();

            // Message sends every packet through these two, so they are set before anything else.
            usbdev = new USBDevice();
            Message.usbdev = usbdev;
            Message.wnd_main = this;
            // The handlers are subscribed before any traffic, so no attach, reply or notification
            // raised from here on is missed; the attach flag is then picked up by
            // status_timer_Tick on the UI thread.
            usbdev.OnDeviceStatusChanged += new DeviceStatusEventHandler(usbdev_OnDeviceStatusChanged);
            usbdev.OnMessageReceived += new EventHandler<MessageReceivedEventArgs>(usbdev_OnMessageReceived);
            // Bootloader notifications feed the AutoResetEvent arrays the firmware update waits
            // on, each wait lasting at most NOTIFICATION_TIMEOUT_MS.
            usbdev.OnNewNotification += new EventHandler<NewNotificationEventArgs>(usbdev_OnNewNotification);

            // The folder both config.xml writers use (language and update-check flag).
            ReadConfigFile(APPLICATION_DATA + "\\Qualenia\\AP bit\\", "config.xml");
            // ReadConfigFile must have filled xml_config first: the language name stored there
            // picks the pack, so a changed config.xml changes the language at the next start.
            langpack = LanguageManager.GetLanguagePack(xml_config.language);
            // The window's own menus and status bar; the five panels below translate their own
            // labels from the same pack.
            SetLanguage(langpack);
            LevelsItem.SetLanguage(langpack);
            FilterSettingsItem.SetLanguage(langpack);
            DraggingEqualizerItem.SetLanguage(langpack);
            CarConfigItem.SetLanguage(langpack);
            ChannelsListItem.SetLanguage(langpack);
            // Only the exact string "yes" counts: any other value leaves the item unchecked and
            // also skips the automatic update check at the end of the constructor.
            HelpMenu_CheckForUpdatesOnStartupItem.IsChecked = (xml_config.check_for_updates_on_startup == "yes");

            // The program starts offline, with the model of an attached unit or else the AP8. An
            // attached unit is then taken up by the first status tick, as one plugged in later.
            byte model = Device.AP8;
            // Only an attached unit whose DEVICE_MODEL is Device.AP4 or Device.AP5 changes the
            // model; any other model, and no unit at all, keep Device.AP8.
            if (usbdev.IsDeviceAttached && (usbdev.DEVICE_MODEL == Device.AP4 || usbdev.DEVICE_MODEL == Device.AP5))
                model = (byte)usbdev.DEVICE_MODEL;
            // device_config is built for the model with no USB traffic, so the panels have
            // something to show before a unit is read.
            OfflineDeviceConfig(model);
            // device_status is still 0 here, so the menus start as for no unit; a unit already
            // plugged in gives a different status on the first tick, which redoes the menus and
            // offers to read it.
            MenuEnableChecker(device_status);
            // Fills every panel from the offline configuration and shows the display for status 0.
            Update_GUI(langpack);

            // Due time and period are both PING_INTERVAL_MS. The callback runs on a pool thread,
            // where it only takes ping_lock and pings.
            ping_timer = new System.Threading.Timer(new TimerCallback(ping_timer_Callback), null, PING_INTERVAL_MS, PING_INTERVAL_MS);
            // Started only after device_config exists, since each tick that sees a change reads
            // device_config.DeviceModel for the display.
            status_timer = new DispatcherTimer();
            status_timer.Interval = TimeSpan.FromMilliseconds(STATUS_INTERVAL_MS);
            status_timer.Tick += new EventHandler(status_timer_Tick);
            status_timer.Start();

            // The update check may show a message box owned by this window, which needs the
            // window on screen: it runs as soon as the window is idle after showing.
            if (xml_config.check_for_updates_on_startup == "yes")
                Dispatcher.BeginInvoke(new Action(AutoCheckUpdate), DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// Stores a crossover edit of the edited channel in ChannelXo of the current memory and
        /// sends each channel it touches with MsgXo. Unlinking (MSG_LR_LINK_XO with link 0) only
        /// clears link flags, sending and redrawing nothing. Any other event spreads the new filter
        /// to the bridge partner and, when linked, to the L/R twin; in the stacked multi mode
        /// neighbouring bands up to two steps away inherit the moved cutoffs with recomputed
        /// coefficients. modified_list records what has been sent so the outer passes don't rewrite
        /// a channel.
        /// </summary>
        private void FilterSettingsItem_CrossoverEvent(object sender, FilterSettingsCtrl.CrossoverEventArgs e)
        {
            // Output of CalculateParameters for each band whose coefficients are recomputed below;
            // indices 0 to 5 hold a, b, c, a1, b1, c1 as the conversions name them.
            float[] LpAbc; float[] HpAbc;
            // Channel indices written and sent during this edit; only the two-step passes check
            // it, and they skip any index already in it.
            List<int> modified_list = new List<int>();
            // Only the unlink case of the link event takes this branch; a link event with XOLinkLR
            // 1 goes through the full copy below like any filter change.
            if (e.MessageType == Message.MSG_LR_LINK_XO && e.XOLinkLR == 0)
            {
                // Only the link flag changes in this branch: filter values and coefficients stay
                // as they are, and no message goes to the unit here.
                device_config.ChannelXo[device_config.Preset, device_config.Channel].XOLinkLR = e.XOLinkLR;
                //For bridged channels, the higher channel has primacy
                if ((device_config.DeviceIO.OutChannels[device_config.Channel].Bridged) &&
                    (device_config.DeviceIO.OutChannels[device_config.Channel].CanBridge == 1))
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].XOLinkLR = 0;
                //Find the linked channel and uncheck both channels
                int tmp_idx = device_config.Get_LR_ChannelIndex(device_config.Channel);
                // The twin's flag is cleared too, so neither side of the pair keeps claiming the
                // link and a later edit of the twin does not copy back.
                device_config.ChannelXo[device_config.Preset, tmp_idx].XOLinkLR = 0;
                //Since we can assign L-R link only to LL RR RH LH CL CR CH, the lower channe is never bridged
                if ((device_config.DeviceIO.OutChannels[tmp_idx].Bridged) && 
                    (device_config.DeviceIO.OutChannels[tmp_idx].CanBridge == 1))
                    device_config.ChannelXo[device_config.Preset, tmp_idx + 1].XOLinkLR = 0;
            }
            else
            {
                modified_list = new List<int>();
                // All eight panel fields are stored before conversion, so the record MsgXo sends
                // carries the new cutoff indices, slopes, model, type, phase and link flag.
                device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterType = e.FilterType;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterModel = e.FilterModel;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpFr = e.LPFc; 
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpSl = e.LPSl;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpFr = e.HPFc; 
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpSl = e.HPSl;
                device_config.ChannelXo[device_config.Preset, device_config.Channel].InvertPhase = e.InvertPhase; 
                device_config.ChannelXo[device_config.Preset, device_config.Channel].XOLinkLR = e.XOLinkLR;                
                //Convert parameters to integers/boolean and send to device
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[0] = Utils.Float2UInt_32(1, 31, e.LpAbc[0]);//a
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[1] = Utils.Float2UInt_32(1, 31, e.LpAbc[1]);//b
                // c and c1 go through Float2UInt_32 with (0, 32), the other four coefficients with
                // (1, 31); every conversion in this method keeps that split, so a new coefficient
                // slot must use the pair of its kind.
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[2] = Utils.Float2UInt_32(0, 32, e.LpAbc[2]);//c
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[3] = Utils.Float2UInt_32(1, 31, e.LpAbc[3]);//a1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[4] = Utils.Float2UInt_32(1, 31, e.LpAbc[4]);//b1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams[5] = Utils.Float2UInt_32(0, 32, e.LpAbc[5]);//c1
                // The high-pass set is converted from e.HpAbc with the same argument pairs, index
                // by index.
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[0] = Utils.Float2UInt_32(1, 31, e.HpAbc[0]);//a
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[1] = Utils.Float2UInt_32(1, 31, e.HpAbc[1]);//b
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[2] = Utils.Float2UInt_32(0, 32, e.HpAbc[2]);//c
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[3] = Utils.Float2UInt_32(1, 31, e.HpAbc[3]);//a1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[4] = Utils.Float2UInt_32(1, 31, e.HpAbc[4]);//b1
                device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams[5] = Utils.Float2UInt_32(0, 32, e.HpAbc[5]);//c1                
                // Sends the whole XO record of this channel for the current memory; in this branch
                // the edited channel goes out before any partner or neighbour.
                Message.MsgXo(device_config.Preset, device_config.Channel, device_config.ChannelXo[device_config.Preset, device_config.Channel]);
                // Recorded so the two-step passes below leave this channel alone.
                modified_list.Add(device_config.Channel);
                // The list's phase-inversion mark follows the panel value; here only the edited
                // channel and its twin get it, not bridge partners or neighbouring bands.
                ChannelsListItem.SetInvChannel(device_config.Channel, e.InvertPhase);
                //Bridged channels must be set and sent separately. It is not an issue since bridged channels never have left-right link support, so
                //preset values from the above code lines are discarded for the higher bridged channel and it is initialized using the lower one.
                if ((device_config.DeviceIO.OutChannels[device_config.Channel].Bridged) && (device_config.DeviceIO.OutChannels[device_config.Channel].CanBridge == 1))
                {
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].FilterType = e.FilterType; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].FilterModel = e.FilterModel;
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].LpFr = e.LPFc; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].LpSl = e.LPSl;
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].HpFr = e.HPFc; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].HpSl = e.HPSl;
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].InvertPhase = e.InvertPhase; 
                    device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].XOLinkLR = e.XOLinkLR;
                    // Coefficients are copied element by element into the partner's own arrays
                    // rather than recomputed, so both halves of the bridge hold identical values.
                    device_config.ChannelXo[device_config.Preset, device_config.Channel].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].LpParams, 0);
                    device_config.ChannelXo[device_config.Preset, device_config.Channel].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, device_config.Channel + 1].HpParams, 0);               
                    // The partner is addressed as Channel + 1, cast to the byte the message takes.
                    Message.MsgXo(device_config.Preset, (byte)(device_config.Channel + 1), device_config.ChannelXo[device_config.Preset, device_config.Channel + 1]);
                    modified_list.Add(device_config.Channel + 1);
                }
                //if "linked to L-R" is checked, copy parameters
                if (device_config.ChannelXo[device_config.Preset, device_config.Channel].XOLinkLR == 1)
                {
                    // The twin of the edited channel; outside 0 to 8 there is no usable twin and
                    // the whole copy is skipped.
                    int tmp_idx = device_config.Get_LR_ChannelIndex(device_config.Channel);
                    if ((tmp_idx >= 0 && tmp_idx <= 8))
                    {
                        // The twin takes the panel values as they are, XOLinkLR 1 included, so
                        // both sides stay marked as linked and an edit of either side copies to
                        // the other.
                        device_config.ChannelXo[device_config.Preset, tmp_idx].FilterType = e.FilterType;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].FilterModel = e.FilterModel;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpFr = e.LPFc; 
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpSl = e.LPSl;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpFr = e.HPFc; 
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpSl = e.HPSl;
                        device_config.ChannelXo[device_config.Preset, tmp_idx].InvertPhase = e.InvertPhase; 
                        device_config.ChannelXo[device_config.Preset, tmp_idx].XOLinkLR = e.XOLinkLR;
                        //Convert parameters to integers/boolean and send to device
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[0] = Utils.Float2UInt_32(1, 31, e.LpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[1] = Utils.Float2UInt_32(1, 31, e.LpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[2] = Utils.Float2UInt_32(0, 32, e.LpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[3] = Utils.Float2UInt_32(1, 31, e.LpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[4] = Utils.Float2UInt_32(1, 31, e.LpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams[5] = Utils.Float2UInt_32(0, 32, e.LpAbc[5]);//c1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[0] = Utils.Float2UInt_32(1, 31, e.HpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[1] = Utils.Float2UInt_32(1, 31, e.HpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[2] = Utils.Float2UInt_32(0, 32, e.HpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[3] = Utils.Float2UInt_32(1, 31, e.HpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[4] = Utils.Float2UInt_32(1, 31, e.HpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams[5] = Utils.Float2UInt_32(0, 32, e.HpAbc[5]);//c1                
                        // The twin is sent after the edited channel and its bridge partner.
                        Message.MsgXo(device_config.Preset, (byte)tmp_idx, device_config.ChannelXo[device_config.Preset, tmp_idx]);
                        modified_list.Add(tmp_idx);
                        // The list shows the twin's phase mark too, so both sides of the pair look
                        // the same there.
                        ChannelsListItem.SetInvChannel(tmp_idx, e.InvertPhase);
                        // A bridged twin passes the same record on to its own partner, with the
                        // twin's coefficients copied.
                        if ((device_config.DeviceIO.OutChannels[tmp_idx].Bridged) && 
                            (device_config.DeviceIO.OutChannels[tmp_idx].CanBridge == 1))
                        {
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].FilterType = e.FilterType; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].FilterModel = e.FilterModel;
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].LpFr = e.LPFc; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].LpSl = e.LPSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].HpFr = e.HPFc; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].HpSl = e.HPSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].InvertPhase = e.InvertPhase; 
                            device_config.ChannelXo[device_config.Preset, tmp_idx + 1].XOLinkLR = e.XOLinkLR;
                            device_config.ChannelXo[device_config.Preset, tmp_idx].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx + 1].LpParams, 0);
                            device_config.ChannelXo[device_config.Preset, tmp_idx].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx + 1].HpParams, 0);               
                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx + 1), device_config.ChannelXo[device_config.Preset, tmp_idx + 1]);
                            modified_list.Add(tmp_idx + 1);
                        }
                    }
                }
                // In the stacked multi mode adjacent bands share a cutoff: the band above this one
                // starts its high-pass where this one's low-pass ends, and the band below ends its
                // low-pass where this one's high-pass starts. The passes below walk one step, then
                // two steps, up and down.
                if (device_config.WorkingMode == DeviceConfiguration.WORKING_MODE_MULTI_STACKED)
                {                    
                    //Check for higher channel
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex != -1)
                    {
                        // tmp_idx1 is the edited channel and tmp_idx2 the band above it, taken
                        // from HigherBandChannelIndex, where -1 means none.
                        int tmp_idx1 = device_config.Channel;
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex;
                        // Only the cutoff index, slope and model are inherited; the band keeps its
                        // own filter type, low-pass and phase. Example: an edited LpFr of 20 with
                        // LpSl 2 becomes the band above's HpFr 20 and HpSl 2.
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx1].LpFr;
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx1].LpSl;
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx1].FilterModel;
                        // The panel's LpAbc and HpAbc belong to the edited channel, so this band's
                        // coefficients are recomputed from its own record after the inherited
                        // change.
                        FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].InvertPhase, out LpAbc, out HpAbc);
                        // Converted with the same argument pairs as the edited channel, then sent
                        // as a whole record.
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                        Message.MsgXo(device_config.Preset, (byte)tmp_idx2, device_config.ChannelXo[device_config.Preset, tmp_idx2]);
                        // Recorded so the second-ring passes do not recompute it.
                        modified_list.Add(tmp_idx2);
                        // A bridged band above gives its partner the inherited high-pass fields
                        // and both coefficient arrays; the partner's other fields are left as they
                        // are.
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].Bridged) && 
                            (device_config.DeviceIO.OutChannels[tmp_idx2].CanBridge == 1))
                        {
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpParams, 0);
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpParams, 0);
                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx2 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1]);
                            modified_list.Add(tmp_idx2 + 1);
                        }
                        // A linked band above passes the inherited high-pass to its own twin, with
                        // its coefficients copied rather than computed for the twin.
                        if (device_config.ChannelXo[device_config.Preset, tmp_idx2].XOLinkLR == 1)
                        {
                            int tmp_idx3 = device_config.Get_LR_ChannelIndex(tmp_idx2);
                            // Same 0 to 8 test as for the edited channel's twin.
                            if ((tmp_idx3 >= 0 && tmp_idx3 <= 8))
                            {
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams, 0);
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams, 0);
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                modified_list.Add(tmp_idx3);
                                // A bridged twin hands the same values to its partner, still taken
                                // from tmp_idx2.
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                            }
                        }
                    }
                    //Check for lower channel
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex != -1)
                    {
                        // Mirror image of the pass above: tmp_idx2 is now the band below, which
                        // takes this channel's high-pass cutoff and slope as its low-pass.
                        int tmp_idx1 = device_config.Channel;
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex;
                        // Example: an edited HpFr of 15 with HpSl 1 becomes the band below's LpFr
                        // 15 and LpSl 1, after which its coefficients are recomputed from its own
                        // record.
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx1].HpFr;
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx1].HpSl;
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx1].FilterModel;
                        // Recomputed for the same reason as above: only this band's own fields now
                        // describe its filters.
                        FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl,
                                                                                                                           device_config.ChannelXo[device_config.Preset, tmp_idx2].InvertPhase, out LpAbc, out HpAbc);
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                        device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                        Message.MsgXo(device_config.Preset, (byte)tmp_idx2, device_config.ChannelXo[device_config.Preset, tmp_idx2]);
                        modified_list.Add(tmp_idx2);
                        // As above, a bridged lower band hands its new low-pass and coefficients
                        // to its partner.
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].Bridged) && 
                            (device_config.DeviceIO.OutChannels[tmp_idx2].CanBridge == 1))
                        {
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].LpParams, 0);
                            device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1].HpParams, 0);
                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx2 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx2 + 1]);
                            modified_list.Add(tmp_idx2 + 1);
                        }
                        // A linked band below passes the inherited low-pass on to its own twin
                        // and, if that twin is bridged, to the twin's partner.
                        if (device_config.ChannelXo[device_config.Preset, tmp_idx2].XOLinkLR == 1)
                        {
                            int tmp_idx3 = device_config.Get_LR_ChannelIndex(tmp_idx2);
                            if ((tmp_idx3 >= 0 && tmp_idx3 <= 8))
                            {
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams, 0);
                                device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams, 0);
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                modified_list.Add(tmp_idx3);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx2].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                            }
                        }
                    }
                    //check for two channels higher
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex != -1)
                    {
                        // Second ring upward: tmp_idx2 is the band above the edited one, and the
                        // bands on both sides of it are looked at next.
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].HigherBandChannelIndex;
                        // tmp_idx3, two bands above the edited one, takes tmp_idx2's low-pass as
                        // its high-pass; the first ring changed only tmp_idx2's high-pass and
                        // model, so the low-pass values are those it already had, while the model
                        // is the new one.
                        if (device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex != -1)
                        {
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex;
                            // Skipped if this edit already wrote the band, for example as a
                            // first-ring twin, so that band keeps the values it was given.
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                // Recomputed from the band's own record, as in the first ring.
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                modified_list.Add(tmp_idx3);
                                // Bridge and twin handling repeat the first-ring rules, with
                                // tmp_idx3 as the source.
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        modified_list.Add(tmp_idx4);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                            modified_list.Add(tmp_idx4 + 1);
                                        }
                                    }
                                }
                            }
                        }
                        //Check for the lower band of the higher channel
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex != -1))
                        {
                            // When the band below tmp_idx2 is the edited channel, modified_list
                            // holds it and this pass does nothing; any other band below tmp_idx2
                            // takes its high-pass as low-pass.
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex;
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                modified_list.Add(tmp_idx3);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    // The bridge partner is written from this band's own stored
                                    // LpFr and LpSl values, not from the band it follows.
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                    modified_list.Add(tmp_idx3 + 1);
                                }
                                // A linked band passes its low-pass to its twin; the twin's bridge
                                // partner then copies from the twin, which holds the same values.
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        modified_list.Add(tmp_idx4);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                            modified_list.Add(tmp_idx4 + 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //check for two channels lower
                    if (device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex != -1)
                    {
                        // Second ring downward: tmp_idx2 is the band below the edited one, and the
                        // bands on both sides of it are looked at next.
                        int tmp_idx2 = device_config.DeviceIO.OutChannels[device_config.Channel].LowerBandChannelIndex;
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex != -1))
                        {
                            // When the band above tmp_idx2 is the edited channel, modified_list
                            // holds it and this pass is skipped; otherwise that band takes
                            // tmp_idx2's new low-pass as its high-pass.
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].HigherBandChannelIndex;
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].LpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                }
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpFr = device_config.ChannelXo[device_config.Preset, tmp_idx4].HpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpSl = device_config.ChannelXo[device_config.Preset, tmp_idx4].HpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                        }
                                    }
                                }
                            }
                        }
                        // tmp_idx3, two bands below the edited one, takes tmp_idx2's high-pass as
                        // its low-pass, which the first ring left unchanged, along with the model
                        // the first ring gave tmp_idx2.
                        if ((device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex != -1))
                        {
                            int tmp_idx3 = device_config.DeviceIO.OutChannels[tmp_idx2].LowerBandChannelIndex;
                            if (!modified_list.Contains(tmp_idx3))
                            {
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpFr;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx2].HpSl;
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx2].FilterModel;
                                FilterSettingsCtrl.ReferenceFilterSettings.CalculateParameters(device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterType, device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].HpFr, device_config.ChannelXo[device_config.Preset, tmp_idx3].HpSl,
                                                                                                                   device_config.ChannelXo[device_config.Preset, tmp_idx3].InvertPhase, out LpAbc, out HpAbc);
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[0] = Utils.Float2UInt_32(1, 31, LpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[1] = Utils.Float2UInt_32(1, 31, LpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[2] = Utils.Float2UInt_32(0, 32, LpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[3] = Utils.Float2UInt_32(1, 31, LpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[4] = Utils.Float2UInt_32(1, 31, LpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams[5] = Utils.Float2UInt_32(0, 32, LpAbc[5]);//c1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[0] = Utils.Float2UInt_32(1, 31, HpAbc[0]);//a
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[1] = Utils.Float2UInt_32(1, 31, HpAbc[1]);//b
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[2] = Utils.Float2UInt_32(0, 32, HpAbc[2]);//c
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[3] = Utils.Float2UInt_32(1, 31, HpAbc[3]);//a1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[4] = Utils.Float2UInt_32(1, 31, HpAbc[4]);//b1
                                device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams[5] = Utils.Float2UInt_32(0, 32, HpAbc[5]);//c1                
                                Message.MsgXo(device_config.Preset, (byte)tmp_idx3, device_config.ChannelXo[device_config.Preset, tmp_idx3]);
                                if ((device_config.DeviceIO.OutChannels[tmp_idx3].Bridged) && 
                                    (device_config.DeviceIO.OutChannels[tmp_idx3].CanBridge == 1))
                                {
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].LpParams, 0);
                                    device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1].HpParams, 0);
                                    Message.MsgXo(device_config.Preset, (byte)(tmp_idx3 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx3 + 1]);
                                }
                                // Twin and bridge handling as in the other passes.
                                if (device_config.ChannelXo[device_config.Preset, tmp_idx3].XOLinkLR == 1)
                                {
                                    int tmp_idx4 = device_config.Get_LR_ChannelIndex(tmp_idx3);
                                    if ((tmp_idx4 >= 0 && tmp_idx4 <= 8))
                                    {
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpFr;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx3].LpSl;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx3].FilterModel;
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams, 0);
                                        device_config.ChannelXo[device_config.Preset, tmp_idx3].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams, 0);
                                        Message.MsgXo(device_config.Preset, (byte)tmp_idx4, device_config.ChannelXo[device_config.Preset, tmp_idx4]);
                                        if ((device_config.DeviceIO.OutChannels[tmp_idx4].Bridged) && 
                                            (device_config.DeviceIO.OutChannels[tmp_idx4].CanBridge == 1))
                                        {
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpFr = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpFr;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpSl = device_config.ChannelXo[device_config.Preset, tmp_idx4].LpSl;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].FilterModel = device_config.ChannelXo[device_config.Preset, tmp_idx4].FilterModel;
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].LpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].LpParams, 0);
                                            device_config.ChannelXo[device_config.Preset, tmp_idx4].HpParams.CopyTo(device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1].HpParams, 0);
                                            Message.MsgXo(device_config.Preset, (byte)(tmp_idx4 + 1), device_config.ChannelXo[device_config.Preset, tmp_idx4 + 1]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //Update curves for all relevant channels
                DraggingEqualizerCtrl.FilterParams[] curr_fps = new DraggingEqualizerCtrl.FilterParams[3];
                // Pinpoint arrays of the Ctrl-selected channels, held as object and cast back to
                // Pinpoint[] for the redraw; a null slot casts to null.
                Object[] curr_pps = new Object[3];
                int nc = 0;
                // Walks the list in its own order and stops at three selected channels; any
                // further selected channel is not drawn.
                for (int i = 0; i < ChannelsListItem.ChannelSelection.Length && nc < 3; i++)
                {
                    // Only items in the selected state count; other visibility states are passed
                    // over.
                    if (ChannelsListItem.ChannelSelection[i] == ChannelsListCtrl.ChannelsList.ClistItem_Visibility.ClistItem_VisSelected)
                    {
                        // List positions and physical channels can differ, so the position is
                        // mapped before ChannelXo and ChannelEq are read.
                        int c = device_config.DeviceIO.GetPhysicalIndex(i);
                        curr_fps[nc] = new DraggingEqualizerCtrl.FilterParams();
                        curr_fps[nc].FilterType = device_config.ChannelXo[device_config.Preset, c].FilterType;
                        curr_fps[nc].FilterModel = device_config.ChannelXo[device_config.Preset, c].FilterModel;
                        // A negative frequency index leaves LPFc at its FilterParams default;
                        // otherwise the index picks an entry of the shared frequency table.
                        if (device_config.ChannelXo[device_config.Preset, c].LpFr >= 0)
                            curr_fps[nc].LPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, c].LpFr];
                        // The drawn order is the slope step plus one: slope 0 draws as order 1,
                        // slope 3 as order 4.
                        curr_fps[nc].LPOrd = device_config.ChannelXo[device_config.Preset, c].LpSl + 1;
                        if (device_config.ChannelXo[device_config.Preset, c].HpFr >= 0)
                            curr_fps[nc].HPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, c].HpFr];
                        curr_fps[nc].HPOrd = device_config.ChannelXo[device_config.Preset, c].HpSl + 1;
                        curr_fps[nc].InvertPhase = device_config.ChannelXo[device_config.Preset, c].InvertPhase;
                        curr_pps[nc] = device_config.ChannelEq[device_config.Preset, c].Pinpoints;
                        nc++;
                    }
                }
                // The edited channel's own curve, built the same way as the selected channels' and
                // as GetFilterParams builds it.
                DraggingEqualizerCtrl.FilterParams fp = new DraggingEqualizerCtrl.FilterParams();
                fp.FilterType = device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterType;
                fp.FilterModel = device_config.ChannelXo[device_config.Preset, device_config.Channel].FilterModel;
                if (device_config.ChannelXo[device_config.Preset, device_config.Channel].LpFr >= 0)
                    fp.LPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, device_config.Channel].LpFr];
                fp.LPOrd = device_config.ChannelXo[device_config.Preset, device_config.Channel].LpSl + 1;
                if (device_config.ChannelXo[device_config.Preset, device_config.Channel].HpFr >= 0)
                    fp.HPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[device_config.ChannelXo[device_config.Preset, device_config.Channel].HpFr];
                fp.HPOrd = device_config.ChannelXo[device_config.Preset, device_config.Channel].HpSl + 1;
                fp.InvertPhase = device_config.ChannelXo[device_config.Preset, device_config.Channel].InvertPhase;
                //Redraw filter graphics
                DraggingEqualizerItem.SetFilterGraphics(fp, curr_fps[0], curr_fps[1], curr_fps[2], (DeviceConfigurationCtrl.Pinpoint[])curr_pps[0], (DeviceConfigurationCtrl.Pinpoint[])curr_pps[1], 
                    (DeviceConfigurationCtrl.Pinpoint[])curr_pps[2]);
            }
        }

        /// <summary>
        /// Keep-alive: holds the ping off until the matching StartPing. It takes the lock a
        /// running ping holds, so once it returns no ping is writing WR_PACKET.
        /// </summary>
        public void StopPing()
        {
            lock (ping_lock)
            {
                // No upper bound and no owner: every StopPing needs its own StartPing, or pings
                // stay off for good.
                ping_stop_count++;
            }
        }

        /// <summary>
        /// Undoes one StopPing. At 0 an extra call is ignored, so an unmatched StartPing cannot
        /// make a later StopPing land on 0 and leave pings running during a job.
        /// </summary>
        public void StartPing()
        {
            lock (ping_lock)
            {
                if (ping_stop_count > 0)
                    ping_stop_count--;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread each PING_INTERVAL_MS. If one ping outlasts the period, the
        /// next callback blocks on the lock and pings in turn, since a Threading.Timer does not
        /// skip overlapping calls.
        /// </summary>
        private void ping_timer_Callback(object state)
        {
            lock (ping_lock)
            {
                if (ping_stop_count == 0)
                    Message.Ping();
            }
        }

        /// <summary>
        /// Follows the unit: menus for its running mode, the display, and for a unit newly
        /// attached in application mode the choice to read its configuration or write this one.
        /// </summary>
        private void status_timer_Tick(object sender, EventArgs e)
        {
            // A device job (read, write, firmware update) holds the ping and owns the USB link:
            // the unit is looked at again once it has finished.
            if (ping_stop_count > 0)
                return;
            // Read and cleared before polling, so an attach reported after this point leaves the
            // flag set for the next tick rather than being lost.
            bool changed = DeviceStatusChanged;
            DeviceStatusChanged = false;
            // The changed flag forces a refresh even when the status number comes back the same,
            // as after an unplug and replug between two ticks.
            int status = USBStatusChecker();
            if (status == device_status && !changed)
                return;

            // The old status is kept for the attach test below; device_status is updated first so
            // the menus and the display reflect the new one.
            int previous_status = device_status;
            device_status = status;
            // Menus follow the unit's state on every change, before any dialog is shown.
            MenuEnableChecker(status);
            // Versions are reread on each change and cleared when no unit answers, so the display
            // does not keep a removed unit's versions.
            ReadDeviceVersions(status);
            // The model shown is device_config's, which can still be the offline model until a
            // read.
            DisplayItem.ShowDevice(langpack, status, device_config.DeviceModel, device_fw, device_drc, device_sn, device_bl);

            // Only a unit that was not there is asked about, not one back from its bootloader.
            if (status == 1 && previous_status == 0)
            {
                // Stopped so no tick runs during the dialog or the read or write it starts, whose
                // nested message loops would otherwise let the timer fire again.
                status_timer.Stop();
                WndDeviceSelect wnd = new WndDeviceSelect(this, langpack);
                wnd.ShowDialog();
                // Selection 1 reads the unit and 2 writes this configuration; with a different
                // model, 2 turns into a warning and a read. Any other selection does nothing and
                // keeps the current configuration.
                if (wnd.Selection == 2 && device_config.DeviceModel != usbdev.DEVICE_MODEL)
                {
                    // This configuration is for another model: the unit's own is read instead,
                    // as a setup file for another model is refused.
                    WndMessageBox msgbox = new WndMessageBox(this, langpack.GetItem("08", "02"), langpack.GetItem("08", "0211"), langpack.GetItem("99", "9901"), WND_MESSAGE_TYPE.WND_MESSAGE_WARNING, false);
                    msgbox.ShowDialog();
                    // The read replaces device_config with the unit's, so the panels are refilled
                    // right after.
                    DeviceRead();
                    // The status bar's load item is emptied before the panels are refilled from
                    // the configuration just read.
                    MainStatusBar_LoadItem.Text = String.Empty;
                    Update_GUI(langpack);
                }
                else if (wnd.Selection == 1)
                {
                    DeviceRead();
                    MainStatusBar_LoadItem.Text = String.Empty;
                    Update_GUI(langpack);
                }
                else if (wnd.Selection == 2)
                {
                    // No Update_GUI after writing: the window already shows what was written.
                    DeviceWrite();
                }
                // Restarted however the dialog ended; a status change during the dialog is taken
                // up on the next tick, as device_status was already updated.
                status_timer.Start();
            }
        }

        /// <summary>
        /// The display's version lines: the firmware of an attached unit, and in application
        /// mode the DRC version, serial number and bootloader (IDL) version it reports.
        /// </summary>
        private void ReadDeviceVersions(int status)
        {
            byte[] data;

            // All four are cleared first, so a failed or absent reply leaves an empty string
            // rather than an old value.
            device_fw = String.Empty;
            device_drc = String.Empty;
            device_sn = String.Empty;
            device_bl = String.Empty;
            // The firmware version comes from the USB layer in both status 1 and 2; the other
            // three need replies that are only requested in status 1.
            if (status == 1 || status == 2)
                device_fw = usbdev.FirmwareVersion;
            if (status == 1)
            {
                // Two reply bytes as major.minor: bytes 3 and 12 give "3.12". A failed call or a
                // null buffer leaves the field empty.
                if (Message.MsgReadDrcVersion(out data) && data != null)
                    device_drc = data[0].ToString() + "." + data[1].ToString();
                // Serial number and IDL version are text fields cut at their first filler byte.
                if (Message.MsgReadSerialNumber(out data) && data != null)
                    device_sn = BytesToText(data);
                if (Message.MsgReadIdlVersion(out data) && data != null)
                    device_bl = BytesToText(data);
            }
        }

        /// <summary>
        /// Text of a reply field, up to its first 0x00 or 0xFF filler byte.
        /// </summary>
        private static string BytesToText(byte[] data)
        {
            // Example: bytes 0x41 0x42 0x00 0x43 give "AB"; a field starting with 0x00 or 0xFF
            // gives an empty string.
            int n = 0;
            while (n < data.Length && data[n] != 0x00 && data[n] != 0xFF)
                n++;
            // ASCII decoding, so any byte above 0x7F that is not 0xFF comes out as '?'.
            return System.Text.Encoding.ASCII.GetString(data, 0, n);
        }

        /// <summary>
        /// OnExit may keep the window open (1). Otherwise the unit is told the program is leaving
        /// and the timers stop.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any other return value lets the window close.
            if (OnExit() == 1)
            {
                e.Cancel = true;
                return;
            }
            // Order matters: the status timer stops so no tick opens a dialog, StopPing waits for
            // a running ping, the goodbye message then goes out with no ping interleaved, and the
            // timer is disposed last.
            status_timer.Stop();
            StopPing();
            Message.MsgDrcPcBye();
            // The count stays raised, so a callback that still fires before disposal completes
            // does not ping.
            ping_timer.Dispose();
        }

        /// <summary>
        /// Shows device_config in every panel, menu check and status bar item.
        /// </summary>
        private void Update_GUI(LanguagePack pack)
        {
            // The panels receive device_config itself; for the list and the car drawing
            // SetDeviceConfig comes before LoadSettings.
            LevelsItem.LoadSettings(device_config);
            ChannelsListItem.SetDeviceConfig(device_config);
            ChannelsListItem.LoadSettings(device_config);
            CarConfigItem.SetDeviceConfig(device_config);
            CarConfigItem.LoadSettings(device_config);
            // Reselects the stored channel in mode 0, which reloads the crossover, delay and
            // equalizer panels for it.
            OnChannelSelection(device_config.Channel, 0);
            // Redrawn after the reselection, so the curves use the channel just loaded.
            RefreshSelectionGraphics();

            // Menu checks are set with their handlers held off, so no settings message is sent
            // while the window is refreshed.
            SetMenuChecks();
            // Status bar checks mirror the same values the menu checks use.
            MainStatusBar_BassBoostStatus.IsChecked = (device_config.BassBoostStatus == 1);
            MainStatusBar_DeeqStatus.IsChecked = (device_config.FlattenerStatus == (byte)Defines.FLAT_STATUS.FLAT_ENABLED);
            // WorkingMode 0 shows the standard label; any other value shows the second label, as
            // SetMenuChecks treats anything but 0 as expert.
            if (device_config.WorkingMode == 0)
                LanguageManager.SetElementStyle(MainStatusBar_ModeStatus, pack.GetItem("01", "070301"));
            else
                LanguageManager.SetElementStyle(MainStatusBar_ModeStatus, pack.GetItem("01", "070302"));
            // The optical source has no input sensitivity (as LevelsItem_SourceEvent sets it).
            SettingsMenu_SensitivityItem.IsEnabled = (device_config.Source != 1 && device_status != 2);
            // The fine input level control follows the sensitivity item, so both are off for the
            // optical source and in status 2.
            MainStatusBar_InputLevelFineSettings.IsEnabled = SettingsMenu_SensitivityItem.IsEnabled;
            // The display is shown with the versions last read by ReadDeviceVersions.
            DisplayItem.ShowDevice(pack, device_status, device_config.DeviceModel, device_fw, device_drc, device_sn, device_bl);
        }

        /// <summary>
        /// The checks of the bass boost, de-equalizer, mode and offline model items, from
        /// device_config. A checked item is made not checkable, so clicking it again cannot clear
        /// the group; the Checked handlers are held off while the checks are set.
        /// </summary>
        private void SetMenuChecks()
        {
            // Each pair gets opposite checks from one comparison, so exactly one item of a pair is
            // checked, and that one is locked.
            SetMenuCheck(SettingsBassBoostMenu_EnabledItem, device_config.BassBoostStatus == 1, SettingsBassBoostMenu_EnabledItem_Checked);
            SetMenuCheck(SettingsBassBoostMenu_DisabledItem, device_config.BassBoostStatus != 1, SettingsBassBoostMenu_DisabledItem_Checked);
            SetMenuCheck(SettingsDeEqualizerMenu_EnabledItem, device_config.FlattenerStatus == (byte)Defines.FLAT_STATUS.FLAT_ENABLED, SettingsDeEqualizerMenu_EnabledItem_Checked);
            SetMenuCheck(SettingsDeEqualizerMenu_DisabledItem, device_config.FlattenerStatus != (byte)Defines.FLAT_STATUS.FLAT_ENABLED, SettingsDeEqualizerMenu_DisabledItem_Checked);
            // 255: the de-equalization was deleted (SettingsDeEqualizerMenu_ResetItem_Click).
            SettingsDeEqualizerMenu_EnabledItem.IsEnabled = (device_config.FlattenerStatus != 255);
            SettingsDeEqualizerMenu_ResetItem.IsEnabled = (device_config.FlattenerStatus != 255);
            // Anything but WorkingMode 0 checks the expert item.
            SetMenuCheck(SettingsModeMenu_StandardItem, device_config.WorkingMode == 0, SettingsModeMenu_StandardItem_Checked);
            SetMenuCheck(SettingsModeMenu_ExpertItem, device_config.WorkingMode != 0, SettingsModeMenu_ExpertItem_Checked);
            // If DeviceModel is none of the three, no offline item is checked and all three stay
            // checkable.
            SetMenuCheck(OfflineMenu_AP8Item, device_config.DeviceModel == Device.AP8, OfflineMenu_AP8Item_Checked);
            SetMenuCheck(OfflineMenu_AP4Item, device_config.DeviceModel == Device.AP4, OfflineMenu_AP4Item_Checked);
            SetMenuCheck(OfflineMenu_AP5Item, device_config.DeviceModel == Device.AP5, OfflineMenu_AP5Item_Checked);
        }

        /// <summary>
        /// The handler is removed around the change so setting IsChecked does not run it; removing
        /// a delegate that is not attached does nothing, so the pair stays balanced.
        /// </summary>
        private static void SetMenuCheck(MenuItem item, bool check, RoutedEventHandler handler)
        {
            item.Checked -= handler;
            item.IsChecked = check;
            // A checked item cannot be cleared by a click, while an unchecked one can be clicked
            // to check it, which raises its handler.
            item.IsCheckable = !check;
            item.Checked += handler;
        }

        /// <summary>
        /// Click comes after the item's Checked handler: the group's other item is cleared.
        /// </summary>
        private void MenuCheckItem_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds all checks from device_config, which the item's Checked handler has just
            // changed, so the group's previous item is cleared and unlocked.
            SetMenuChecks();
        }

        /// <summary>
        /// The main window's own labels (menus, help-mode menus, status bar); each panel has its
        /// own SetLanguage.
        /// </summary>
        private void SetLanguage(LanguagePack pack)
        {
            // Each text is looked up by section and item code in the pack; the help-mode menus
            // below reuse the main menu titles' codes.
            LanguageManager.SetElementStyle(MainMenu_FileItem, pack.GetItem("01", "01"));
            LanguageManager.SetElementStyle(FileMenu_LoadItem, pack.GetItem("01", "0101"));
            LanguageManager.SetElementStyle(FileMenu_SaveItem, pack.GetItem("01", "0102"));
            LanguageManager.SetElementStyle(FileMenu_MoreSetupFilesItem, pack.GetItem("01", "0103"));
            LanguageManager.SetElementStyle(FileMenu_OptionsItem, pack.GetItem("01", "0104"));
            LanguageManager.SetElementStyle(FileMenu_ExitItem, pack.GetItem("01", "0105"));

            LanguageManager.SetElementStyle(MainMenu_MemoriesItem, pack.GetItem("01", "02"));
            LanguageManager.SetElementStyle(MemoriesMenu_CopyAToBItem, pack.GetItem("01", "0201"));
            LanguageManager.SetElementStyle(MemoriesMenu_CopyBToAItem, pack.GetItem("01", "0202"));
            LanguageManager.SetElementStyle(MemoriesMenu_ResetCurrentMemoryItem, pack.GetItem("01", "0203"));
            LanguageManager.SetElementStyle(MemoriesMenu_LoadFileMemoryItem, pack.GetItem("01", "0204"));
            LanguageManager.SetElementStyle(LoadFileMemoryMenu_LoadAToAItem, pack.GetItem("01", "020401"));
            LanguageManager.SetElementStyle(LoadFileMemoryMenu_LoadAToBItem, pack.GetItem("01", "020402"));
            LanguageManager.SetElementStyle(LoadFileMemoryMenu_LoadBToAItem, pack.GetItem("01", "020403"));
            LanguageManager.SetElementStyle(LoadFileMemoryMenu_LoadBToBItem, pack.GetItem("01", "020404"));

            LanguageManager.SetElementStyle(MainMenu_SettingsItem, pack.GetItem("01", "03"));
            LanguageManager.SetElementStyle(SettingsMenu_ConfigurationWizardItem, pack.GetItem("01", "0301"));
            LanguageManager.SetElementStyle(SettingsMenu_BassBoostItem, pack.GetItem("01", "0302"));
            LanguageManager.SetElementStyle(SettingsBassBoostMenu_DisabledItem, pack.GetItem("01", "030201"));
            LanguageManager.SetElementStyle(SettingsBassBoostMenu_EnabledItem, pack.GetItem("01", "030202"));
            LanguageManager.SetElementStyle(SettingsMenu_DeEqualizerItem, pack.GetItem("01", "0303"));
            LanguageManager.SetElementStyle(SettingsDeEqualizerMenu_DisabledItem, pack.GetItem("01", "030301"));
            LanguageManager.SetElementStyle(SettingsDeEqualizerMenu_EnabledItem, pack.GetItem("01", "030302"));
            LanguageManager.SetElementStyle(SettingsDeEqualizerMenu_ResetItem, pack.GetItem("01", "030303"));
            LanguageManager.SetElementStyle(SettingsMenu_ModeItem, pack.GetItem("01", "0304"));
            LanguageManager.SetElementStyle(SettingsModeMenu_StandardItem, pack.GetItem("01", "030401"));
            LanguageManager.SetElementStyle(SettingsModeMenu_ExpertItem, pack.GetItem("01", "030402"));
            LanguageManager.SetElementStyle(SettingsMenu_SensitivityItem, pack.GetItem("01", "0305"));
            LanguageManager.SetElementStyle(SettingsMenu_InputConfigurationItem, pack.GetItem("01", "0306"));
            LanguageManager.SetElementStyle(SettingsMenu_OptionsItem, pack.GetItem("01", "0307"));

            LanguageManager.SetElementStyle(MainMenu_DeviceItem, pack.GetItem("01", "04"));
            LanguageManager.SetElementStyle(DeviceMenu_SynchronizeItem, pack.GetItem("01", "0401"));
            LanguageManager.SetElementStyle(SynchronizeMenu_ReadItem, pack.GetItem("01", "040101"));
            LanguageManager.SetElementStyle(SynchronizeMenu_WriteItem, pack.GetItem("01", "040102"));
            LanguageManager.SetElementStyle(DeviceMenu_FinalizeItem, pack.GetItem("01", "0402"));
            LanguageManager.SetElementStyle(DeviceMenu_LoadPresetItem, pack.GetItem("01", "0403"));
            LanguageManager.SetElementStyle(LoadPresetMenu_Preset1, pack.GetItem("01", "040301"));
            LanguageManager.SetElementStyle(LoadPresetMenu_Preset2, pack.GetItem("01", "040302"));
            LanguageManager.SetElementStyle(LoadPresetMenu_Preset3, pack.GetItem("01", "040303"));
            LanguageManager.SetElementStyle(LoadPresetMenu_Preset4, pack.GetItem("01", "040304"));
            LanguageManager.SetElementStyle(LoadPresetMenu_Preset5, pack.GetItem("01", "040305"));
            LanguageManager.SetElementStyle(LoadPresetMenu_Preset6, pack.GetItem("01", "040306"));
            LanguageManager.SetElementStyle(LoadPresetMenu_Preset7, pack.GetItem("01", "040307"));
            LanguageManager.SetElementStyle(DeviceMenu_UpdateItem, pack.GetItem("01", "0404"));
            LanguageManager.SetElementStyle(DeviceMenu_ResetFactoryDefaultItem, pack.GetItem("01", "0405"));

            LanguageManager.SetElementStyle(MainMenu_HelpItem, pack.GetItem("01", "05"));
            LanguageManager.SetElementStyle(HelpMenu_HelpItem, pack.GetItem("01", "0501"));
            LanguageManager.SetElementStyle(HelpMenu_TutorialsItem, pack.GetItem("01", "0502"));
            LanguageManager.SetElementStyle(HelpMenu_ManualItem, pack.GetItem("01", "0503"));
            LanguageManager.SetElementStyle(HelpMenu_DiagnosticItem, pack.GetItem("01", "0504"));
            LanguageManager.SetElementStyle(HelpMenu_CheckForUpdatesItem, pack.GetItem("01", "0505"));
            LanguageManager.SetElementStyle(HelpMenu_CheckForUpdatesOnStartupItem, pack.GetItem("01", "0506"));
            LanguageManager.SetElementStyle(HelpMenu_RegisterProductItem, pack.GetItem("01", "0507"));
            LanguageManager.SetElementStyle(HelpMenu_AboutItem, pack.GetItem("01", "0508"));

            LanguageManager.SetElementStyle(MainMenu_OfflineItem, pack.GetItem("01", "06"));
            LanguageManager.SetElementStyle(OfflineMenu_AP8Item, pack.GetItem("01", "0601"));
            LanguageManager.SetElementStyle(OfflineMenu_AP4Item, pack.GetItem("01", "0602"));
            LanguageManager.SetElementStyle(OfflineMenu_AP5Item, pack.GetItem("01", "0603"));

            // Help-mode menus show the same titles as the main menus.
            LanguageManager.SetElementStyle(MainMenu_HelpModeFileItem, pack.GetItem("01", "01"));
            LanguageManager.SetElementStyle(MainMenu_HelpModeMemoriesItem, pack.GetItem("01", "02"));
            LanguageManager.SetElementStyle(MainMenu_HelpModeSettingsItem, pack.GetItem("01", "03"));
            LanguageManager.SetElementStyle(MainMenu_HelpModeDeviceItem, pack.GetItem("01", "04"));
            LanguageManager.SetElementStyle(MainMenu_HelpModeHelpItem, pack.GetItem("01", "05"));
            LanguageManager.SetElementStyle(MainMenu_HelpModeOfflineItem, pack.GetItem("01", "06"));

            // Section 08 for the left status bar item; the other texts here come from section 01.
            LanguageManager.SetElementStyle(MainStatusBar_LeftItem, pack.GetItem("08", "1001"));
            LanguageManager.SetElementStyle(MainStatusBar_BassBoostStatus, pack.GetItem("01", "0701"));
            LanguageManager.SetElementStyle(MainStatusBar_DeeqStatus, pack.GetItem("01", "0702"));
            LanguageManager.SetElementStyle(MainStatusBar_ModeLabel, pack.GetItem("01", "0703"));
            // The fine input level control uses the same text as the sensitivity menu item it
            // mirrors.
            LanguageManager.SetElementStyle(MainStatusBar_InputLevelFineSettings, pack.GetItem("01", "0305"));
        }

        /// <summary>
        /// mode 0 makes ch the edited channel: it is selected in the list and on the car drawing,
        /// and the crossover, delay and equalizer panels show it. mode 1 adds ch to (or takes it
        /// from) the channels whose curves are drawn beside it (Ctrl in the list).
        /// </summary>
        private void OnChannelSelection(int ch, int mode)
        {
            if (mode == 0)
            {
                // Set before the loads below, which receive only device_config and not ch.
                device_config.Channel = (byte)ch;
                ChannelsListItem.SetChannelSelection(ch, false);
                CarConfigItem.SelectChannel(ch, false, false);
                FilterSettingsItem.LoadXOSettings(device_config);
                FilterSettingsItem.LoadDLSettings(device_config);
                // The equalizer of the current memory, with the channel's bypass and link;
                // EqBypass has one index, so the bypass is per channel, not per memory.
                DraggingEqualizerItem.LoadEqualizer(device_config.ChannelEq[device_config.Preset, ch].Pinpoints, device_config.EqBypass[ch], device_config.ChannelEq[device_config.Preset, ch].EQLinkLR);
            }
            else
            {
                ChannelsListItem.SetChannelSelection(ch, true);
            }
        }

        /// <summary>
        /// Redraws the response of the edited channel and of up to three Ctrl-selected channels
        /// (crossover and equalizer), as the crossover handler does after an edit.
        /// </summary>
        private void RefreshSelectionGraphics()
        {
            // Slots beyond the number of selected channels stay null and are passed to the redraw
            // as null.
            DraggingEqualizerCtrl.FilterParams[] curr_fps = new DraggingEqualizerCtrl.FilterParams[3];
            DeviceConfigurationCtrl.Pinpoint[][] curr_pps = new DeviceConfigurationCtrl.Pinpoint[3][];
            int nc = 0;
            // At most three selected channels, taken in list order; the others are not drawn.
            for (int i = 0; i < ChannelsListItem.ChannelSelection.Length && nc < 3; i++)
            {
                if (ChannelsListItem.ChannelSelection[i] == ChannelsListCtrl.ChannelsList.ClistItem_Visibility.ClistItem_VisSelected)
                {
                    // Selection is kept by list position; the position is mapped to the physical
                    // channel before the configuration is read.
                    int c = device_config.DeviceIO.GetPhysicalIndex(i);
                    curr_fps[nc] = GetFilterParams(c);
                    curr_pps[nc] = device_config.ChannelEq[device_config.Preset, c].Pinpoints;
                    nc++;
                }
            }
            // The edited channel's curve goes first, then up to three selected ones.
            DraggingEqualizerItem.SetFilterGraphics(GetFilterParams(device_config.Channel), curr_fps[0], curr_fps[1], curr_fps[2], curr_pps[0], curr_pps[1], curr_pps[2]);
        }

        /// <summary>
        /// The drawing parameters of a channel's crossover in the current memory: a negative
        /// frequency index keeps the FilterParams default, and the slope step + 1 is the order.
        /// </summary>
        private DraggingEqualizerCtrl.FilterParams GetFilterParams(int c)
        {
            // Reads the channel's record in the current memory.
            XOSettings xo = device_config.ChannelXo[device_config.Preset, c];
            DraggingEqualizerCtrl.FilterParams fp = new DraggingEqualizerCtrl.FilterParams();
            fp.FilterType = xo.FilterType;
            fp.FilterModel = xo.FilterModel;
            // Example: LpFr -1 keeps the default LPFc; LpFr 10 takes entry 10 of
            // filter_frequencies.
            if (xo.LpFr >= 0)
                fp.LPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[xo.LpFr];
            // Slope step 2 gives order 3.
            fp.LPOrd = xo.LpSl + 1;
            if (xo.HpFr >= 0)
                fp.HPFc = FilterSettingsCtrl.FilterSettings.filter_frequencies[xo.HpFr];
            fp.HPOrd = xo.HpSl + 1;
            fp.InvertPhase = xo.InvertPhase;
            return fp;
        }

        /// <summary>
        /// A click in the channel list: value is { index, multiple } (Ctrl held).
        /// </summary>
        private void ChannelsListItem_SelectionChanged(object sender, ChannelsListCtrl.ObjEventArgs e)
        {
            // args[0] must be a boxed int and args[1] a boxed bool, or the unboxing casts throw
            // InvalidCastException.
            object[] args = (object[])e.value;
            // With Ctrl held the edited channel stays and only the drawn set changes.
            if ((bool)args[1])
                OnChannelSelection((int)args[0], 1);
            else
                OnChannelSelection((int)args[0], 0);
            // Redrawn in both modes, since either the edited channel or the drawn set has changed.
            RefreshSelectionGraphics();
        }

        /// <summary>
        /// A click on a speaker of the car drawing: value is the channel.
        /// </summary>
        private void CarConfigItem_SelectionChanged(object sender, CarConfigCtrl.ObjEventArgs e)
        {
            // Convert.ToInt32 takes any convertible boxed number, unlike the list handler's direct
            // unboxing; a car click makes the channel the edited one.
            OnChannelSelection(Convert.ToInt32(e.value), 0);
            RefreshSelectionGraphics();
        }

        /// <summary>
        /// A level, mute, solo, master or subwoofer volume change from the levels panel. A
        /// bridged pair takes the same output value on both halves.
        /// </summary>
        private void LevelsItem_LevelEvent(object sender, LevelEventArgs e)
        {
            // Any other Type matches no case and is ignored.
            switch (e.Type)
            {
                case LevelEventArgs.LEVEL:
                    // Levels are stored per memory; mute and solo below are single-index, so they
                    // apply to every memory.
                    SetChannelLevel(e.Channel, e.Value);
                    // Example: a level of -6 on a bridge master channel 2 sets Level[Preset, 2]
                    // and Level[Preset, 3] and sends two MsgChannelLevel messages.
                    if (IsBridgeMaster(e.Channel))
                        SetChannelLevel(e.Channel + 1, e.Value);
                    break;
                case LevelEventArgs.MUTE:
                    // Value is cast to a byte for mute and solo; the list mark counts any nonzero
                    // byte as on.
                    SetChannelMute(e.Channel, (byte)e.Value);
                    if (IsBridgeMaster(e.Channel))
                        SetChannelMute(e.Channel + 1, (byte)e.Value);
                    break;
                case LevelEventArgs.SOLO:
                    SetChannelSolo(e.Channel, (byte)e.Value);
                    if (IsBridgeMaster(e.Channel))
                        SetChannelSolo(e.Channel + 1, (byte)e.Value);
                    break;
                case LevelEventArgs.MASTER_VOLUME:
                    // Master and subwoofer volumes are single values with no channel, so no bridge
                    // rule applies.
                    device_config.MasterVolume = e.Value;
                    Message.MsgMasterVolume(device_config.MasterVolume);
                    break;
                case LevelEventArgs.SUBWOOFER_VOLUME:
                    device_config.SubwooferVolume = e.Value;
                    Message.MsgSubwooferVolume(device_config.SubwooferVolume);
                    break;
            }
        }

        /// <summary>
        /// An edit of the edited channel's equalizer (curve, bypass or L/R link). Every step goes
        /// to ChannelEq of the current memory and to the device (MsgEq); at the end of an edit
        /// (msgtype 1) the pinpoints and the link follow (MsgEqInfo). A bridged partner and, while
        /// linked, the L/R twin take the same equalizer, as the crossover handler does; unlinking
        /// clears the twin's link too.
        /// </summary>
        private void DraggingEqualizerItem_SynthesisEvent(object sender, SynthesisEventArgs e)
        {
            // The event carries no channel: it applies to the edited channel,
            // device_config.Channel.
            int ch = device_config.Channel;
            SetChannelEq(ch, e);
            if (IsBridgeMaster(ch))
                SetChannelEq(ch + 1, e);

            // Unlike the crossover handler, the twin is looked up on every step, and the 0 to 8
            // test guards both the copy and the unlink.
            int twin = device_config.Get_LR_ChannelIndex(ch);
            if (twin >= 0 && twin <= 8)
            {
                // The event's link flag decides, not the twin's stored one, so ticking the link
                // copies the curve to the twin at once.
                if (e.EQLinkLR == 1)
                {
                    SetChannelEq(twin, e);
                    if (IsBridgeMaster(twin))
                        SetChannelEq(twin + 1, e);
                }
                else if (e.EQLinkLR == 0 && e.msgtype == 1 && device_config.ChannelEq[device_config.Preset, twin].EQLinkLR == 1)
                {
                    // Unlinking acts once, at the end of an edit and only while the twin is still
                    // linked: the twin keeps its curve, and only its link flag changes.
                    device_config.ChannelEq[device_config.Preset, twin].EQLinkLR = 0;
                    // The twin's own pinpoints are resent with link 0, so the unit stores the
                    // cleared flag.
                    Message.MsgEqInfo(device_config.Preset, (byte)twin, device_config.ChannelEq[device_config.Preset, twin].Pinpoints, 0);
                    if (IsBridgeMaster(twin))
                    {
                        // A bridged twin's partner is unlinked the same way.
                        device_config.ChannelEq[device_config.Preset, twin + 1].EQLinkLR = 0;
                        Message.MsgEqInfo(device_config.Preset, (byte)(twin + 1), device_config.ChannelEq[device_config.Preset, twin + 1].Pinpoints, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Stores one channel's equalizer in the current memory and sends it: filters and bypass on
        /// every step, pinpoints and link only at the end of an edit (msgtype 1).
        /// </summary>
        private void SetChannelEq(int ch, SynthesisEventArgs e)
        {
            EQSettings eq = device_config.ChannelEq[device_config.Preset, ch];
            eq.Filters = e.Filters;
            eq.Pinpoints = e.Pinpoints;
            eq.EQLinkLR = e.EQLinkLR;
            // Bypass is per channel and applies to every memory.
            device_config.EqBypass[ch] = e.Bypass;
            Message.MsgEq(device_config.Preset, (byte)ch, eq.Filters, e.Bypass);
            if (e.msgtype == 1)
                Message.MsgEqInfo(device_config.Preset, (byte)ch, eq.Pinpoints, eq.EQLinkLR);
        }

        /// <summary>
        /// True for a channel marked Bridged that can bridge; its partner is ch + 1, and the
        /// handlers repeat each change there.
        /// </summary>
        private bool IsBridgeMaster(int ch)
        {
            return device_config.DeviceIO.OutChannels[ch].Bridged && device_config.DeviceIO.OutChannels[ch].CanBridge == 1;
        }

        private void SetChannelLevel(int ch, float value)
        {
            // Stored for the current memory only, then sent with that memory index.
            device_config.Level[device_config.Preset, ch] = value;
            Message.MsgChannelLevel(device_config.Preset, (byte)ch, value);
        }

        private void SetChannelMute(int ch, byte value)
        {
            device_config.Mute[ch] = value;
            // The list shows the channel as muted for any nonzero value.
            ChannelsListItem.SetMuteChannel(ch, value != 0);
            Message.MsgChannelMute((byte)ch, value);
        }

        private void SetChannelSolo(int ch, byte value)
        {
            device_config.Solo[ch] = value;
            // The list shows the channel as soloed for any nonzero value.
            ChannelsListItem.SetSoloChannel(ch, value != 0);
            Message.MsgChannelSolo((byte)ch, value);
        }
    }
}
