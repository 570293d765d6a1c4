/*
 * Drives the amplifier's setup dialogs: a timer callback that advances or abandons a progress
 * window, a sensitivity window that polls the six input levels every 250 ms and sends slider
 * changes to the device, and a calibration wizard window. The wizard window answers page messages
 * from the embedded wizard control by talking to the device through Message. On each request it
 * reports back with SendMessageToWizard so the control can move on. Its sensitivity page derives a
 * gain step per input from captured peak levels. Its response-curve page averages 61-bin meter
 * captures and fits compensating shelf and peak filters into the wizard's DeviceConfiguration.
 * Application startup refuses to run a second instance with the same process name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using USBCommLib;
using WizardCtrl;
using SensitivityCtrl;
using DraggingEqualizerCtrl;
using DeviceConfigurationCtrl;
using LevelsCtrl;
using FilterSettingsCtrl;
using CarConfigCtrl;
using ChannelsListCtrl;
using System.Threading;
using BassBoostCtrl;
using Language;
using BBDSPLib;
using DisplayCtrl;
using System.Windows.Controls;


namespace DspAmp
{
    /// <summary>
    /// Timer callback that moves a WndProgress bar and closes it once done_event is set, or as
    /// failed once the job's progress has not moved for maxCount ticks.
    /// </summary>
    class ProgressStatusChecker
    {
        /// <summary>
        /// Counts consecutive ticks on which the progress value has not changed; reset whenever it
        /// moves.
        /// </summary>
        int invokeCount;
        int maxCount;
        /// <summary>
        /// Starts at 0, so a window whose progress is still 0 already counts as stalled from the
        /// first tick.
        /// </summary>
        int lastProgress;
        Language.LanguagePack langpack;
        /// <summary>
        /// count is the number of unchanged ticks tolerated before the window is closed as failed.
        /// </summary>
        public ProgressStatusChecker(int count, Language.LanguagePack lp)
        {
            invokeCount = 0;
            maxCount = count;
            langpack = lp;
        }
        /// <summary>
        /// Expects the WndProgress as the timer state; any exception, including a wrong state type,
        /// is caught and the tick does nothing.
        /// </summary>
        public void CheckStatus(Object stateInfo)
        {
            try
            {
                WndProgress progress_wnd = (WndProgress)stateInfo;

                int percentage;

                // Any movement of progress restarts the stall count, so only maxCount ticks in a
                // row without change trigger the failure close.
                if (progress_wnd.progress != lastProgress)
                {
                    lastProgress = progress_wnd.progress;
                    invokeCount = 0;
                }
                else
                    invokeCount++;

                // Tested with equality and reset afterwards, so a still-stalled job would be
                // closed again after another maxCount ticks.
                if (invokeCount == maxCount)
                {
                    invokeCount = 0;
                    progress_wnd.CloseWindow(false);
                }

                // Scales progress into 0..100 against the window's range; e.g. minimum 0, maximum
                // 200, progress 50 gives 25.
                percentage = (int)((progress_wnd.progress - progress_wnd.minimum) * 100.0 / (progress_wnd.maximum - progress_wnd.minimum));
                progress_wnd.SetProgress(percentage);
                // WaitOne(0) polls the event without blocking the timer thread; a set event closes
                // the window as successful.
                if (progress_wnd.done_event.WaitOne(0))
                {
                    progress_wnd.CloseWindow(true);
                }
            }
            catch
            {
            }
        }
    }






    /// <summary>
    /// Interaction logic for WndSensitivity.xaml
    /// </summary>
    public partial class WndSensitivity : Window
    {
        /// <summary>
        /// Milliseconds, used as both the first delay and the period of the clip-polling timer.
        /// </summary>
        public const int REFRESH_TIME = 250;

        // Maps each sensitivity step to its gain in dB:
        public static readonly float[] SENSITIVITY_TO_DB = new float[]
                {
                    0.0f,
                    1.0f,
                    1.5f,
                    2.0f,
                    3.0f,
                    4.0f,
                    4.5f,
                    5.0f,
                    6.0f,
                    6.5f,
                    7.0f,
                    8.0f,
                    9.0f,
                    10.0f,
                    11.0f,
                    11.5f,
                    12.0f,
                    13.0f,
                    14.0f,
                    14.5f,
                    15.0f,
                    16.0f,
                    17.0f,
                    18.0f,
                    19.0f,
                    19.5f,
                    20.0f,
                    21.0f,
                    21.5f,
                    22.0f,
                    22.5f,
                    23.0f,
                    24.0f,
                    24.5f,
                    25.0f,
                    25.5f,
                    26.0f,
                    27.0f,
                    28.0f,
                    28.5f,
                    29.0f,
                    30.0f,
                    31.0f,
                    32.0f,
                    32.5f,
                    33.0f,
                    34.0f,
                    35.0f
                };

        /// <summary>
        /// Last valid index of SENSITIVITY_TO_DB, which has 48 entries, so step 47 maps to 35 dB.
        /// </summary>
        public static readonly byte MAX_SENSITIVITY = 47;
        public static readonly byte MIN_SENSITIVITY = 0;

        /// <summary>
        /// Level above which an input is flagged as clipping here; the wizard also uses it as the
        /// target ceiling when choosing sensitivity steps.
        /// </summary>
        public static readonly float CLIP_THRESHOLD = -7.0f;
        USBDevice usbdev;
        DeviceConfiguration devcon;
        Language.LanguagePack langpack;
        System.Threading.Timer timer;
        System.Threading.TimerCallback tcb;

        /// <summary>
        /// link_enabled is passed straight to the sensitivity control along with the configuration
        /// it edits.
        /// </summary>
        public WndSensitivity(USBDevice dev, DeviceConfiguration dc, Language.LanguagePack lp, bool link_enabled)
        {
            usbdev = dev;
            devcon = dc;
            langpack = lp;

            InitializeComponent();

            this.SensitivityItem.SetDeviceConfig(this.devcon, link_enabled);
            this.SensitivityItem.SensitivityEvent += new Sensitivity.SensitivityEventHandler(SensitivityItem_SensitivityEvent);

            LanguageManager.SetElementStyle(this.btnClose, langpack.GetItem("99", "9901"));
        }

        /// <summary>
        /// Runs on a thread-pool thread from the timer; Dispatcher.Invoke moves the device query
        /// and control update onto the UI thread and blocks until they finish.
        /// </summary>
        public void ClipStatus(Object stateInfo)
        {
            try
            {
                // The timer is created with this window as its state, so info is the same instance
                // as this.
                WndSensitivity info = (WndSensitivity)stateInfo;
                float[] rms_values = null;

                this.Dispatcher.Invoke(new Action(() =>
                {

                    // Indexes six values from the result, so the device reply is assumed to hold
                    // at least six input levels.
                    Message.GetInputClip(out rms_values);
                    Console.WriteLine(rms_values[0].ToString() + " | " + rms_values[1].ToString() + " | " + rms_values[2].ToString()
                        + " | " + rms_values[3].ToString() + " | " + rms_values[4].ToString() + " | " + rms_values[5].ToString());
                    byte[] clips = new byte[6];

                    // Strict comparison: a level of exactly -7 is not flagged, while -6.5 sets the
                    // flag to 1.
                    if (rms_values[0] > CLIP_THRESHOLD)
                        clips[0] = 1;
                    else
                        clips[0] = 0;

                    if (rms_values[1] > CLIP_THRESHOLD)
                        clips[1] = 1;
                    else
                        clips[1] = 0;

                    if (rms_values[2] > CLIP_THRESHOLD)
                        clips[2] = 1;
                    else
                        clips[2] = 0;

                    if (rms_values[3] > CLIP_THRESHOLD)
                        clips[3] = 1;
                    else
                        clips[3] = 0;

                    if (rms_values[4] > CLIP_THRESHOLD)
                        clips[4] = 1;
                    else
                        clips[4] = 0;

                    if (rms_values[5] > CLIP_THRESHOLD)
                        clips[5] = 1;
                    else
                        clips[5] = 0;

                    // Passes one 0/1 flag per input to the control, in input order.
                    info.SensitivityItem.SetClips(clips);


                }));
            }
            catch (Exception ex)
            {
                // Shown from the timer thread, because the exception is caught outside the Invoke.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Starts polling only once the window is loaded, so the control exists before the first
        /// ClipStatus tick.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Subscribe as USB device status echo: 
            usbdev.OnDeviceStatusChanged += new DeviceStatusEventHandler(usbdev_OnDeviceStatusChanged);
            tcb = new System.Threading.TimerCallback(ClipStatus);
            // create a thread to periodically check the input signal status
            timer = new System.Threading.Timer(tcb, this, WndSensitivity.REFRESH_TIME, WndSensitivity.REFRESH_TIME);


        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by target and
        /// method.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            //Unsubscribe as USB device status echo: 
            usbdev.OnDeviceStatusChanged -= new DeviceStatusEventHandler(usbdev_OnDeviceStatusChanged);
            if (timer != null)
                timer.Dispose();
        }

        /// <summary>
        /// A status code of 0 stops the polling timer and closes the dialog with a false result;
        /// setting DialogResult requires the window to have been opened with ShowDialog.
        /// </summary>
        void usbdev_OnDeviceStatusChanged(object sender, DeviceStatusEventArgs value)
        {
            //USB data received
            if (value.StatusCode == 0)
            {
                timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                timer.Dispose();
                DialogResult = false;
                Close();
            }
        }

        /// <summary>
        /// The control's slider index is 1-based while device channels are 0-based; e.g. index 3
        /// updates Sensitivity[2] and sends channel 2.
        /// </summary>
        void SensitivityItem_SensitivityEvent(object sender, SliderEventArgs e)
        {
            // Both the local configuration and the device receive the value, keeping them in step.
            this.devcon.Sensitivity[e.Index - 1] = (byte)e.NewValue;
            Message.MsgSensitivity((byte)(e.Index - 1), (byte)e.NewValue);
        }

        /// <summary>
        /// The timer is stopped before disposal so no further tick runs during close; a true result
        /// tells the caller to keep the edits.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.timer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            this.timer.Dispose();
            DialogResult = true;
            this.Close();
            

        }
    }






    /*********************************************************************************
     *                                Calibration Panel
     * ******************************************************************************/



    public partial class WndWizard : Window
    {
        /// <summary>
        /// One running sum, then average, per meter bin of the response curve currently being
        /// captured; reused for each curve.
        /// </summary>
        private double[] avg_meters = new double[61];
        /// <summary>
        /// Stays null until the wizard reaches its finish page, where it receives the wizard's
        /// edited configuration.
        /// </summary>
        public DeviceConfiguration dc;
        Language.LanguagePack lp;
        /// <summary>
        /// customization 1 wires only the reduced handler that finishes on page 4; any other value
        /// first switches the device source to wizard mode and wires the full handler.
        /// </summary>
        public WndWizard(DeviceConfiguration ori_device_config, byte device_model, LanguagePack langpack,int customization)
        {
            InitializeComponent();

            if (customization == 1)
            {
                this.wiz.OnWizardMessage += new Wizard.OnWizardMessageHandler(wiz_OnWizardADSMessage);
                this.wiz.OnCancelRequest += new Wizard.OnCancelRequestHandler(wiz_OnCancelRequest);
                this.wiz.SetDeviceModel(device_model);
                this.wiz.InitWizard(ori_device_config, langpack, 1);
                this.dc = null;
                this.lp = langpack;

            }
            else
            {
                //Set Wizard mode
                Message.MsgSource((byte)SOURCE_TYPE.WIZARD);

                this.wiz.OnWizardMessage += new Wizard.OnWizardMessageHandler(wiz_OnWizardMessage);
                this.wiz.OnCancelRequest += new Wizard.OnCancelRequestHandler(wiz_OnCancelRequest);
                this.wiz.SetDeviceModel(device_model);

                this.wiz.InitWizard(ori_device_config, langpack, 0);
                this.dc = null;
                this.lp = langpack;

            }
        }

        /// <summary>
        /// A channel whose captured peak is at or below this level is treated as having received no
        /// signal.
        /// </summary>
        static readonly float LOW_SIGNAL_THRESHOLD = -100.0f;

        /// <summary>
        /// Cancel closes the dialog with a false result, leaving dc null.
        /// </summary>
        void wiz_OnCancelRequest(object sender, EventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }


        //Normal mode wizard 
        float[] max_rms_value = new float[6]; //history of captured maximum values
        /// <summary>
        /// Added to CLIP_THRESHOLD to set the target peak: zero-reference keeps peaks under -7,
        /// musical mode under -1.
        /// </summary>
        const float ZERO_REFERENCE_MODE_DELTA = 0.0f;
        const float MUSICAL_MODE_DELTA = 6.0f;
        float delta = ZERO_REFERENCE_MODE_DELTA;

        /// <summary>
        /// Sum, then average, of the signal-presence flag across one curve capture.
        /// </summary>
        double avg_signal_presence;
        /// <summary>
        /// Dispatches by wizard page in e.Index and acts only when the wizard is really on that
        /// page; each handled step echoes the same page and message id back so the control can
        /// advance.
        /// </summary>
        void wiz_OnWizardMessage(object sender, WizardCtrl.WizardEventArgs e)
        {
            switch (e.Index)
            {
                //RUN Analysis Page
                case 1:
                    {
                        if (this.wiz.CurrentPage == 1)
                        {
                            // Takes bits 7-6 of ExternalAmplifiers as a 0..3 value; e.g. 0xC5
                            // gives 3.
                            byte ext_amp_enabled = (byte)((this.wiz.devconf.ExternalAmplifiers & 0xC0) >> 6);
                            Message.MsgAnalysisSetup((byte[])e.Data, ext_amp_enabled);
                        }
                    }
                    break;
                //Sensitivity control
                case 2:
                    {
                        if (this.wiz.CurrentPage == 2)
                        {
                            switch (e.MsgId)
                            {
                                //begin
                                case 0:
                                    {
                                        // All six inputs are set to the lowest step before
                                        // measuring, so captured peaks correspond to 0 dB gain.
                                        Message.MsgSensitivity(0, WndSensitivity.MIN_SENSITIVITY);
                                        Message.MsgSensitivity(1, WndSensitivity.MIN_SENSITIVITY);
                                        Message.MsgSensitivity(2, WndSensitivity.MIN_SENSITIVITY);
                                        Message.MsgSensitivity(3, WndSensitivity.MIN_SENSITIVITY);
                                        Message.MsgSensitivity(4, WndSensitivity.MIN_SENSITIVITY);
                                        Message.MsgSensitivity(5, WndSensitivity.MIN_SENSITIVITY);
                                        this.wiz.SendMessageToWizard(2, 0, null);
                                        // MinValue makes the first captured sample always become
                                        // the maximum.
                                        max_rms_value[0] = float.MinValue;
                                        max_rms_value[1] = float.MinValue;
                                        max_rms_value[2] = float.MinValue;
                                        max_rms_value[3] = float.MinValue;
                                        max_rms_value[4] = float.MinValue;
                                        max_rms_value[5] = float.MinValue;
                                    }
                                    break;
                                //zero reference selection
                                case 1:
                                    {
                                        // Data carries true for zero-reference mode and false for
                                        // musical mode.
                                        if ((bool)e.Data)  //Zero reference
                                            this.delta = ZERO_REFERENCE_MODE_DELTA;
                                        else
                                            this.delta = MUSICAL_MODE_DELTA;
                                        this.wiz.SendMessageToWizard(2, 1, null);
                                    }
                                    break;
                                //log
                                case 2:
                                    {
                                        // The sample counter is only used in the log output.
                                        int count = (int)e.Data;

                                        float[] in_rms;
                                        // Each log message takes one reading and keeps the
                                        // per-input maximum.
                                        Message.GetInputClip(out in_rms);
                                        if (max_rms_value[0] < in_rms[0]) max_rms_value[0] = in_rms[0];
                                        if (max_rms_value[1] < in_rms[1]) max_rms_value[1] = in_rms[1];
                                        if (max_rms_value[2] < in_rms[2]) max_rms_value[2] = in_rms[2];
                                        if (max_rms_value[3] < in_rms[3]) max_rms_value[3] = in_rms[3];
                                        if (max_rms_value[4] < in_rms[4]) max_rms_value[4] = in_rms[4];
                                        if (max_rms_value[5] < in_rms[5]) max_rms_value[5] = in_rms[5];

                                        Console.WriteLine(count.ToString() + ") " + in_rms[0].ToString() + ", " + in_rms[1].ToString() + ", " + in_rms[2].ToString() +
                                    ", " + in_rms[3].ToString() + ", " + in_rms[4].ToString() + ", " + in_rms[5].ToString());
                                        this.wiz.SendMessageToWizard(2, 2, null);
                                    }
                                    break;
                                //end
                                case 16:
                                    {
                                        int max_iter = (int)e.Data;
                                        // Per-input result sent to the wizard: 0 when a step was
                                        // found, 1 when the input is already too loud at the
                                        // lowest step, -1 when no signal was seen.
                                        sbyte[] topography = new sbyte[6];

                                        Console.WriteLine("MAX (dB) = " + max_rms_value[0].ToString() + ", " + max_rms_value[1].ToString() + ", " + max_rms_value[2].ToString() +
                                    ", " + max_rms_value[3].ToString() + ", " + max_rms_value[4].ToString() + ", " + max_rms_value[5].ToString());

                                        // Calculate sensitivity. Check from maximum sensitivity step and compare its dB value with
                                        // the maximum value && check if the maximum value is low
                                        for (int i = 0; i < DeviceConfiguration.NUM_INPUTS; i++)
                                        {
                                            // Inputs with signal get the largest step whose gain
                                            // keeps peak plus gain below CLIP_THRESHOLD + delta.
                                            if (max_rms_value[i] > (LOW_SIGNAL_THRESHOLD)) //if the channel captured some sound
                                            {
                                                int index;
                                                // Finds the first step whose gain reaches the
                                                // headroom; e.g. zero-reference with peak -20 gives
                                                // headroom 13, first reached at index 17, so step 16
                                                // (12 dB) is chosen.
                                                for (index = 0; index < WndSensitivity.SENSITIVITY_TO_DB.Length;index++ )
                                                {
                                                    if (WndSensitivity.SENSITIVITY_TO_DB[index] >= WndSensitivity.CLIP_THRESHOLD + delta - max_rms_value[i])
                                                        break;
                                                }

                                                // index equal to Length means no step reached the
                                                // headroom, e.g. peak -50 needs 43 dB, so the top
                                                // step 47 (35 dB) is taken.
                                                if (index > 0 && index <= WndSensitivity.SENSITIVITY_TO_DB.Length)
                                                {
                                                    Console.WriteLine("CH" + i.ToString() + " (dB) = " + WndSensitivity.SENSITIVITY_TO_DB[index - 1].ToString());
                                                    this.wiz.devconf.Sensitivity[i] = (byte)(index - 1);
                                                    topography[i] = 0;
                                                }
                                                else if (index == 0)
                                                {
                                                    // index 0 means even 0 dB reaches the headroom, e.g.
                                                    // a peak of -3 in zero-reference mode, so the input
                                                    // stays at the minimum.
                                                    this.wiz.devconf.Sensitivity[i] = WndSensitivity.MIN_SENSITIVITY;
                                                    topography[i] = 1;
                                                }
                                            }
                                            else //no signal was captured
                                            {
                                                // A silent input is set to maximum sensitivity.
                                                this.wiz.devconf.Sensitivity[i] = WndSensitivity.MAX_SENSITIVITY;
                                                topography[i] = -1;
                                            }
                                        }
                                        this.wiz.SendMessageToWizard(2, 16, topography);
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                //Music detection reflex
                case 3:
                    {
                        if (this.wiz.CurrentPage == 3)
                        {
                            switch (e.MsgId)
                            {
                                // Routes the first of the curves to the meter; each later curve is
                                // routed after the previous one is compensated.
                                case 0:  //start capturing of 8 response curves
                                    {
                                        Message.MsgDeeqCurveRouter(1);
                                        this.wiz.SendMessageToWizard(3, 0, null);
                                    }
                                    break;
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    {
                                        // The message id 1..8 is the curve number being captured.
                                        byte fr = (byte)e.MsgId;
                                        byte avg_flag = 0;
                                        sbyte[] avg_input_messages = new sbyte[61];

                                        // Data 0 starts a capture: the first reading seeds the
                                        // sums instead of adding to them.
                                        if ((int)e.Data == 0)  //initializing
                                        {
                                            Message.GetDeeqCurveMeter(out avg_flag, out avg_input_messages);
                                            avg_signal_presence = avg_flag;

                                            for (int i = 0; i < 61; i++)
                                            {
                                                avg_meters[i] = avg_input_messages[i];
                                            }

                                            // A presence flag below 30 is reported back as the
                                            // negated curve number, otherwise as the positive one.
                                            if (avg_flag < 30)
                                            {

                                                this.wiz.SendMessageToWizard(3, -fr, 0);
                                            }
                                            else
                                            {
                                                this.wiz.SendMessageToWizard(3, fr, 0);
                                            }
                                        }
                                        else if ((int)e.Data == 153)  //capturing
                                        {
                                            Message.GetDeeqCurveMeter(out avg_flag, out avg_input_messages);
                                            avg_signal_presence += avg_flag;

                                            for (int i = 0; i < 61; i++)
                                            {
                                                avg_meters[i] += avg_input_messages[i];
                                            }


                                            this.wiz.SendMessageToWizard(3, fr, 153);
                                        }
                                        else if (((int)e.Data & 0x0F) == 1)  //captured
                                        {
                                            // Divides the sums into averages; the seeding reading
                                            // and each accumulated reading are all in the sum.
                                            double num_avg = ((int)e.Data & 0xF0) >> 4;  //the number of messages collected to get the averages

                                            avg_signal_presence /= num_avg;
                                            for (int i = 0; i < 61; i++)
                                            {
                                                avg_meters[i] /= num_avg;
                                            }

                                            // Curves are numbered from 1 in messages but stored
                                            // from 0 in FrontDeeq.
                                            this.CompensateDeeqCurve(fr - 1, avg_meters);
                                            this.wiz.SendMessageToWizard(3, fr, 1); //Disable waiting indicator (if any) in front end of Music Reflex page

                                            // Routes the next curve only while more remain, so the
                                            // last curve triggers no routing.
                                            if (fr < DeviceConfiguration.NUM_DEEQ_CURVES)
                                                Message.MsgDeeqCurveRouter((byte)(fr + 1));
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                //finalize
                case 7:
                    {
                        // Finishing hands the wizard's configuration to dc and closes with a true
                        // result.
                        if (this.wiz.CurrentPage == 7)
                        {
                            this.dc = this.wiz.devconf;
                            DialogResult = true;
                            this.Close();
                        }

                    }
                    break;
            }

        }

        /// <summary>
        /// Handler for customization 1, which only handles the finish on page 4.
        /// </summary>
        void wiz_OnWizardADSMessage(object sender, WizardCtrl.WizardEventArgs e)
        {
            switch (e.Index)
            {
                //finalize
                case 4:
                    {
                        if (this.wiz.CurrentPage == 4)
                        {
                            this.dc = this.wiz.devconf;
                            DialogResult = true;
                            this.Close();
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// Turns one averaged 61-bin curve into an inverse equalizer stored in FrontDeeq[fr];
        /// returns 0 when the fit met its tolerance and 1 otherwise, including when fitting threw.
        /// </summary>
        int CompensateDeeqCurve(int fr, double[] meter)
        {
            int i, reject;
            double avg;
            double[] meter_analysis = new double[61];
            // Eight slots: 0 low shelf, 1 high shelf, 2 to 7 peaks.
            DeeqFilter[] deeq_filters = new DeeqFilter[8];  //initialize the filter synthesis class
            double[] deeq_response = new double[61];

            float v;

            for (i = 0; i < 8; i++)
            {
                // Every slot is pre-filled so unfitted slots still hold a filter object when
                // parameters are read below.
                deeq_filters[i] = new DeeqPeak(0);
            }

            //Normalize to 0 db average and flip for inverse compensation
            avg = 0.0;
            for (i = 0; i < 61; i++)
            {
                avg += meter[i];
            }
            // Mean over the 61 bins; subtracting it and negating gives the correction, e.g. a bin
            // 3 above the mean becomes -3.
            avg = avg / 61;
            for (i = 0; i < 61; i++)
            {
                meter_analysis[i] = -(meter[i] - avg);
            }


            // 48 kHz sample rate and a 3.0 residual tolerance drive the fit; deeq_filters and
            // deeq_response are filled by it.
            reject = InterpolationAlgorithm(48000.0, meter_analysis, 3.0, ref deeq_filters, ref deeq_response);

            for (i = 0; i < 61; i++)
            {
                // Analysis keeps the inverted target curve and Synthesis the sum of the fitted
                // filter responses.
                wiz.devconf.FrontDeeq[fr].Analysis[i] = meter_analysis[i];
                wiz.devconf.FrontDeeq[fr].Synthesis[i] = deeq_response[i];
            }

            //from the synthetized filters estimate an equivalent transfer function
            //filter[0] Low Shelf filter in ADSP units
            wiz.devconf.FrontDeeq[fr].Filters[0].Type = (int)DEEQ.DEEQ_T.LS; //Set Type


            // Parameters are read as index 0 centre frequency, 1 gain, 2 bandwidth; if the low
            // shelf was not fitted these come from the placeholder filter.
            v = deeq_filters[0].GetFilterParameters()[0];  //FC
            wiz.devconf.FrontDeeq[fr].Filters[0].P1 = Utils.Float2UInt_32(1, 31, v);
            v = deeq_filters[0].GetFilterParameters()[1];  //GAIN
            wiz.devconf.FrontDeeq[fr].Filters[0].P2 = Utils.Float2UInt_32(1, 31, v);
            v = deeq_filters[0].GetFilterParameters()[2];  //BW
            wiz.devconf.FrontDeeq[fr].Filters[0].P3 = Utils.Float2UInt_32(3, 29, v);

            //filter[1] High Shelf filter in ADSP units
            wiz.devconf.FrontDeeq[fr].Filters[1].Type = (int)DEEQ.DEEQ_T.HS; //Set Type
            // Same layout as the low shelf; again the placeholder supplies values if no high shelf
            // was fitted.
            v = deeq_filters[1].GetFilterParameters()[0];  //FC
            wiz.devconf.FrontDeeq[fr].Filters[1].P1 = Utils.Float2UInt_32(1, 31, v);
            v = deeq_filters[1].GetFilterParameters()[1];  //GAIN
            wiz.devconf.FrontDeeq[fr].Filters[1].P2 = Utils.Float2UInt_32(1, 31, v);
            v = deeq_filters[1].GetFilterParameters()[2];  //BW
            wiz.devconf.FrontDeeq[fr].Filters[1].P3 = Utils.Float2UInt_32(3, 29, v);

            // next range filters
            for (i = 2; i < 8; i++)
            {
                // Peak slots are written only when their filter reports parameters; otherwise the
                // slot's earlier settings stay unchanged.
                if (deeq_filters[i].GetFilterParameters() != null)
                {
                    wiz.devconf.FrontDeeq[fr].Filters[i].Type = (int)DEEQ.DEEQ_T.BP; //Set Type
                    v = deeq_filters[i].GetFilterParameters()[0];  //FC
                    wiz.devconf.FrontDeeq[fr].Filters[i].P1 = Utils.Float2UInt_32(1, 31, v);
                    v = deeq_filters[i].GetFilterParameters()[1];  //GAIN
                    wiz.devconf.FrontDeeq[fr].Filters[i].P2 = Utils.Float2UInt_32(1, 31, v);
                    v = deeq_filters[i].GetFilterParameters()[2];  //BW
                    wiz.devconf.FrontDeeq[fr].Filters[i].P3 = Utils.Float2UInt_32(3, 29, v);
                }
            }

            if (reject == 0)
                return 0;
            else
                return 1;
        }


        /// <summary>
        /// Fits the target y greedily: a low shelf at bin 8, a high shelf at the last bin, then up
        /// to six peaks on the remaining error. Returns 0 when the error drops within eps, 1 when
        /// all peaks are used first, -1 on any exception.
        /// </summary>
        int InterpolationAlgorithm(double Fs, double[] y, double eps,
                              ref DeeqFilter[] deeq_filters, ref double[] yint)
        {
            // Upper limit for the low shelf's relative bandwidth.
            double BW_FAComp = 8.0;
            bool DynFilterBW = true;
            bool full_synthesis = true; //Is the filter inverse equalizer?


            try
            {
                // Number of curve points, 61 for the meter curves.
                int i = y.Length;	        //number of curve points
                double[] yi = new double[i]; //synthesized response
                double[] ytemp = new double[i];	//temporal signal	
                double[] filter = new double[i];	//filter transfer function

                // ytemp holds the residual between target and synthesis; before any fit it equals
                // the target.
                y.CopyTo(ytemp, 0);

                double H1, G1, G2;
                int index1, index2;


                // Lower bound of the peak search; bins below 8 are never fitted. It moves to the
                // low shelf's centre if that shelf is fitted.
                int k = 8;// Actually the peak filter starts in channel 9 (index 8)
                // Last bin, used as the high shelf corner and as the upper bound of the peak
                // search.
                int kmin = i - 1;
                double Ymax;

                //Fit Low Shelf Filter
                if (y[8] > 12.0)
                {
                    // Shelf gain is clamped to ±12, e.g. a target of 15 becomes 12.
                    H1 = 12.0;
                }
                else
                    if (y[8] < -12.0)
                    {
                        H1 = -12.0;
                    }
                    else
                        H1 = y[8];


                // A gain of zero skips the shelf, leaving slot 0 as the placeholder.
                if (H1 > Double.Epsilon || H1 < -Double.Epsilon)  //fit only if H1 is above the machine epsilon
                {
                    DeeqPeak f1 = new DeeqPeak(1);
                    double f1c = DESettings.Fc[8];


                    //Find where the maximum is: the shelf's corner bin, as kmin is for the high shelf
                    index1 = 8;
                    index2 = i - 1;
                    int kpeak = 8;

                    if (index1 <= kpeak && kpeak <= index2)
                    {
                        // Widens index1 and index2 to the -3 dB points around bin 8, bounded by
                        // bins 8 and the last bin.
                        SignalProcessing.Find_3dB(y, kpeak, 8, i - 1, ref index1, ref index2); //find the -3dB point associates with the maxima
                    }

                    // Fc_log values are raised as powers of ten to give the band edges used for
                    // the bandwidth.
                    G1 = Math.Pow(10.0, DESettings.Fc_log[index1]);			//low frequency -3dB
                    G2 = Math.Pow(10.0, DESettings.Fc_log[index2]);			//high frequency -3dB
                    // Midpoint of the shelf band; e.g. edges 8 and 20 give 14, where the peak
                    // search later starts.
                    k = (index1 + index2) / 2;  //k: point where the maxima is located

                    //BW_FAComp: Define the filter BW distance with respect to the Fc
                    double BW1 = (G2 - G1) / f1c;

                    if (BW1 >= BW_FAComp)
                        BW1 = BW_FAComp;


                    if (full_synthesis)
                    {
                        f1.FilterSynthesis(Fs, f1c, BW1, H1);	//compute the filter parameters
                    }
                    filter = f1.EvaluateTransferFunction(DESettings.Fc_log);
                    deeq_filters[0] = f1;

                    // Adds the shelf to the running synthesis yi and recomputes the residual from
                    // y and yi.
                    SignalProcessing.Add(yi, filter);
                    SignalProcessing.Subtract(y, yi, ytemp);
                }

                /*******************************************/
                //Fit High Shelf Filter

                if (y[kmin] > 12.0)
                {
                    H1 = 12.0;
                }
                else
                    if (y[kmin] < -12.0)
                    {
                        H1 = -12.0;
                    }
                    else
                        H1 = y[kmin];

                if (H1 > Double.Epsilon || H1 < -Double.Epsilon)  //fit only if H1 is above the machine epsilon
                {
                    DeeqPeak f2 = new DeeqPeak(2);
                    double f2c = DESettings.Fc[kmin];

                    //Find where the maximum is
                    index1 = 8;
                    index2 = i - 1;

                    if (index1 <= kmin && kmin <= index2)
                    {
                        SignalProcessing.Find_3dB(y, kmin, 8, i - 1, ref index1, ref index2); //find the -3dB point associates with the maxima
                    }

                    G1 = Math.Pow(10.0, DESettings.Fc_log[index1]);			//low frequency -3dB
                    G2 = Math.Pow(10.0, DESettings.Fc_log[index2]);			//high frequency -3dB

                    // The high shelf's bandwidth is doubled and not capped.
                    double BW2 = (G2 - G1) * 2.0 / f2c;

                    if (full_synthesis)
                    {
                        f2.FilterSynthesis(Fs, f2c, BW2, H1);	//compute the filter parameters
                    }

                    filter = f2.EvaluateTransferFunction(DESettings.Fc_log);
                    deeq_filters[1] = f2;

                    SignalProcessing.Add(yi, filter);
                    SignalProcessing.Subtract(y, yi, ytemp);
                }

                /********************************************************************/
                //Fit 6 peak filters over remaining error
                bool hit_stop = false;
                // Peaks start at slot 2, after the two shelves.
                int j = 2;


                if (DynFilterBW)
                {
                    while (j < 8 && !hit_stop)
                    {

                        //Find the error peak amongst all channels
                        index1 = k;
                        index2 = kmin;
                        // Finds the error region between k and kmin; Ymax is its summed surface,
                        // used below to start the gain search.
                        Ymax = SignalProcessing.FindMaxSurface(ytemp, 0.0, ref index1, ref index2); //this index the position of the spectral maxima

                        // group all points above 3db around the error peak
                        H1 = 0.0;//magnitude of error peak, dB
                        int index3 = -1;
                        // H1 receives the largest absolute error and index3 its bin within that
                        // region.
                        SignalProcessing.AbsMax(ytemp, index1, index2, ref H1, ref index3);  // find the maxima location in index3

                        //find the spectral range of the peak
                        int jl = index1;
                        int jr = index2;

                        if (jl <= index3 && index3 <= jr)
                        {
                            SignalProcessing.Find_3dB(ytemp, index3, index1, index2, ref jl, ref jr); //find the -3dB point associates with the maxima
                        }

                        G1 = DESettings.Fc[jl];	//low frequency -3dB
                        G2 = DESettings.Fc[jr];	//high frequency -3dB

                        // Centre is the arithmetic midpoint of the band edges; e.g. 1000 and 2000
                        // Hz give f0 1500 and bandwidth 1000·√2/1500 ≈ 0.94.
                        double f0 = (DESettings.Fc[jl] + DESettings.Fc[jr]) / 2.0;	//f0: peak frequency
                        // Instead of -3 dB scale it is better to go 1.5 dB each side which is just half the first 3 dB measured from the original peak
                        double bandwidth = (G2 - G1) * Math.Sqrt(2.0) / f0;		//BW: Bandwidth

                        //Search for a peak that minimizes the residual error
                        DeeqPeak f = new DeeqPeak(0);
                        // Searches 10 gains from the region's average error, Ymax over its bin
                        // count, up to the peak error H1, keeping the one with least residual.
                        TestFilter(Fs, ref f, f0, bandwidth, DESettings.Fc_log, yi, y, Ymax / (index2 - index1 + 1), H1, 10);



                        filter = f.EvaluateTransferFunction(DESettings.Fc_log);
                        deeq_filters[j] = f;

                        SignalProcessing.Add(yi, filter);
                        SignalProcessing.Subtract(y, yi, ytemp);
                        j++;


                        // Stops adding peaks once the residual is within eps.
                        if (SignalProcessing.IsZero(ytemp, eps))  //if close enough to zero stop
                            hit_stop = true;

                    }


                }//end of synthesis


                //copy remain data
                yi.CopyTo(yint, 0);

                // yint is written only on this path; after an exception it keeps its previous
                // contents.
                if (hit_stop == false)
                    return 1;
                else
                    return 0;

            }
            catch
            {
                // Any exception during fitting ends with -1.
                return -1;
            }

        }

        /// <summary>
        /// Grid search for a peak gain: G1 to G2 in steps values, choosing the gain whose response
        /// added to z leaves the smallest RMS error against y. The chosen gain is clamped to ±12
        /// and left set on filter; the grid index is returned.
        /// </summary>
        int TestFilter(double Fs, ref DeeqPeak filter, double f0, double BW, double[] x, double[] z, double[] y, double G1, double G2, int steps)
        {
            /*In this function we try to define the peak gain based on the mean square error criterion. First, we define a range of possible values
             * then we compute the error that gain fixes. We search for the gain value that provides the minimum error. Finally, this gain value 
             * is assigned to the current filter.
             */

            int i;
            int n = y.Length;
            double[] yinterp = new double[n];
            double[] response = new double[n];
            double[] ytemp = new double[n];

            double[] RMS = new double[steps];
            double jj, h;

            // Gain grid starts at G1; e.g. G1 2, G2 11, steps 10 gives jj 1 and gains 2..11.
            h = G1;

            if (steps > 1)
                jj = (G2 - G1) / ((double)steps - 1);
            else
                jj = 0.0;

            // calculate the error power using different gains in the range
            for (i = 0; i < steps; i++)
            {
                z.CopyTo(yinterp, 0);

                // Resynthesizes the same filter object each step; only the final call after the
                // search decides its settings.
                filter.FilterSynthesis(Fs, f0, BW, h);
                response = filter.EvaluateTransferFunction(x);

                SignalProcessing.Add(yinterp, response);
                SignalProcessing.Subtract(y, yinterp, ytemp);

                RMS[i] = SignalProcessing.RMS(ytemp, 0, n - 1);

                h = h + jj;
            }

            //Estimate which one had the minimum error power
            int index = 0;
            double Rms = RMS[0];
            // Strict comparison keeps the earliest gain when errors tie.
            for (i = 1; i < steps; i++)
                if (RMS[i] < Rms)
                {
                    Rms = RMS[i];
                    index = i;
                }


            // Rebuilds the chosen gain from the grid rather than keeping it from the loop.
            h = G1 + (double)index * jj;

            if (h > 12.0)
            {
                h = 12.0;
            }
            else
                if (h < -12.0)
                {
                    h = -12.0;
                }

            //set the transfer function for the parametric filter
            filter.FilterSynthesis(Fs, f0, BW, h);

            return index;

        }

    }

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Treats any other process with the same name as a running instance, shows a message and
        /// shuts the application down.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            System.Diagnostics.Process current_process = System.Diagnostics.Process.GetCurrentProcess();
            //Check if already running on this computer
            if (System.Diagnostics.Process.GetProcessesByName(current_process.ProcessName).Length > 1)
            {
                MessageBox.Show("Application running");
                App.Current.Shutdown();
            }
        }
    }
}
