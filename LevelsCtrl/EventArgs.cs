using System;

namespace LevelsCtrl
{
    /// <summary>
    /// The chosen memory (0 A, 1 B) or source (0 master, 1 optical, 2 aux).
    /// </summary>
    public class CheckEventArgs : EventArgs
    {
        public int Index;

        public CheckEventArgs(int index)
        {
            this.Index = index;
        }
    }

    /// <summary>
    /// A level change. Value is the linear gain the device takes for LEVEL (of output Channel,
    /// 0..8), MASTER_VOLUME and SUBWOOFER_VOLUME, and 0 or 1 for MUTE and SOLO of output Channel.
    /// </summary>
    public class LevelEventArgs : EventArgs
    {
        public const int LEVEL = 0;
        public const int MUTE = 1;
        public const int SOLO = 2;
        public const int MASTER_VOLUME = 3;
        public const int SUBWOOFER_VOLUME = 4;

        public int Type;
        public int Channel;
        public float Value;

        public LevelEventArgs(int type, int channel, float value)
        {
            this.Type = type;
            this.Channel = channel;
            this.Value = value;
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
