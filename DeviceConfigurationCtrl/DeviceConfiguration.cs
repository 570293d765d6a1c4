using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DeviceConfigurationCtrl
{
    /// <summary>
    /// The whole amplifier setup: channel map, two memories (A = 0, B = 1) of levels,
    /// crossovers, delays, equalizers and reference seat for nine outputs, and the device-wide
    /// settings. File > Save/Load write it with BinaryFormatter.
    /// </summary>
    [Serializable]
    public class DeviceConfiguration
    {
        public const int NUM_PRESETS = 2;
        public const int NUM_OUTPUTS = DeviceIO.NUM_OUTPUTS;
        public const int NUM_INPUTS = DeviceIO.NUM_INPUTS;
        public const int NUM_HARDWARE_PRESETS = 7;
        public const int NUM_DEEQ_CURVES = 8;
        public const int NUM_SOURCES = 3;
        /// <summary>The standard working mode, in which band neighbours follow each other.</summary>
        public const int WORKING_MODE_MULTI_STACKED = 0;

        public DeviceIO DeviceIO;
        public byte DeviceModel;
        public int[] SoftwareVersion;

        // Current memory (0 A, 1 B), output being edited and source (0 master, 1 optical, 2 aux).
        public byte Preset;
        public byte Channel;
        public byte Source;
        // 0 standard, 1 expert.
        public byte WorkingMode;

        // Per memory [preset] and per memory and output [preset, channel].
        public byte[] DelayReferencePosition;
        public float[,] Level;
        public XOSettings[,] ChannelXo;
        public DLSettings[,] ChannelDl;
        public EQSettings[,] ChannelEq;

        // Per output.
        public byte[] Mute;
        public byte[] Solo;
        public byte[] EqBypass;

        // Per input: sensitivity step 0..47.
        public byte[] Sensitivity;
        // Bits 6-7: the subwoofer source, 0 fronts, 1 rear, 2 rear and fronts.
        public byte ExternalAmplifiers;

        public float MasterVolume;
        public float SubwooferVolume;
        public byte EncoderPosition;
        public byte BassBoostStatus;
        public BBSettings ChannelBb;
        public byte FlattenerStatus;
        public DESettings[] FrontDeeq;
        public HardwarePreset[] HardwarePresets;

        // Misc settings, sent in this order followed by preferential_presets.
        public byte rem_in_enable;
        public byte spk_in_enable;
        public byte sig_in_enable;
        public byte opt_in_enable;
        public byte opt_in_drive_aux;
        public byte rem_out_time;
        public byte mute_time;
        public byte wake_time;
        public byte sleep_time;
        public byte master_priority;
        // Per source: memory (0/1) to switch to, any other value none.
        public byte[] preferential_presets;

        // Power protection (service settings).
        public byte curr_control_enable;
        public int curr_average_time;
        public int curr_current_threshold;
        public byte volt_control_enable;
        public int volt_average_time;
        public int volt_current_threshold;
        public int volt_voltage_threshold;

        public DeviceConfiguration()
        {
            DeviceIO = new DeviceIO();
            // A new configuration carries the running program's Major.Minor, as File > Load
            // stamps it; {0, 0} where there is no entry assembly.
            SoftwareVersion = new int[2];
            System.Reflection.Assembly entry = System.Reflection.Assembly.GetEntryAssembly();
            if (entry != null)
            {
                SoftwareVersion[0] = entry.GetName().Version.Major;
                SoftwareVersion[1] = entry.GetName().Version.Minor;
            }

            DelayReferencePosition = new byte[NUM_PRESETS];
            Level = new float[NUM_PRESETS, NUM_OUTPUTS];
            ChannelXo = new XOSettings[NUM_PRESETS, NUM_OUTPUTS];
            ChannelDl = new DLSettings[NUM_PRESETS, NUM_OUTPUTS];
            ChannelEq = new EQSettings[NUM_PRESETS, NUM_OUTPUTS];
            for (int p = 0; p < NUM_PRESETS; p++)
            {
                for (int c = 0; c < NUM_OUTPUTS; c++)
                {
                    Level[p, c] = 1.0f;
                    ChannelXo[p, c] = new XOSettings();
                    ChannelDl[p, c] = new DLSettings();
                    ChannelEq[p, c] = new EQSettings();
                }
            }

            Mute = new byte[NUM_OUTPUTS];
            Solo = new byte[NUM_OUTPUTS];
            EqBypass = new byte[NUM_OUTPUTS];
            Sensitivity = new byte[NUM_INPUTS];

            ChannelBb = new BBSettings();
            FrontDeeq = new DESettings[NUM_DEEQ_CURVES];
            for (int i = 0; i < NUM_DEEQ_CURVES; i++)
                FrontDeeq[i] = new DESettings();
            HardwarePresets = new HardwarePreset[NUM_HARDWARE_PRESETS];
            for (int i = 0; i < NUM_HARDWARE_PRESETS; i++)
                HardwarePresets[i] = new HardwarePreset();

            preferential_presets = new byte[NUM_SOURCES] { 0xFF, 0xFF, 0xFF };

            // Where a value of 0 is not in the list a window shows, the first entry of that list:
            // Options' mute delay, and the factory window's average times and thresholds.
            // Options shows curr_current_threshold on another scale (32 x A); its limiter starts
            // off. The volumes start where a read puts a value out of range.
            mute_time = 3;
            curr_average_time = 100;
            curr_current_threshold = 5;
            volt_average_time = 100;
            volt_current_threshold = 5;
            volt_voltage_threshold = 7;
            MasterVolume = 0.001f;
            SubwooferVolume = 1;
        }

        /// <summary>
        /// A deep copy: the copy shares no object with the original.
        /// </summary>
        public static DeviceConfiguration CreateCopyFrom(DeviceConfiguration config)
        {
            return DeepCopy(config);
        }

        /// <summary>
        /// Value equality over every field but Channel (the output being edited, not a setting),
        /// so that an edited configuration differs from the baseline it was copied from.
        /// </summary>
        public override bool Equals(object obj)
        {
            DeviceConfiguration other = obj as DeviceConfiguration;
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            byte[] a = SerializeSettings();
            byte[] b = other.SerializeSettings();
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (byte b in SerializeSettings())
                hash = unchecked(hash * 31 + b);
            return hash;
        }

        /// <summary>
        /// Copies every per-memory record (levels, crossovers, delays, equalizers, reference
        /// seat) of memory fromPreset into memory toPreset, as deep copies.
        /// </summary>
        public void CopyMemory(int fromPreset, int toPreset)
        {
            CopyMemoryFromFile(fromPreset, toPreset, this);
        }

        /// <summary>
        /// Copies every per-memory record of memory fromPresetInFile of fileConfig into memory
        /// toPreset of this configuration, as deep copies.
        /// </summary>
        public void CopyMemoryFromFile(int fromPresetInFile, int toPreset, DeviceConfiguration fileConfig)
        {
            DelayReferencePosition[toPreset] = fileConfig.DelayReferencePosition[fromPresetInFile];
            for (int c = 0; c < NUM_OUTPUTS; c++)
            {
                Level[toPreset, c] = fileConfig.Level[fromPresetInFile, c];
                ChannelXo[toPreset, c] = DeepCopy(fileConfig.ChannelXo[fromPresetInFile, c]);
                ChannelDl[toPreset, c] = DeepCopy(fileConfig.ChannelDl[fromPresetInFile, c]);
                ChannelEq[toPreset, c] = DeepCopy(fileConfig.ChannelEq[fromPresetInFile, c]);
            }
        }

        /// <summary>
        /// True when fileConfig has the same output and input topology, so that its memories
        /// can be loaded into this configuration.
        /// </summary>
        public bool VerifyDeviceConfigurationCompatibility(DeviceConfiguration fileConfig)
        {
            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                OutChannelConfig a = DeviceIO.OutChannels[i];
                OutChannelConfig b = fileConfig.DeviceIO.OutChannels[i];
                if (a.Enabled != b.Enabled || a.ChannelType != b.ChannelType || a.LoudspeakerType != b.LoudspeakerType ||
                    a.ChannelIndex != b.ChannelIndex || a.Bridged != b.Bridged || a.CanBridge != b.CanBridge ||
                    a.Preout != b.Preout || a.SubOnly != b.SubOnly || a.External != b.External)
                    return false;
            }
            for (int i = 0; i < NUM_INPUTS; i++)
            {
                if (DeviceIO.InChannels[i].ChannelType != fileConfig.DeviceIO.InChannels[i].ChannelType ||
                    DeviceIO.InChannels[i].ChannelIndex != fileConfig.DeviceIO.InChannels[i].ChannelIndex)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the current memory: the crossovers take the reference settings given per
        /// output (filterType[c, 0..5] = FilterType, FilterModel, LpFr, LpSl, HpFr, HpSl; lpParams
        /// and hpParams the six low-pass and high-pass coefficients), phase normal, levels to
        /// unity, delays to zero and equalizers flat. Links and the reference seat are kept.
        /// </summary>
        public void ResetCurrentPreset(int[,] filterType, float[,] lpParams, float[,] hpParams)
        {
            int p = Preset;
            for (int c = 0; c < NUM_OUTPUTS; c++)
            {
                XOSettings xo = ChannelXo[p, c];
                xo.FilterType = filterType[c, 0];
                xo.FilterModel = filterType[c, 1];
                xo.LpFr = filterType[c, 2];
                xo.LpSl = filterType[c, 3];
                xo.HpFr = filterType[c, 4];
                xo.HpSl = filterType[c, 5];
                xo.InvertPhase = false;
                xo.LpParams = new uint[6];
                xo.HpParams = new uint[6];
                for (int k = 0; k < 6; k++)
                {
                    xo.LpParams[k] = CoefficientWord(k, lpParams[c, k]);
                    xo.HpParams[k] = CoefficientWord(k, hpParams[c, k]);
                }

                Level[p, c] = 1.0f;

                EQSettings eq = new EQSettings();
                eq.EQLinkLR = ChannelEq[p, c].EQLinkLR;
                ChannelEq[p, c] = eq;
            }
            ResetDelays(p);
        }

        /// <summary>
        /// Sets every delay of memory `preset` to zero.
        /// </summary>
        public void ResetDelays(int preset)
        {
            for (int c = 0; c < NUM_OUTPUTS; c++)
            {
                ChannelDl[preset, c].AbsoluteDelay = 0;
                ChannelDl[preset, c].RelativeDelay = 0;
                ChannelDl[preset, c].FineDelaySettings = 0;
                ChannelDl[preset, c].Delay = 0;
            }
        }

        /// <summary>
        /// The L/R twin of output ch: the other output whose role differs only in the left/right
        /// bits (0x08 and 0x10). -1 when the role has no side or no such output exists.
        /// </summary>
        public int Get_LR_ChannelIndex(int ch)
        {
            byte type = DeviceIO.OutChannels[ch].ChannelType;
            int side = type & 0x18;
            if (side != 0x08 && side != 0x10)
                return -1;
            byte twin = (byte)(type ^ 0x18);
            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                if (i != ch && DeviceIO.OutChannels[i].Enabled && DeviceIO.OutChannels[i].ChannelType == twin)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The band chain of the front on the side of output ch: the enabled front outputs of
        /// that side, ordered from the lowest band (woofer) up to the highest (tweeter). Empty
        /// when ch has no side. For a rear or subwoofer output of a side, the chain is that
        /// side's front chain and does not contain ch.
        /// </summary>
        public int[] Get_Front_ChannelsIndexes(int ch)
        {
            int side = DeviceIO.OutChannels[ch].ChannelType & 0x18;
            if (side != 0x08 && side != 0x10)
                return new int[0];
            int front = 0x20 | side;

            List<int> chain = new List<int>();
            for (int i = 0; i < NUM_OUTPUTS; i++)
            {
                OutChannelConfig oc = DeviceIO.OutChannels[i];
                if (oc.Enabled && (oc.ChannelType & 0xF8) == front)
                {
                    // Insert after every output of a lower or equal band, so equal bands keep
                    // their index order.
                    int pos = chain.Count;
                    while (pos > 0 && BandKey(DeviceIO.OutChannels[chain[pos - 1]].LoudspeakerType) > BandKey(oc.LoudspeakerType))
                        pos--;
                    chain.Insert(pos, i);
                }
            }
            return chain.ToArray();
        }

        /// <summary>
        /// Fills the output table for a model (1, 2 or 3) and an external amplifier mode (0 none,
        /// 1 AP1D, 2 AP4D, 3 AP4D and AP1D): which outputs exist, the row each is drawn on,
        /// bridgeable pairs, preout and sub-only outputs and the external amplifier of each.
        /// Roles, drivers and links are cleared.
        /// </summary>
        public void SetDeviceOutput(int model, int ext)
        {
            OutChannelConfig[] oc = DeviceIO.OutChannels;
            for (int i = 0; i < NUM_OUTPUTS; i++)
                oc[i] = new OutChannelConfig();

            // Outputs 0-3 are the internal pairs of every model.
            for (int i = 0; i < 4; i++)
                SetOutput(oc[i], i, (model == 2) ? 0 : ((i % 2 == 0) ? 1 : -1), false, false, 0);

            switch (model)
            {
                case 3:
                    // Nine internal outputs: four bridgeable pairs and the sub preout on row 8.
                    for (int i = 4; i < 8; i++)
                        SetOutput(oc[i], i, (i % 2 == 0) ? 1 : -1, false, false, 0);
                    SetOutput(oc[8], 8, 0, true, true, 0);
                    break;
                case 1:
                    if (ext == 2 || ext == 3)
                    {
                        // AP4D on rows 4-7 (two bridgeable pairs), the sub preout moves to row 8.
                        for (int i = 4; i < 8; i++)
                            SetOutput(oc[i], i, (i % 2 == 0) ? 1 : -1, false, false, 4);
                        SetOutput(oc[8], 8, 0, true, true, (ext == 3) ? 1 : 0);
                    }
                    else
                    {
                        // Five outputs: the sub preout is on row 4, driven by AP1D in mode 1.
                        SetOutput(oc[8], 4, 0, true, true, (ext == 1) ? 1 : 0);
                    }
                    break;
                case 2:
                    // The fifth output (row 4) is a sub-only power output.
                    SetOutput(oc[8], 4, 0, false, true, 0);
                    if (ext == 2)
                    {
                        // AP4D on rows 5-8, bridgeable as 5-6 and 7-8.
                        for (int i = 4; i < 8; i++)
                            SetOutput(oc[i], i + 1, (i % 2 == 0) ? 1 : -1, false, false, 4);
                    }
                    break;
            }
        }

        private static void SetOutput(OutChannelConfig oc, int row, int canBridge, bool preout, bool subOnly, int external)
        {
            oc.Enabled = true;
            oc.ChannelIndex = row;
            oc.CanBridge = canBridge;
            oc.Preout = preout;
            oc.SubOnly = subOnly;
            oc.External = external;
        }

        // Band order of a driver set: its lowest driver (woofer 1, mid 2, tweeter 4).
        private static int BandKey(byte loudspeakerType)
        {
            int drivers = loudspeakerType & 0x07;
            return drivers & -drivers;
        }

        // The same word formats the offline setup uses: coefficients 2 and 5 as integers, the
        // others in 1.31 fixed point.
        private static uint CoefficientWord(int k, float value)
        {
            if (k == 2 || k == 5)
                return BitConverter.ToUInt32(BitConverter.GetBytes((Int32)value), 0);
            return BitConverter.ToUInt32(BitConverter.GetBytes((Int32)(value * 2147483648.0f)), 0);
        }

        // This configuration serialized with Channel taken as 0.
        private byte[] SerializeSettings()
        {
            byte channel = Channel;
            Channel = 0;
            byte[] bytes = Serialize(this);
            Channel = channel;
            return bytes;
        }

        private static byte[] Serialize(object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, obj);
                return stream.ToArray();
            }
        }

        private static T DeepCopy<T>(T obj)
        {
            using (MemoryStream stream = new MemoryStream(Serialize(obj)))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
