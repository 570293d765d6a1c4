// Stand-in for the USB link to the amplifier (see README, "Stand-ins"). There is no USB here.
// Without USBCOMMLIB_MODEL no device is attached, so the program works offline. USBCOMMLIB_MODEL=1|2|3
// makes one attached unit of that model in application mode, reporting the firmware version
// USBCOMMLIB_FIRMWARE (default 1.0). The unit keeps what the program writes: a write (byte 1 = 0x00)
// stores its packet under its command and selector bytes, and a request (byte 1 = 0xFF) answers
// the stored values in the layout the program's parser reads (zeros where nothing is stored, as a
// unit with no signal measures). It starts, and returns on a factory reset, in its power-on state.
// The run-bootloader packet (0x0C) switches to bootloader mode, and the bootloader calls raise the
// notifications the firmware update waits for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace USBCommLib
{
    public class USBDevice
    {
        private const byte CMD_RUN_BOOTLOADER = 0x0C;
        private const byte WRITE = 0x00;

        // Power-on outputs, as the program's offline configuration lays out the model: per output
        // the bytes of an 0xA4 write after the output number (ChannelIndex, ChannelType,
        // LoudspeakerType, CanBridge, Bridged, SubOnly, Preout, External, Enabled, higher band,
        // lower band, left/right twin), then the L/R link of its crossover and equalizer.
        private static readonly int[][] OUTPUTS_MODEL_3 = {
            new int[] { 0, 43, 68, 1, 0, 0, 0, 0, 1, -1, 2, 1, 1 },
            new int[] { 1, 51, 68, -1, 0, 0, 0, 0, 1, -1, 3, 0, 1 },
            new int[] { 2, 41, 66, 1, 0, 0, 0, 0, 1, 0, 4, 3, 1 },
            new int[] { 3, 49, 66, -1, 0, 0, 0, 0, 1, 1, 5, 2, 1 },
            new int[] { 4, 44, 65, 1, 0, 0, 0, 0, 1, 2, -1, 5, 1 },
            new int[] { 5, 52, 65, -1, 0, 0, 0, 0, 1, 3, -1, 4, 1 },
            new int[] { 6, 72, 21, 1, 0, 0, 0, 0, 1, -1, -1, 7, 1 },
            new int[] { 7, 80, 21, -1, 0, 0, 0, 0, 1, -1, -1, 6, 1 },
            new int[] { 8, 0, 0, 0, 0, 1, 1, 0, 1, -1, -1, -1, -1 }
        };
        // Models 1 and 2 alike, but model 2's subwoofer output (8) is no preout.
        private static readonly int[][] OUTPUTS_MODEL_1 = {
            new int[] { 0, 43, 36, 1, 0, 0, 0, 0, 1, -1, 2, 1, 1 },
            new int[] { 1, 51, 36, -1, 0, 0, 0, 0, 1, -1, 3, 0, 1 },
            new int[] { 2, 44, 33, 1, 0, 0, 0, 0, 1, 0, -1, 3, 1 },
            new int[] { 3, 52, 33, -1, 0, 0, 0, 0, 1, 1, -1, 2, 1 },
            new int[] { -1, 0, 0, 0, 0, 0, 0, 0, 0, -1, -1, -1, -1 },
            new int[] { -1, 0, 0, 0, 0, 0, 0, 0, 0, -1, -1, -1, -1 },
            new int[] { -1, 0, 0, 0, 0, 0, 0, 0, 0, -1, -1, -1, -1 },
            new int[] { -1, 0, 0, 0, 0, 0, 0, 0, 0, -1, -1, -1, -1 },
            new int[] { 4, 128, 8, 0, 0, 1, 1, 0, 1, -1, -1, -1, -1 }
        };
        private const int PREOUT = 6;
        private const int LINK = 12;

        // The unit's settings: each write's bytes after the direction byte, by command and selectors.
        private Dictionary<long, byte[]> registers = new Dictionary<long, byte[]>();
        private Version firmware;

        // The emulated unit is never plugged in or out and sends no messages: these two never fire.
#pragma warning disable 0067
        public event DeviceStatusEventHandler OnDeviceStatusChanged;
        public event EventHandler<MessageReceivedEventArgs> OnMessageReceived;
#pragma warning restore 0067
        public event EventHandler<NewNotificationEventArgs> OnNewNotification;

        public int PACKET_SIZE
        {
            get { return 64; }
        }

        public byte[] WR_PACKET { get; private set; }
        public byte[] RD_PACKET { get; private set; }

        public bool IsDeviceAttached { get; private set; }

        /// <summary>
        /// 0 = no device, 1 = application running, 2 = bootloader
        /// </summary>
        public int RunningMode { get; private set; }

        /// <summary>
        /// 1..3 (Defines.DeviceModel), 0 when no device is attached
        /// </summary>
        public int DEVICE_MODEL { get; private set; }

        public int DEVICE_REVISION { get; private set; }
        public int CUSTOMIZATION { get; private set; }
        public string FirmwareVersion { get; private set; }

        public USBDevice()
        {
            WR_PACKET = new byte[PACKET_SIZE];
            RD_PACKET = new byte[PACKET_SIZE];
            FirmwareVersion = String.Empty;
            string model = Environment.GetEnvironmentVariable("USBCOMMLIB_MODEL");
            if (model == "1" || model == "2" || model == "3")
            {
                DEVICE_MODEL = int.Parse(model);
                IsDeviceAttached = true;
                RunningMode = 1;
                firmware = new Version(Environment.GetEnvironmentVariable("USBCOMMLIB_FIRMWARE") ?? "1.0");
                FirmwareVersion = firmware.ToString(2);
                PowerOn();
            }
        }

        /// <summary>
        /// Sends WR_PACKET; 0 when sent, -1 when no device is attached
        /// </summary>
        public int WriteRequest(bool wait)
        {
            if (!IsDeviceAttached)
                return -1;
            if (WR_PACKET[0] == CMD_RUN_BOOTLOADER && RunningMode == 1)
            {
                RunningMode = 2;
                Notify(Defines.BL_Commands.CMD_BL_ERASEFLASH);
            }
            else if (WR_PACKET[1] == WRITE)
                Store(WR_PACKET);
            return 0;
        }

        /// <summary>
        /// Sends WR_PACKET and fills RD_PACKET with the reply; 0 on success
        /// </summary>
        public int ReadRequest(bool wait)
        {
            if (!IsDeviceAttached)
                return -1;
            byte command = WR_PACKET[0];
            byte[] stored;
            Array.Clear(RD_PACKET, 0, PACKET_SIZE);
            RD_PACKET[0] = command;
            switch (command)
            {
                case 0x7A:              // source and memory: selecting is setting
                case 0x7D:
                    Store(WR_PACKET);
                    break;
                case 0x84:              // source and memory as 0x7A and 0x7D set them
                case 0x85:
                    RD_PACKET[1] = Stored((byte)(command == 0x84 ? 0x7A : 0x7D))[0];
                    break;
                case 0x7E:              // one output's level in memories A and B, b0 first
                    for (int p = 0; p < 2; p++)
                    {
                        stored = Stored(0x7E, (byte)p, WR_PACKET[2]);
                        for (int k = 0; k < 4; k++)
                            RD_PACKET[2 + 4 * p + k] = stored[5 - k];
                    }
                    break;
                case 0x50:              // master and subwoofer volume, b0 first
                case 0x0D:
                    stored = Stored(command);
                    for (int k = 0; k < 4; k++)
                        RD_PACKET[1 + k] = stored[3 - k];
                    break;
                case 0xC2:              // the six input sensitivities
                    for (int i = 0; i < 6; i++)
                        RD_PACKET[1 + i] = Stored(0xC2, (byte)i)[1];
                    break;
                case 0x96:              // the reference seat of memories A and B
                    for (int p = 0; p < 2; p++)
                        RD_PACKET[1 + p] = Stored(0x96, (byte)p)[1];
                    break;
                case 0x39:              // firmware version
                    RD_PACKET[1] = (byte)firmware.Major;
                    RD_PACKET[2] = (byte)firmware.Minor;
                    break;
                case 0x87:              // DSP word write: status 0
                    Store(WR_PACKET);
                    break;
                case 0x88:              // DSP word read: status 0, the word last written there
                    Array.Copy(Stored(0x87, WR_PACKET[2], WR_PACKET[3], WR_PACKET[4], WR_PACKET[5]), 4, RD_PACKET, 2, 4);
                    break;
                case 0xD6:              // factory reset
                case 0xD9:              // hardware preset: none is ever stored, so the power-on state
                    PowerOn();
                    break;
                default:                // the stored packet under the request's selectors
                    Array.Copy(Stored(command, Selectors(WR_PACKET)), 0, RD_PACKET, 1, PACKET_SIZE - 2);
                    break;
            }
            return 0;
        }

        /// <summary>
        /// The selector bytes of a packet (after command and direction): memory, output, page, ...
        /// Bit 4 of the 0x73 output byte is the bypass flag, not a selector.
        /// </summary>
        private static byte[] Selectors(byte[] packet)
        {
            switch (packet[0])
            {
                case 0x76:
                    return new byte[] { packet[2], packet[3], packet[4] };
                case 0x73:
                    return new byte[] { packet[2], (byte)(packet[3] & 0x0F) };
                case 0x74:
                case 0x75:
                case 0x7E:
                case 0x86:
                    return new byte[] { packet[2], packet[3] };
                case 0x87:
                    return new byte[] { packet[2], packet[3], packet[4], packet[5] };
                case 0x78:
                case 0x79:
                case 0x96:
                case 0xA4:
                case 0xC2:
                    return new byte[] { packet[2] };
                default:
                    return new byte[0];
            }
        }

        private static long Key(byte command, byte[] selectors)
        {
            long key = command;
            foreach (byte b in selectors)
                key = (key << 8) | b;
            return key;
        }

        /// <summary>
        /// Keeps a packet's bytes after the direction byte, selectors included
        /// </summary>
        private void Store(byte[] packet)
        {
            byte[] stored = new byte[PACKET_SIZE - 2];
            Array.Copy(packet, 2, stored, 0, stored.Length);
            registers[Key(packet[0], Selectors(packet))] = stored;
        }

        /// <summary>
        /// What was stored under a command and its selectors; zeros when nothing was
        /// </summary>
        private byte[] Stored(byte command, params byte[] selectors)
        {
            byte[] stored;
            if (!registers.TryGetValue(Key(command, selectors), out stored))
                stored = new byte[PACKET_SIZE - 2];
            return stored;
        }

        private void Write(params int[] packet)
        {
            byte[] bytes = new byte[PACKET_SIZE];
            for (int i = 0; i < packet.Length; i++)
                bytes[i < 1 ? 0 : i + 1] = (byte)packet[i];
            Store(bytes);
        }

        /// <summary>
        /// A factory-fresh unit: memory A, source 0, the model's outputs, levels 0 dB, flat
        /// equalizers, crossovers off, no delay, master volume at its minimum (0.001), subwoofer
        /// at 0 dB, and every setting at a value the program's windows list.
        /// </summary>
        private void PowerOn()
        {
            int[][] outputs = DEVICE_MODEL == 3 ? OUTPUTS_MODEL_3 : OUTPUTS_MODEL_1;
            registers.Clear();
            Write(0x7A, 0);
            Write(0x7D, 0);
            Write(0xA3, 40, 48, 72, 80, 96, 128, 0);
            for (int i = 0; i < 9; i++)
            {
                int[] packet = new int[14];
                packet[0] = 0xA4;
                packet[1] = i;
                Array.Copy(outputs[i], 0, packet, 2, 12);
                if (i == 8 && DEVICE_MODEL == 2)
                    packet[2 + PREOUT] = 0;
                Write(packet);
                for (int p = 0; p < 2; p++)
                {
                    Write(0x7E, p, i, 0x3F, 0x80, 0x00, 0x00);
                    Write(0x74, p, i, 0, 0, 0, 0, 0, 0, 0, outputs[i][LINK]);
                    // Equalizer pinpoints: 20 Hz and 20 kHz at 0 dB as boundaries (bandwidth 17,
                    // types 1 and 2), the other eight unused (type -1); page 1 ends with the link.
                    int[] page0 = new int[54], page1 = new int[55];
                    page0[0] = 0x76;
                    page0[2] = p;
                    page0[3] = i;
                    Array.Copy(new int[] { 0x27, 0x88, 0xA6, 0x3F, 0, 0, 0, 0, 17, 1, 0x0A, 0xA2, 0x89, 0x40, 0, 0, 0, 0, 17, 2 }, 0, page0, 4, 20);
                    page1[0] = 0x76;
                    page1[1] = 1;
                    page1[2] = p;
                    page1[3] = i;
                    for (int j = 0; j < 5; j++)
                    {
                        if (j >= 2)
                            page0[4 + 10 * j + 9] = 0xFF;
                        page1[4 + 10 * j + 9] = 0xFF;
                    }
                    page1[54] = outputs[i][LINK];
                    Write(page0);
                    Write(page1);
                }
            }
            // Bass boost: two unused pinpoints (type -1) after their filters.
            int[] bass_boost = new int[45];
            bass_boost[0] = 0x8F;
            bass_boost[22] = 0xFF;
            bass_boost[44] = 0xFF;
            Write(bass_boost);
            // Times: mute delay step 3; no preferred memory for any source.
            Write(0xC6, 0, 0, 0, 0, 0, 0, 3, 0, 0, 0, 0xFF, 0xFF, 0xFF);
            // Protection off; average times 100 ms, thresholds 5 A and 7 V.
            Write(0xC7, 0, 100, 0, 5, 0, 0, 100, 0, 5, 0, 7, 0);
            Write(0x50, 0x3A, 0x83, 0x12, 0x6F);
            Write(0x0D, 0x3F, 0x80, 0x00, 0x00);
        }

        /// <summary>
        /// Stands in for loading a firmware image: true for an existing non-empty file
        /// </summary>
        public bool OpenBINFile(string path)
        {
            return IsDeviceAttached && File.Exists(path) && new FileInfo(path).Length > 0;
        }

        public void FlashProgram()
        {
            Notify(Defines.BL_Commands.CMD_BL_WRITE_FLASH);
        }

        public void DeviceProgram()
        {
            Notify(Defines.BL_Commands.CMD_BL_PROGRAMVERIFY);
        }

        /// <summary>
        /// Leaves the bootloader and starts the application
        /// </summary>
        public void DeviceReset()
        {
            if (IsDeviceAttached)
                RunningMode = 1;
            Notify(Defines.BL_Commands.CMD_BL_START_APP);
        }

        /// <summary>
        /// Raises OnNewNotification on another thread, as the device's answer would arrive
        /// </summary>
        private void Notify(Defines.BL_Commands command)
        {
            if (!IsDeviceAttached)
                return;
            byte[] notification = new byte[PACKET_SIZE];
            notification[0] = (byte)command;
            ThreadPool.QueueUserWorkItem(delegate
            {
                EventHandler<NewNotificationEventArgs> handler = OnNewNotification;
                if (handler != null)
                    handler(this, new NewNotificationEventArgs(notification));
            });
        }
    }
}
