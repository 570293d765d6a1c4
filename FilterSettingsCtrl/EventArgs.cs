using System;

namespace FilterSettingsCtrl
{
    /// <summary>
    /// A crossover edit: the raw settings of the panel and the coefficients computed from them
    /// by ReferenceFilterSettings.CalculateParameters. MessageType is MSG_XO for a filter change
    /// and MSG_LR_LINK_XO when the L/R link box was clicked (Message.MSG_LR_LINK_XO, same value).
    /// LPFc/HPFc are indexes into FilterSettings.filter_frequencies.
    /// </summary>
    public class CrossoverEventArgs : EventArgs
    {
        public const int MSG_XO = 0;
        public const int MSG_LR_LINK_XO = 1;

        public int MessageType;
        public int FilterType;
        public int FilterModel;
        public int LPFc;
        public int LPSl;
        public int HPFc;
        public int HPSl;
        public bool InvertPhase;
        public int XOLinkLR;
        public float[] LpAbc;
        public float[] HpAbc;
    }

    /// <summary>
    /// One delay step: the sign of Delay is the direction; Type 1 is the fine delay of the
    /// selected channels, 0 the distance of the current channel.
    /// </summary>
    public class DelayEventArgs : EventArgs
    {
        public const int DISTANCE = 0;
        public const int FINE = 1;

        public int Delay;
        public int Type;

        public DelayEventArgs(int delay, int type)
        {
            this.Delay = delay;
            this.Type = type;
        }
    }

    /// <summary>
    /// Event data that carries a single help topic code, stored as given.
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
