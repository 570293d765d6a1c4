// Stand-in for the USB link to the amplifier (see README, "Stand-ins"). There is no USB here.
// Without USBCOMMLIB_MODEL no device is attached, so the program works offline. USBCOMMLIB_MODEL=1|2|3
// makes one attached unit of that model in application mode: WriteRequest accepts the packet,
// ReadRequest answers with the request itself (loopback), the run-bootloader packet (0x0C) switches
// to bootloader mode, and the bootloader calls raise the notifications the firmware update waits for.
using System;
using System.IO;
using System.Threading;

namespace USBCommLib
{
    public class USBDevice
    {
        private const byte CMD_RUN_BOOTLOADER = 0x0C;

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
            return 0;
        }

        /// <summary>
        /// Sends WR_PACKET and fills RD_PACKET with the reply; 0 on success
        /// </summary>
        public int ReadRequest(bool wait)
        {
            if (!IsDeviceAttached)
                return -1;
            Array.Copy(WR_PACKET, RD_PACKET, PACKET_SIZE);
            return 0;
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
