using System;
using DeviceConfigurationCtrl;

namespace DraggingEqualizerCtrl
{
    /// <summary>
    /// DrawingBoard sets msgtype (0 drag or nudge step, 1 end of an edit) and retval (the fit
    /// result: 0 within the threshold, 1 filters ran out, -1 failed). DraggingEqualizer fills the
    /// rest before it hands the event on: the channel's biquads in device words, its pinpoints
    /// in ascending X with unused entries of type -1, and the bypass and L/R link states.
    /// </summary>
    public class SynthesisEventArgs : EventArgs
    {
        public int retval;
        public int msgtype;
        public BiquadParams[] Filters;
        public Pinpoint[] Pinpoints;
        public byte Bypass;
        public int EQLinkLR;
    }

    /// <summary>
    /// Event data that carries a single code string, stored as given; a null code is not rejected.
    /// </summary>
    public class HelpEventArgs : EventArgs
    {
        public String Code;
        public HelpEventArgs(String code)
        {
            this.Code = code;
        }
    }
}
