using System;

namespace DeviceConfigurationCtrl
{
    /// <summary>
    /// Input role codes that take no part in the sensitivity setup.
    /// </summary>
    public static class InChannelIDs
    {
        public const byte DisabledChId = 0x00;
        public const byte BatteryChId = 0xF0;
        public const byte LinChId = 0xF1;
    }

    /// <summary>
    /// One of the six inputs: its role code and its 0-based column.
    /// </summary>
    [Serializable]
    public class InChannelConfig
    {
        public byte ChannelType;
        public int ChannelIndex;

        public InChannelConfig(int index)
        {
            ChannelType = InChannelIDs.DisabledChId;
            ChannelIndex = index;
        }
    }

    /// <summary>
    /// One of the nine outputs: role, drivers, the row it is drawn on, bridging, L/R twin and
    /// band neighbours. Index fields hold -1 for "none".
    /// </summary>
    [Serializable]
    public class OutChannelConfig
    {
        public bool Enabled;
        public byte ChannelType;
        public byte LoudspeakerType;
        public int ChannelIndex;
        public bool Bridged;
        // 1 lower member of a bridgeable pair, -1 upper member, 0 not bridgeable.
        public int CanBridge;
        public bool Preout;
        public bool SubOnly;
        // Number of the external amplifier driving the output (1 AP1D, 4 AP4D), 0 internal.
        public int External;
        public int LeftRightChannelIndex;
        public int LowerBandChannelIndex;
        public int HigherBandChannelIndex;

        public OutChannelConfig()
        {
            ChannelIndex = -1;
            LeftRightChannelIndex = -1;
            LowerBandChannelIndex = -1;
            HigherBandChannelIndex = -1;
        }
    }

    /// <summary>
    /// The channel map of the device: six inputs and nine outputs.
    /// </summary>
    [Serializable]
    public class DeviceIO
    {
        public const int NUM_INPUTS = 6;
        public const int NUM_OUTPUTS = 9;

        public InChannelConfig[] InChannels;
        public OutChannelConfig[] OutChannels;
        public bool AuxInputEnable;

        public DeviceIO()
        {
            InChannels = new InChannelConfig[NUM_INPUTS];
            for (int i = 0; i < NUM_INPUTS; i++)
                InChannels[i] = new InChannelConfig(i);
            OutChannels = new OutChannelConfig[NUM_OUTPUTS];
            for (int i = 0; i < NUM_OUTPUTS; i++)
                OutChannels[i] = new OutChannelConfig();
        }

        /// <summary>
        /// Returns the OutChannels index of the enabled output drawn on display row `row`
        /// (its ChannelIndex), or -1 when no output is drawn there.
        /// </summary>
        public int GetPhysicalIndex(int row)
        {
            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                if (OutChannels[i].Enabled && OutChannels[i].ChannelIndex == row)
                    return i;
            }
            return -1;
        }
    }
}
