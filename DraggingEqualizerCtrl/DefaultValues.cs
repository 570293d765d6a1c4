using System;

namespace DraggingEqualizerCtrl
{
    /// <summary>
    /// Defaults of the DrawingBoard dependency properties and limits of the fit. The types must
    /// match the properties' types (int or double), because the metadata boxes them as given.
    /// </summary>
    public static class DefaultValues
    {
        /// <summary>
        /// 301 points from log10(20 Hz) to log10(20 kHz): a step of 0.01, 100 points per decade.
        /// </summary>
        public const int SKETCH_SAMPLING_POINTS = 301;
        /// <summary>
        /// Low shelf, high shelf and 8 peaks: the 10 biquads of one channel (EQSettings).
        /// </summary>
        public const int BANK_FILTERS = 10;
        /// <summary>
        /// Both boundaries included: the 10 pinpoints the device stores per channel.
        /// </summary>
        public const int PINPOINTS = 10;

        public const double DEFAULT_XBAR_MIN_VALUE = 1.30103;
        public const double DEFAULT_XBAR_MAX_VALUE = 4.30103;
        public const double DEFAULT_YMIN_VALUE = -20.0;
        public const double DEFAULT_YMAX_VALUE = 20.0;
        public const double DEFAULT_YMINVIEW_VALUE = -15.0;
        public const double DEFAULT_YMAXVIEW_VALUE = 15.0;

        /// <summary>
        /// The fit stops adding peaks once every residual sample is within this many dB.
        /// </summary>
        public const double INTERPOLATION_THRESHOLD_DB = 0.5;

        /// <summary>
        /// Bandwidth steps of a pinpoint; one step is EqPinpoint.BANDWIDTH_STEP decades.
        /// </summary>
        public const byte DEFAULT_MIN_EQ_BANDWIDTH = 5;
        public const byte DEFAULT_MAX_EQ_BANDWIDTH = 50;
        public const byte DEFAULT_EQ_BANDWIDTH = 17;
    }
}
